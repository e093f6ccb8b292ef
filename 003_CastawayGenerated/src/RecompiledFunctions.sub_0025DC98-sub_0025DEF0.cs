/*
 * Emulated MIPS routines that work on values reached through a handle, which is a word pointing to
 * a 16-byte record: a buffer address at +0, a length at +4, the length plus one at +8 and a count
 * at +12. Routines take arguments in registers 4 to 6 and return results in register 2. Register
 * 29 is the stack pointer, register 31 holds the return address, and register 0 serves as zero.
 * sub_0025DD70 and sub_0025DEF0 share or copy records between handles, raising or lowering the
 * count; a record whose count reaches zero goes to sub_00260FC8 and then sub_003BFF60.
 * sub_0025DC98 walks linked nodes recursively, and the remaining routines are small helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Walks a chain that starts at the address in register 5. Each node's +4 word links to the
        /// next node, and its +0 word is fed back into this same routine as a new chain, so nested
        /// chains finish before the node itself goes to sub_003C0540. Register 4 is passed
        /// unchanged into every recursive call. A zero start address only saves and restores
        /// registers.
        /// </summary>
        public static unsafe void sub_0025DC98(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the body is skipped and the routine returns before any
            // register or stack change.
            if (RuntimeDispatcher.CheckEntry(0x0025DC98u, ctx, ram)) return;
            // Opens a 64-byte frame. Registers 16, 17 and 18 are saved as full 128-bit values at
            // +48, +32 and +16, and the return address at +0, because the loop keeps its state in
            // them.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            // Register 16 holds the current node and register 18 the incoming register 4; adding
            // register 0 is a plain register copy.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            var b = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                // The node's +0 word becomes register 5 for the recursive call.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    // Register 31 is set to the address following the call site so the callee's
                    // OnReturn hands control back here; the calls below follow the same pattern.
                    ctx->SetU64(31, 0x0025DCC8uL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // Recursion depth equals the nesting depth of the +0 links, and each level
                    // takes another 64 bytes of emulated stack.
                    sub_0025DC98(ctx, ram);
                    var c = ctx->GetU64(16) == ctx->GetU64(0);
                    // The +4 link is read before the node goes to sub_003C0540, so the walk does
                    // not depend on what that call leaves in the node.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    if (!c)
                    {
                        ctx->SetU64(31, 0x0025DCD8uL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    // Advances along the +4 link and stops at zero. For example, a chain A→B whose
                    // B has a zero +4 word visits A, then B, then ends.
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    if ((ctx->GetU64(16) == ctx->GetU64(0))) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // Restores registers 16 to 18 and 31 and pops the frame so the caller sees them
            // unchanged.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores the word in register 5 at the address in register 4 and returns that address in
        /// register 2.
        /// </summary>
        public static unsafe void sub_0025DD00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DD00u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears the first word at the address in register 4 and returns the address unchanged.
        /// </summary>
        public static unsafe void sub_0025DD10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DD10u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the word at the address in register 4 plus 16; a stored 0x1000 yields 0x1010.
        /// </summary>
        public static unsafe void sub_0025DD20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DD20u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_0025B680 with 1 in register 4 and 0xFFFF in register 5, leaving that call's
        /// register 2 as the result. The 16-byte frame holds only the return address.
        /// </summary>
        public static unsafe void sub_0025DD30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DD30u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(4, 1);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x0025DD44uL);
            // ORing 65535 into register 0 loads 0xFFFF without sign extension.
            ctx->SetU64(5, ctx->GetU64(0) | 65535uL);
            sub_0025B680(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same call as sub_0025DD30, but register 4 is zero.
        /// </summary>
        public static unsafe void sub_0025DD50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DD50u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x0025DD64uL);
            ctx->SetU64(5, ctx->GetU64(0) | 65535uL);
            sub_0025B680(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Sets the handle at register 4 to the bytes at register 5 with the length in register 6,
        /// and returns the handle's record. The bytes are written in place only when the record's
        /// count is below 2 and, for a nonzero length, sub_00261300 returns at least the length
        /// plus one. Otherwise a new record and buffer are built, the old record's count drops, and
        /// the handle switches to the new record.
        /// </summary>
        public static unsafe void sub_0025DD70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DD70u, ctx, ram)) return;
            // A 96-byte frame saves registers 16 to 20 and 31. From here on, register 19 keeps the
            // handle, 20 the source address and 18 the length.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            // Register 2 becomes 1 when the record's +12 count is 0 or 1, meaning no other handle
            // is counted as sharing it.
            ctx->SetU64(2, ((ctx->GetU64(2) < 2uL) ? 1uL : 0uL));
            var b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            // reuse selects writing into the current record, and copyFirst adds copying the source
            // bytes before the terminator is written.
            var reuse = false;
            var copyFirst = false;
            if (!b)
            {
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    // With zero length the old buffer is kept, and only a zero byte goes at its
                    // start.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    reuse = true;
                }
                else
                {
                    ctx->SetU64(31, 0x0025DDB8uL);
                    // Register 4 still holds the handle here. For example, a result of 10 keeps
                    // the record for length 9 (10 ≥ 10), but length 10 needs 11, so it builds a
                    // new record.
                    sub_00261300(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(18) + 1);
                    ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1uL : 0uL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        reuse = true;
                        copyFirst = true;
                    }
                }
            }
            if (!reuse)
            {
                ctx->SetU64(31, 0x0025DDD0uL);
                // sub_003BD250's register 2 result goes to sub_003BFB58 with 16 and 0. The
                // returned address, kept in register 17, becomes the new record and receives the
                // length at +4 and +8.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x0025DDE0uL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
                var c = ctx->GetU64(18) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(18));
                if (!c)
                {
                    // +8 is raised to the length plus one. If that sum wraps to zero (length
                    // 0xFFFFFFFF), no buffer is requested and the buffer address is zero.
                    ctx->SetS32(16, ctx->GetS32(18) + 1);
                    var d = ctx->GetU64(16) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
                    if (!d)
                    {
                        ctx->SetU64(31, 0x0025DE04uL);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0025DE14uL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003BFB58(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    }
                    // Stores the buffer address at +0 and passes buffer, source and length to
                    // sub_0047C384. A zero byte then goes at buffer plus length, for example
                    // offset 5 for length 5.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0025DE34uL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    sub_0047C384(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
                }
                else
                {
                    // For zero length the record gets no buffer, and +0, +4 and +8 all stay zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                }
                // The new record starts with a count of 1 for this handle.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
                // The old record's count drops by one. If it stays nonzero, the handle simply
                // switches to the new record. At zero, the old record goes to sub_00260FC8 with 2
                // in register 5, then to sub_003BFF60 with sub_003BD250's result, before the
                // switch.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
                }
                else
                {
                    ctx->SetU64(31, 0x0025DE7CuL);
                    ctx->SetS32(5, 2);
                    sub_00260FC8(ctx, ram);
                    ctx->SetU64(31, 0x0025DE84uL);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0025DE90uL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
                }
            }
            else
            {
                // Source bytes go to sub_0047C384 with the existing buffer at +0. Register 2 is
                // then reloaded from the handle, because the call replaced it.
                if (copyFirst)
                {
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0025DEA8uL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0047C384(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
                // A zero byte is written at buffer plus length only when the buffer address is
                // nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                var h = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                if (!h)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                }
            }
            // Every path stores the length at +4 of the handle's current record, and that record
            // is returned in register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(18));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Raises the stack pointer by 128 and runs sub_0025DEF0 directly, whose OnReturn ends
        /// both. Its 80-byte frame leaves register 29 128 above its entry value.
        /// </summary>
        public static unsafe void sub_0025DEE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DEE8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            sub_0025DEF0(ctx, ram);
        }

        /// <summary>
        /// Makes the handle at register 4 refer to the value of the handle at register 5, and
        /// returns the destination handle address. The destination's old record is released first.
        /// The source record is then shared by raising its count, unless that count is 0xFFFFFFFF,
        /// in which case a private copy is built.
        /// </summary>
        public static unsafe void sub_0025DEF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025DEF0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Equal handle addresses skip all work, so assigning a handle to itself leaves counts
            // unchanged.
            var b = ctx->GetU64(18) == ctx->GetU64(19);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                // Lowers the destination record's count; at zero the record goes to sub_00260FC8
                // and sub_003BFF60 as in sub_0025DD70. Either way, register 4 then holds the
                // source record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
                else
                {
                    ctx->SetU64(31, 0x0025DF3CuL);
                    ctx->SetS32(5, 2);
                    sub_00260FC8(ctx, ram);
                    ctx->SetU64(31, 0x0025DF44uL);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0025DF50uL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
                // Builds an all-ones value: -65536 sign-extends to 0xFFFFFFFFFFFF0000, and ORing
                // in 0xFFFF fills the rest. The +12 count loads sign-extended, so a stored
                // 0xFFFFFFFF matches and forces a copy.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    // The destination handle takes the source record, and its count rises by one,
                    // for example from 1 to 2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
                }
                else
                {
                    // A new 16-byte record is obtained as in sub_0025DD70. sub_002612F0, called on
                    // the source handle, supplies the value stored at +4 and +8.
                    ctx->SetU64(31, 0x0025DF84uL);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 0x0025DF94uL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0025DFA0uL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_002612F0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                    var c = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                    if (!c)
                    {
                        // +8 becomes that value plus one, and a buffer of that size is requested
                        // unless the sum wraps to zero.
                        ctx->SetS32(16, ctx->GetS32(2) + 1);
                        var d = ctx->GetU64(16) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
                        if (!d)
                        {
                            ctx->SetU64(31, 0x0025DFC0uL);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0025DFD0uL);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFB58(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 0x0025DFE8uL);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // If a second sub_002612F0 call returns zero, register 5 is zero;
                        // otherwise it holds the source record's +0 buffer.
                        sub_002612F0(ctx, ram);
                        var g = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!g)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        // Passes the new buffer, the source buffer and the +4 length to
                        // sub_0047C384, then writes a zero byte at new buffer plus length.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(31, 0x0025E004uL);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        sub_0047C384(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
                    }
                    else
                    {
                        // A zero value leaves +0 zero with no buffer.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    }
                    // The copy starts with a count of 1 and is stored in the destination handle.
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                }
            }
            // Returns the destination handle address rather than the record.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
