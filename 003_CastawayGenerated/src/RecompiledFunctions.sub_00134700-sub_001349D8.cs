/*
 * Two routines work on an emulated CPU context and a guest RAM buffer, with arguments and results
 * in numbered registers under the MIPS convention: register 0 reads as zero, 4 to 9 carry
 * arguments, 2 carries the result, 29 is the stack pointer and 31 the return address. sub_00134700
 * turns a code in register 5 into a table index and looks up an object through a pointer table
 * reached from register 4. If that object has a non-zero word at offset 380, it passes four stack
 * slots to sub_00134AE8, then calls sub_00454948, sub_00454908 and sub_004548B0 for the slots and
 * for each entry of a counted list. sub_001349D8 compares the float in F12 against bounds in a
 * structure reached from register 4 and writes its results through the pointers in registers 5 to
 * 8. Both begin with RuntimeDispatcher.CheckEntry and leave through RuntimeDispatcher.OnReturn
 * with register 31.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00134700(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine exits at once, before any register or stack
        // change.
        if (RuntimeDispatcher.CheckEntry(0x00134700u, ctx, ram)) return;
        // Opens a 144-byte stack frame; the +144 just before OnReturn undoes it.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 2 becomes 1 when register 7 is below 5 as unsigned, which selects the
        // jump-table path; any larger value, including one that is negative as signed, goes
        // straight to L7.
        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < 5UL ? 1 : 0));
        // Registers 16 to 21, F20 and register 31 are each stored before their first overwrite;
        // L12 reads them back from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // Register 16 keeps the third argument because register 6 is reused for the derived index;
        // it later becomes the second argument to sub_00134AE8 and the record number that is
        // multiplied by 28.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        // Register 20 keeps the first argument: its word 0 points at the object table and its word
        // 8 at the container read in the loop.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // The float argument in F12 is parked in F20 so it survives the calls and can be put back
        // into F12 before sub_00134AE8.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        var b0 = ctx->GetU64(2) == ctx->GetU64(0);
        // The return address must be saved because each call below loads register 31 with its own
        // resume address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!b0)
        {
            // The jump-table entry sits at 4915200 - 23008 + 4 * register 7; for register 7 = 3
            // the word at base + 12 is read, and its value picks the case label.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -23008);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var switchVal0 = ctx->GetU32(4);
            switch (switchVal0)
            {
                case 0x00134754u: goto L0;
                case 0x00134780u: goto L1;
                case 0x0013479Cu: goto L2;
                case 0x001347B0u: goto L3;
                case 0x001347ECu: goto L6;
                // A table value that matches none of the labels is handed to JumpIndirect, and
                // this routine then returns at once.
                default: RuntimeDispatcher.JumpIndirect(switchVal0, ctx, ram); return;
            }
            // Every path through this case leaves register 18 at 0 and register 6 at register 5 -
            // 26; the tests against 26, 31, 35 and 33 only change which label is reached.
            L0:
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 26L ? 1 : 0));
            var b1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (b1) goto L8;
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 31L ? 1 : 0));
            var b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(5) + -26);
            if (b2) goto L9;
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 35L ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 33L ? 1 : 0)); goto L9; }
            goto L8;
            // In this case register 18 becomes 1 only when register 5 is 35 or 39; any other value
            // reaches L8 with register 18 at 0.
            L1:
            ctx->SetS32(2, 35);
            var b3 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 39);
            if (!b3)
            {
                var b4 = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (b4) goto L8;
            }
            var b5 = 1;
            ctx->SetS32(18, 1);
            if (b5 != 0) goto L8;
            // In this case register 18 always ends at 0: the value 35 goes to L8 and anything else
            // to L7.
            L2:
            ctx->SetS32(2, 35);
            if (!(ctx->GetU64(5) == ctx->GetU64(2))) { ctx->SetS32(2, 39); goto L7; }
            var b6 = 1;
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (b6 != 0) goto L8;
            L3:
            ctx->SetS32(2, ctx->GetS32(5) + -26);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 11UL ? 1 : 0));
            var b7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (b7) goto L7;
            // The second table is based at 4915200 - 22976 and indexed by register 6 times 4; its
            // entry selects flag 1 (L4), flag 0 (L5) or the L7 default.
            ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -22976);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var switchVal1 = ctx->GetU32(4);
            switch (switchVal1)
            {
                case 0x001347DCu: goto L4;
                case 0x001347E4u: goto L5;
                case 0x001347FCu: goto L7;
                default: RuntimeDispatcher.JumpIndirect(switchVal1, ctx, ram); return;
            }
            L4:
            var b8 = 1;
            ctx->SetS32(18, 1);
            if (b8 != 0) goto L9;
            L5:
            var b9 = 1;
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (b9 != 0) goto L9;
            L6:
            ctx->SetS32(2, 31);
            ctx->SetS32(18, 1);
            var b10 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(6, ctx->GetS32(5) + -26);
            if (b10) goto L9;
        }
        L7:
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        L8:
        ctx->SetS32(6, ctx->GetS32(5) + -26);
        L9:
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // The slots at sp+12, +8, +4 and +0 start as -1, 0.0, 0 and 0.0; if sp+12 is still
        // negative later, the second block is skipped.
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
        // Register 21 becomes the return value; only the two sub_004548B0 calls made before the
        // loop set it to 1.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        // A register 6 value below 15 (unsigned) is used directly as the index: register 5 = 30
        // gives 4.
        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 15UL ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        var b11 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        if (!b11)
        {
            var b12 = 1;
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            if (b12 != 0) goto L10;
        }
        // Otherwise, a register 5 value below 26 is passed to sub_00129E30 and 26 is taken off the
        // result; a value of 26 or more, such as 50, maps to index 14.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 26UL ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 14);
        }
        else
        {
            ctx->SetU64(31, 0x00134844u);
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00129E30(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + -26);
        }
        L10:
        ctx->SetU64(2, ctx->GetU64(2) & 255UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // A null table entry ends the routine with return value 0.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The word at entry+380 is the first argument to every sub_00454948, sub_00454908 and
            // sub_004548B0 call below; if it is zero the routine also returns 0.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
            var b13 = !(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            if (!b13)
            {
                var b14 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b14 != 0) goto L12;
            }
            // sub_00134AE8 receives the first and third arguments plus pointers to the slots at
            // sp+0, +4, +8 and +12; OR gives the same result as addition only while the low four
            // bits of register 29 are clear.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) | 4UL);
            ctx->SetU64(8, ctx->GetU64(29) | 8UL);
            ctx->SetU64(31, 0x00134894u);
            ctx->SetU64(9, ctx->GetU64(29) | 12UL);
            sub_00134AE8(ctx, ram);
            ctx->SetU64(31, 0x0013489Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00454948(ctx, ram);
            // This unsigned test passes when sub_00454948's result is non-zero for flag 0, or at
            // least 2 for flag 1.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
            var b15 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!b15)
            {
                ctx->SetU64(31, 0x001348B0u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00454908(ctx, ram);
                // The index at sp+4 must be below sub_00454908's result (signed) before
                // sub_004548B0 gets the handle, the flag, that index and, in F12, the float from
                // sp+0.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                var b16 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!b16)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001348D0u);
                    ctx->SetS32(21, 1);
                    sub_004548B0(ctx, ram);
                }
            }
            // The same sequence runs for the pair at sp+12 and sp+8, and is skipped while sp+12 is
            // negative, as its initial -1 is.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            var b17 = ctx->GetS64(2) < 0;
            // The value 28 is the record stride for the multiply below, so it is set on both
            // branches.
            ctx->SetS32(2, 28);
            if (!b17)
            {
                ctx->SetU64(31, 0x001348E4u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00454948(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
                var b18 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!b18)
                {
                    ctx->SetU64(31, 0x001348F8u);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00454908(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                    var b19 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    if (!b19)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00134918u);
                        ctx->SetS32(21, 1);
                        sub_004548B0(ctx, ram);
                    }
                }
                ctx->SetS32(2, 28);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            // Record number times 28 gives the byte offset, so 3 gives 84; the product is also
            // written to LO and HI.
            var l0 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)l0; ctx->HI = (ulong)(int)(l0 >> 32); ctx->SetS32(5, (int)l0);
            // The word at that offset, in the array found through word 24 of the container, is the
            // loop count; a count of 0 or less skips the loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            var b20 = ctx->GetS64(3) <= 0;
            // Register 16 is reset to 0 whatever the test decides, and it then serves as the loop
            // index.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b20)
            {
                // Register 19 keeps the offset, because register 5 is overwritten by call
                // arguments inside the loop.
                ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                bool b24;
                do
                {
                    // Indices equal to the one at sp+4 or the one at sp+12 are skipped; both skip
                    // paths reload the container into register 2, which L11 uses as its base.
                    var b21 = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    if (!b21)
                    {
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            goto L11;
                        }
                        ctx->SetU64(31, 0x00134958u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00454948(ctx, ram);
                        // These are the same thresholds as before, but here the loop index is
                        // compared with sub_00454908's result and F12 is zero for sub_004548B0;
                        // register 21 is left unchanged.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
                        var b22 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!b22)
                        {
                            ctx->SetU64(31, 0x0013496Cu);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00454908(ctx, ram);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                            var b23 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!b23)
                            {
                                ctx->SetFpuBits(12, ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00134988u);
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_004548B0(ctx, ram);
                            }
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    L11:
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    b24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                } while (b24);
            }
            // The return value is 1 if either call before the loop ran, and 0 otherwise.
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        }
        L12:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares the float x in F12 with the bound at +32 of the object at word 8 of the first
    /// argument and with elements 0 to 2 of the float array at that object's +28, writing results
    /// through the pointers in registers 5 to 8.
    /// </summary>
    public static unsafe void sub_001349D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001349D8u, ctx, ram)) return;
        // The outputs default to -1, 0, -1, 0 through registers 6, 5, 8 and 7; each return path
        // overwrites only some of them, and the rest keep these defaults.
        ctx->SetS32(2, -1);
        // Register 9 keeps the first argument because register 4 is reused for the constant 2.
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // First case: array[0] <= x < bound writes 0 through register 6 and bound - x through
        // register 5, so bound 10 and x 4 give 6.
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], in ctx->F[12]);
        if (!ctx->Cop1Condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->Cop1Condition = Ps2Float.CompareLt(in ctx->F[12], ref ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                ctx->F[0] = Ps2Float.Sub(in ctx->F[0], in ctx->F[12]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
        // Second case: bound <= x < array[1] writes 1 through register 6 and x - bound through
        // register 5, so bound 10, x 12 and array[1] 15 give 2.
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], in ctx->F[12]);
        var b0 = !ctx->Cop1Condition;
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!b0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareLt(in ctx->F[12], ref ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u));
                ctx->F[0] = Ps2Float.Sub(in ctx->F[12], ref ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        else
        {
            // When x is below the bound, only array[1] is loaded, for the final test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        }
        // Last case: array[1] <= x <= array[2] writes 1, array[2] - x, 2 and x - array[1] through
        // registers 6, 5, 8 and 7, so 15, 20 and x 17 give 1, 3, 2 and 2.
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], in ctx->F[12]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->Cop1Condition = Ps2Float.CompareLe(in ctx->F[12], ref ctx->F[0]);
            var b1 = !ctx->Cop1Condition;
            ctx->SetS32(3, 1);
            if (!b1)
            {
                ctx->SetS32(4, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[0] = Ps2Float.Sub(ref ctx->F[0], in ctx->F[12]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->F[0] = Ps2Float.Sub(in ctx->F[12], ref ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
            }
        }
        // When no case matches, all four outputs keep the defaults set at entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
