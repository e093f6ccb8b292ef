/*
 * These four routines work on CPU state and guest memory. Each one saves its callee-saved
 * registers and its return address (register 31) in a frame taken from register 29, does its work,
 * restores them and passes the return address to RuntimeDispatcher.OnReturn. Arguments arrive in
 * registers 4 to 7 and results leave in register 2. Register 0 is used as zero throughout, so "x +
 * register 0" is a plain copy. sub_003974E0 walks a counted word list and hands each entry to
 * sub_00397420, which splits the word into bit fields, runs three helpers and may call
 * sub_00397278. sub_00397550 compares two byte strings, ignoring ASCII letter case and treating
 * backslash as slash.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object in register 4 (kept in 17), a candidate pointer in register 5 (kept in
        /// 16) and a kind in register 6 (kept in 18); register 7 must be zero to go on. The main
        /// work runs only when the kind is 1, 2, 14 or 15 and the word at object+0x68 is zero. It
        /// also needs object+0x64 to be non-null after sub_00396528. It then settles on a
        /// replacement entry in register 16 and installs it at object+0x64, passing the old and new
        /// entries through several calls on the way.
        /// </summary>
        public static unsafe void sub_00397278(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped entirely: no frame is made and no
            // register is touched here.
            if (RuntimeDispatcher.CheckEntry(0x00397278u, ctx, ram)) return;
            // The frame is 96 bytes. Registers 16 to 20 go to offsets 0x50 down to 0x10 as 128-bit
            // values, and the return address goes to offset 0. Every exit path reloads them from
            // these same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20));
            // A kind of zero or below skips all work and falls straight to the restore at block2.
            bool branchCond = ctx->GetS64(18) <= 0L;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            if (!branchCond)
            {
                // Traced kind values: kind 2 is below 3, so object+0x68 is loaded; kind 20 is not
                // below 16 and exits via block2; kind 9 is below 14 and exits via block3; kind 15
                // reaches the second load of object+0x68. Only 1, 2, 14 and 15 get past this
                // point.
                ctx->SetU64(2, ctx->GetS64(18) < 3L ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x68u));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetS64(18) < 16L ? 1UL : 0UL);
                    bool pick173 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(18) < 14L ? 1UL : 0UL);
                    if (pick173) goto block2;
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
                        goto block3;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x68u));
                }
                // A non-zero word at object+0x68, or a non-zero register 7 just below, ends the
                // call before anything is changed.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
                    goto block3;
                }
                if (!(ctx->GetU64(7) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
                    goto block3;
                }
                // Each call site loads a fixed address into register 31 first, because the methods
                // shown here hand their restored register 31 to OnReturn when they finish.
                ctx->SetU64(31, 0x3972e0UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00396528(ctx, ram);
                // The current entry at object+0x64 is read after sub_00396528 runs, so any change
                // that call makes is seen here; a null entry ends the call.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x64u));
                if (ctx->GetU64(6) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
                    goto block3;
                }
                // With no candidate in register 16, a replacement is always built. Register 5
                // takes the word at entry+0x48, register 4 the kind, and register 6 still holds
                // the current entry; control then jumps to the sub_00396020 call at block0.
                bool pick174 = !(ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!pick174)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x48u));
                    int pick175 = 1;
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (pick175 != 0) goto block0;
                }
                // With a candidate, register 20 becomes 1 when either test passes: sub_003ACD28
                // returns 13 and sub_003ACE70 returns 0, or sub_003ACD28 returns 18 and
                // sub_003ACE70 returns 0. Register 19 holds the "returned 0" result, so a first
                // test that fails leads on into the second one.
                ctx->SetU64(31, 0x397308UL);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 13);
                bool pick176 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!pick176)
                {
                    ctx->SetU64(31, 0x39731cUL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                }
                if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                {
                    ctx->SetS32(20, 1);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x397334UL);
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003ACD28(ctx, ram);
                    ctx->SetS32(3, 18);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(31, 0x397348UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACE70(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                    }
                    if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(20, 1);
                    }
                }
                // If neither test passed, the candidate is kept as is (block1). Otherwise
                // sub_00396020 is called with the kind, the candidate and zero, and its result
                // replaces the candidate. Register 5 gets the candidate before the branch because
                // the block0 call needs it as its second argument.
                bool pick177 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (pick177) goto block1;
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                block0:;
                ctx->SetU64(31, 0x39736cUL);
                sub_00396020(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                block1:;
                // A null result from either path ends the call without touching object+0x64.
                bool pick178 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (!pick178)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x64u));
                    // Registers 18 and 19 now serve as a shared base for the register 5 and
                    // register 6 arguments of both indirect calls below. The kind in register 18
                    // is no longer needed by this point.
                    ctx->SetS32(19, 5111808);
                    ctx->SetU64(31, 0x397388UL);
                    ctx->SetS32(18, 5111808);
                    // The old entry goes to sub_0038C490 with 1 and the new one with 2. Then
                    // sub_003962F8 gets the object with the old entry and 2, and the object with
                    // the new entry and 1, all before the new entry is stored.
                    sub_0038C490(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x397394UL);
                    ctx->SetS32(5, 2);
                    sub_0038C490(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x64u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3973a4UL);
                    ctx->SetS32(6, 2);
                    sub_003962F8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3973b4UL);
                    ctx->SetS32(6, 1);
                    sub_003962F8(ctx, ram);
                    // object+0x64 is read again because the calls above may have changed it. When
                    // it is non-null, the word at entry+8 points to a table: the signed 16-bit
                    // value at +0x10 is added to the entry address to form register 4, and the
                    // word at +0x14 is the call target, with 1387 in register 7.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x64u));
                    bool pick179 = ctx->GetU64(8) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(19) + 28056);
                    if (!pick179)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8u));
                        ctx->SetS32(6, ctx->GetS32(18) + 27800);
                        ctx->SetS32(7, 1387);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
                        uint targetAddr180 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x3973dcUL);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(targetAddr180, ctx, ram);
                    }
                    // Only now is the new entry stored at object+0x64. The same dispatch then runs
                    // on it, using the table's +0x8 adjustment, its +0xc target and 1389 in
                    // register 7.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x64u, ctx->GetU32(16));
                    ctx->SetS32(5, ctx->GetS32(19) + 28056);
                    ctx->SetS32(6, ctx->GetS32(18) + 27800);
                    ctx->SetS32(7, 1389);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
                    uint targetAddr181 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x397400UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(targetAddr181, ctx, ram);
                }
            }
            // block2 reloads register 16; paths that jump to block3 have already reloaded it
            // themselves.
            block2:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            block3:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object in register 4 and a packed word in register 5. The same object and the
        /// word's fields go to sub_003966F0, then sub_003969D0, then sub_00396D60. Only when that
        /// last call returns 0 does sub_00397278 run.
        /// </summary>
        public static unsafe void sub_00397420(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00397420u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // The third argument is kept in register 9; nothing in this method reads it again.
            ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
            // The fields are bits 17 to 31 (register 20), bits 10 to 16 (register 18) and bits 2
            // to 9 (register 16). For example, 0x00025C14 gives 1, 0x17 and 0x05.
            ctx->SetS32(2, (int)(ctx->GetU32(17) >>> 10));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
            ctx->SetS32(16, (int)(ctx->GetU32(17) >>> 2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(2) & 0x7fUL);
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(20, (int)(ctx->GetU32(17) >>> 17));
            ctx->SetU64(16, ctx->GetU64(16) & 0xffUL);
            // The word at frame offset 0 is zeroed before sub_00396D60 gets the frame address in
            // register 7. If that callee writes nothing there, sub_00397278 receives 0 as its
            // candidate and takes the path that builds a replacement.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x397474UL);
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003966F0(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x39748cUL);
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003969D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3974a0UL);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00396D60(ctx, ram);
            // Register 16 is reloaded before the branch and again after the call, so both paths
            // return with it restored.
            bool pick182 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
            if (!pick182)
            {
                // Arguments for sub_00397278: the word from offset 0 becomes the candidate, the
                // high field the kind and the middle field register 7. With 0x00025C14 the kind 1
                // qualifies, but the middle field 0x17 is non-zero, so sub_00397278 returns
                // without changes.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0u));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3974bcUL);
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00397278(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Drains a list held in the object passed in register 4: the count is the word at +0x34
        /// and the base of the 4-byte entries is the word at +0x38. Each entry goes to sub_00397420
        /// with a flag in register 6. When the loop ends, the count is set to zero.
        /// </summary>
        public static unsafe void sub_003974E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003974E0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34u));
            // A count of zero or less skips the loop, but the count is still written back as zero.
            bool branchCond = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x38u));
                do
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                    // The flag is taken from the index before it is incremented, so it is 1 only
                    // on the first pass. With a count of 3, the calls get entries 0, 1 and 2 with
                    // flags 1, 0 and 0.
                    ctx->SetU64(6, ctx->GetU64(16) < 1UL ? 1UL : 0UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 0x397524UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
                    sub_00397420(ctx, ram);
                    // Both the count and the base are read from memory on each pass. If the callee
                    // lowers the count, the loop stops early; if it raises the count, more entries
                    // are processed.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34u));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x38u));
                } while (true);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x34u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 in register 2 when the byte strings at registers 4 and 5 match, and 0
        /// otherwise. Either pointer being null gives 0, and so do different sub_0047CA6C results
        /// for the two strings; the first string's result sets how many bytes are compared. Bytes
        /// match when equal after mapping ASCII a to z to upper case and backslash to slash, so
        /// "a\b" and "A/B" compare equal.
        /// </summary>
        public static unsafe void sub_00397550(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00397550u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            bool pick183 = ctx->GetU64(18) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            if (!pick183)
            {
                bool pick184 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (pick184) goto block3;
                ctx->SetU64(31, 0x397580UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x39758cUL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                // Only equal results reach the comparison loop at block0; every other path sets
                // register 2 to 0 and jumps to block3.
                if (ctx->GetU64(16) == ctx->GetU64(2)) goto block0;
            }
            int pick185 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (pick185 != 0) goto block3;
            block0:;
            // A count of zero or less skips the loop and returns 1, so two strings for which
            // sub_0047CA6C returns 0 compare equal.
            bool branchCond = ctx->GetS64(16) <= 0L;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond)
            {
                // Register 7 holds 47, the ASCII slash that a backslash is mapped to. Register 6
                // is the index and register 2 the address of the current byte of the first string.
                ctx->SetS32(7, 47);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(6));
                do
                {
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(6));
                    // Bytes are sign-extended, so values 0x80 and up are negative. For example,
                    // 0xE1 becomes -31, and -31 - 97 wraps to a huge unsigned value, so such a
                    // byte is never treated as a lower-case letter.
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0x0u));
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x0u));
                    bool pick186 = ctx->GetU64(2) == ctx->GetU64(5);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!pick186)
                    {
                        // Subtracting 97 and testing below 26 unsigned catches exactly ASCII a to
                        // z in one compare. The upper-case form is c - 32, re-sign-extended by the
                        // shift pair; for example, 113 becomes 81.
                        ctx->SetS32(2, ctx->GetS32(4) + -97);
                        ctx->SetU64(2, ctx->GetU64(2) < 26UL ? 1UL : 0UL);
                        bool pick187 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + -32);
                        if (!pick187)
                        {
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                            int pick188 = 1;
                            ctx->SetS32(4, ctx->GetS32(2) >> 24);
                            if (pick188 != 0) goto block1;
                        }
                        ctx->SetU64(2, ctx->GetU64(4) ^ 0x5cUL);
                        if (ctx->GetU64(2) == 0UL)
                        {
                            ctx->SetU64(4, ctx->GetU64(7));
                        }
                        block1:;
                        // The folded first byte is compared against the raw second byte first, so
                        // "a" against "A" matches without folding the second byte. Only when that
                        // fails is the second byte folded the same way and compared, and a
                        // mismatch returns 0.
                        bool pick189 = ctx->GetU64(4) == ctx->GetU64(5);
                        ctx->SetS32(2, ctx->GetS32(5) + -97);
                        if (!pick189)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) < 26UL ? 1UL : 0UL);
                            bool pick190 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(5) + -32);
                            if (!pick190)
                            {
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                                int pick191 = 1;
                                ctx->SetS32(3, ctx->GetS32(2) >> 24);
                                if (pick191 != 0) goto block2;
                            }
                            // Register 3 starts as slash and is replaced by the byte unless the
                            // byte is a backslash: the same mapping as above, written the other
                            // way round.
                            ctx->SetU64(2, ctx->GetU64(5) ^ 0x5cUL);
                            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                            if (ctx->GetU64(2) != 0UL)
                            {
                                ctx->SetU64(3, ctx->GetU64(5));
                            }
                            block2:;
                            bool pick192 = !(ctx->GetU64(4) == ctx->GetU64(3));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (pick192) goto block3;
                        }
                    }
                    // The index and the first-string address advance together. The loop stops
                    // after the count's worth of bytes, not at a terminator.
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(16) ? 1UL : 0UL);
                    bool doContinue193 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(6));
                    if (!doContinue193) break;
                } while (true);
            }
            // Reached only when every compared byte has matched.
            ctx->SetS32(2, 1);
            block3:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
