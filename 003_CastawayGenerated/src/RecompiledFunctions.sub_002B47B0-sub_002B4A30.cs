/*
 * Two routines run MIPS-style code against a CpuContext register file and the ram array: arguments
 * arrive in registers 4 to 6, the result leaves in register 2, and register 29 is the stack
 * pointer. sub_002B47B0 takes an object pointer and a command pointer, reads a selector word from
 * the command and looks up a word in a 4-byte table. It switches on that word to one of nine
 * handlers, most of which call helpers and return 1. Two handlers call sub_002B4A30, which fills a
 * 16-byte record in the caller's frame from the command and the object. Each routine saves the
 * registers it uses from 16 upward, plus register 31, on entry and restores them before
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled function at 0x002B47B0.</summary>
    public static void sub_002B47B0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, including the
        // stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x002B47B0, ctx, ram)) return;
        // Adding 0xFFFFFFC0 (−64) opens a 64-byte frame: bytes 0–15 take the record written by
        // sub_002B4A30, 0x10 holds register 31, and 0x20 and 0x30 hold the 128-bit registers 17
        // and 16.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFC0u))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000030u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000020u)), ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a plain copy; the object moves to register 16
        // and the command to register 17, where both survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // A null command pointer skips the table and gives result 0.
        bool branchTaken = (ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000010u)), ctx->GetU64(31));
        if (!branchTaken)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        // Unsigned compare, so a negative selector fails like one of 11 or more: selector 3 gives
        // 1 and continues, while −1 reads as 0xFFFFFFFF, gives 0 and leads to result 0.
        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(3) < (ulong)11/*0xb*/)? 1UL:0UL));
        bool branchTaken_6 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 takes the table's upper half on both paths but is only used when the selector
        // passed.
        ctx->SetS32(2, 5046272/* 0x4D0000 */);
        if (!branchTaken_6)
        {
        // 0x4D0000 plus 0xFFFFD830 (−0x27D0) is 0x4CD830, so selector 3 reads the 4-byte word at
        // 0x4CD830 + 12 = 0x4CD83C.
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(3) << 2));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)0xFFFFD830u))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
        // The word read from the table chooses the handler; a word that matches no case goes to
        // RuntimeDispatcher.JumpIndirect, and this routine returns at once without running the
        // frame restore at the end.
        switch (ctx->GetU32(4))
        {
            // Calls sub_002E8CD0, clears object+0x340 and calls sub_002E92C8. It then calls
            // sub_00279D38 with one address and four zeros, sub_0032BD38 with 0 and sub_002E90C0
            // with a constant; the result is 1.
            case 2836468:
                // Register 31 gets a fixed value before each call; the callee saves it and hands
                // it to RuntimeDispatcher.OnReturn when it ends.
                ctx->SetU64(31, 2836476);
                sub_002E8CD0(ctx, ram);
                ctx->SetU64(31, 2836484);
                // This store lies between setting register 31 and the call, so the field is
                // already zero when sub_002E92C8 runs.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000340u)), ctx->GetU32(0));
                sub_002E92C8(ctx, ram);
                ctx->SetS32(4, 5046272/* 0x4D0000 */);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2836512);
                // 0x4D0000 plus 0xFFFFB878 (−0x4788) gives 0x4CB878 as the first argument.
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)0xFFFFB878u))));
                sub_00279D38(ctx, ram);
                ctx->SetU64(31, 2836520);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0032BD38(ctx, ram);
                ctx->SetS32(4, 76152832/* 0x48A0000 */);
                ctx->SetU64(31, 2836532);
                // The upper half loaded just before is OR-ed with the low half 59727 to form the
                // full 32-bit argument.
                ctx->SetU64(4, ctx->GetU64(4) | 59727);
                sub_002E90C0(ctx, ram);
                ctx->SetS32(2, 1);
                break;
            // Calls sub_0032BD38 with 0, then sub_002B3658 with the object and two zeros, and
            // returns 1.
            case 2836540:
                ctx->SetU64(31, 2836548);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0032BD38(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2836564);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002B3658(ctx, ram);
                ctx->SetS32(2, 1);
                break;
            // The stack pointer is passed as the destination, along with the object and the
            // command, so sub_002B4A30 writes its record into bytes 0–15 of this frame.
            case 2836572:
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2836588);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002B4A30(ctx, ram);
                // Word 0 of the record is its total; a zero total ends the handler with result 1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                bool branchTaken_17 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!branchTaken_17)
                {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + unchecked((int)0x0000000Cu))));
                bool branchTaken_23 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 2 becomes minus the total before the branch is taken, so both paths see
                // the negated value; it is stored over word 0 only when command+0xC is nonzero.
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(0) - ctx->GetS32(3))));
                if (!branchTaken_23)
                {
                ctx->SetS32(4, 1494024192/* 0x590D0000 */);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                ctx->SetU64(31, 2836628);
                ctx->SetU64(4, ctx->GetU64(4) | 14928);
                sub_002E90C0(ctx, ram);
                }
                else
                {
                // With command+0xC zero, word 0 keeps its sign and sub_002E90C0 gets a different
                // constant.
                ctx->SetS32(4, -251723776/* 0xF0FF0000 */);
                ctx->SetU64(31, 2836648);
                ctx->SetU64(4, ctx->GetU64(4) | 26934);
                sub_002E90C0(ctx, ram);
                }
                ctx->SetU64(31, 2836656);
                sub_0034B3F8(ctx, ram);
                // Register 2 holds sub_0034B3F8's result here, and sub_0034B430 receives that
                // value minus word 0; a result of 100 and a stored −30 give 130.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                ctx->SetU64(31, 2836668);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(4))));
                sub_0034B430(ctx, ram);
                ctx->SetU64(31, 2836676);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002B2288(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000240u))));
                bool branchTaken_76 = (ctx->GetU64(4) == ctx->GetU64(0));
                // sub_002B2288's result, still in register 2, is saved at object+0x234.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000234u)), ctx->GetU32(2));
                // A nonzero word at object+0x240 goes to sub_002974B8 as the first argument, with
                // two zero arguments.
                if (!branchTaken_76)
                {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2836700);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
                }
                ctx->SetS32(2, 1);
                }
                break;
            // Builds the record the same way as the previous handler, but passes it on instead of
            // using its total directly.
            case 2836708:
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2836724);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002B4A30(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000240u))));
                bool branchTaken_91 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!branchTaken_91)
                {
                // Arguments for sub_002974B8 are the word at object+0x240 (still in register 4),
                // the record's address and the word at object+0x23C.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x0000023Cu))));
                ctx->SetU64(31, 2836748);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000240u))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + unchecked((int)0x000000ACu))));
                // Word 0 becomes a 0/1 flag through an unsigned compare with zero: a total of 5
                // gives 1 and a total of 0 gives 0. The flag is written to +0xAC of the record at
                // object+0x240 only when it differs from the value already stored there.
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(0) < (ulong)ctx->GetU64(2))? 1UL:0UL));
                if (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + unchecked((int)0x000000ACu)), ctx->GetU32(2));
                }
                ctx->SetS32(2, 1);
                }
                break;
            // Calls sub_002C01F0 on the object and returns 1.
            case 2836780:
                ctx->SetU64(31, 2836788);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002C01F0(ctx, ram);
                ctx->SetS32(2, 1);
                break;
            // When the pointer at object+0x240 is nonzero, 4 is written to its +0xB8 and the chain
            // from command+0x1C is followed; the result is 1 on every path.
            case 2836796:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000240u))));
                bool branchTaken_135 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, 4);
                if (!branchTaken_135)
                {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((int)0x000000B8u)), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + unchecked((int)0x0000001Cu))));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // With p the word at command+0x1C and q the word at p, object+0x238 gets the word
                // at q and object+0x23C the word at q+0xC. Both p and q must be nonzero, and both
                // are read from memory again rather than reused.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000238u)), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + unchecked((int)0x0000001Cu))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0x0000000Cu))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x0000023Cu)), ctx->GetU32(4));
                }
                }
                }
                ctx->SetS32(2, 1);
                break;
            // After calls to sub_002E90C0 and sub_002E8CD0, object+0x30C decides the path. Exactly
            // 400 repeats the clear, sub_002E92C8 and sub_00279D38 steps of the first handler; any
            // other value rewrites fields and calls sub_002C01F0.
            case 2836864:
                ctx->SetS32(4, 76152832/* 0x48A0000 */);
                ctx->SetU64(31, 2836876);
                ctx->SetU64(4, ctx->GetU64(4) | 59727);
                sub_002E90C0(ctx, ram);
                ctx->SetU64(31, 2836884);
                sub_002E8CD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x0000030Cu))));
                ctx->SetS32(2, 400);
                // branchTaken_181 is true when the word differs from 400; register 2 is reloaded
                // with 0x4A0000 for the other path in either case.
                bool branchTaken_181 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 4849664/* 0x4A0000 */);
                if (!branchTaken_181)
                {
                ctx->SetU64(31, 2836908);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000340u)), ctx->GetU32(0));
                sub_002E92C8(ctx, ram);
                ctx->SetS32(4, 5046272/* 0x4D0000 */);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)0xFFFFB878u))));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2836936);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                }
                else
                {
                // The fields are set as follows: +0x30C = 600, +0x334 = the word at 0x4A0000 −
                // 0x67B0 = 0x499850, +0xB0 = 0x4D0000 − 0xF88 = 0x4CF078, and +0xB4 = 10.
                ctx->SetS32(3, 5046272/* 0x4D0000 */);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0xFFFF9850u))));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + unchecked((int)0xFFFFF078u))));
                ctx->SetS32(2, 600);
                ctx->SetS32(5, 10/* 0xa */);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x0000030Cu)), ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000334u)), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x000000B0u)), ctx->GetU32(3));
                ctx->SetU64(31, 2836988);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x000000B4u)), ctx->GetU32(5));
                sub_002C01F0(ctx, ram);
                }
                ctx->SetS32(2, 1);
                break;
            // Register 2 is not set afterwards, so sub_002B5010's own result is returned.
            case 2836996:
                ctx->SetU64(31, 2837004);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002B5010(ctx, ram);
                break;
            // Returns 0 without calling anything.
            case 2837012:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                break;
            default:
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
        }
        }
        else
        {
        // A selector of 11 or more gives result 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        }
        else
        {
        // A null command gives result 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores registers 16, 17 and 31 from the frame and closes it; the restored register 31
        // then goes to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000030u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000020u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000010u))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64/*0x40*/)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled function at 0x002B4A30.</summary>
    public static void sub_002B4A30(CpuContext* ctx, byte* ram)
    {
        // Fills a record of four 32-bit words and copies it to the address in register 4, which is
        // also returned in register 2.
        if (RuntimeDispatcher.CheckEntry(0x002B4A30, ctx, ram)) return;
        // Opens an 80-byte frame: the record is at 0..0xF, register 31 at 0x10, and the 128-bit
        // registers 18, 17 and 16 at 0x20, 0x30 and 0x40.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFB0u))));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000040u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000030u)), ctx->GetVec(17));
        // Register 16 takes the third argument (the command in sub_002B47B0's calls), 17 the
        // second (the object) and 18 the first (the destination).
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000020u)), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000010u)), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The record starts as word 0 = 0, word 1 = 0, word 2 = −1, word 3 = 0, and a null command
        // returns it unchanged.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000008u)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000004u)), ctx->GetU32(0));
        bool branchTaken = (ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000000Cu)), ctx->GetU32(0));
        if (!branchTaken)
        {
        // Once the command is non-null, word 3 takes command+0x10 on both of the paths below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000010u))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x0000000Cu))));
        bool branchTaken_23 = (ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000000Cu)), ctx->GetU32(2));
        // accumulated starts false, so a zero command+0xC or a zero list pointer at command+0x18
        // leads to the product fallback.
        bool accumulated = false;
        if (!branchTaken_23)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000018u))));
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        ctx->SetU64(31, 2837132);
        sub_002C1358(ctx, ram);
        // The weighted sum is used only when sub_002C1358 returns 0; any other result falls back
        // to the product.
        accumulated = (ctx->GetU64(2) == ctx->GetU64(0));
        }
        if (accumulated)
        {
        ctx->SetS32(2, 5308416/* 0x510000 */);
        // LO is cleared to serve as the multiply-add accumulator for the loop.
        ctx->LO = ctx->GetU64(0);
        // The pointer read from 0x510000 + 0x4EB4 = 0x514EB4 leads to an array base; the word at
        // base − 4 is taken as the length, or 0 when the base is null.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0x00004EB4u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8))));
        bool branchTaken_75 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchTaken_75)
        {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0xFFFFFFFCu))));
        }
        // command+0x18 points to begin and end words bounding 8-byte entries; when they are equal
        // the list is empty and the sum stays zero.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000018u))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + unchecked((int)0x00000004u))));
        bool branchTaken_92 = (ctx->GetU64(5) == ctx->GetU64(2));
        if (!branchTaken_92)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
        while (true) {
        // An entry counts only if its first word, compared as a signed index, is below the length;
        // index 2 with length 5 reads the slot at base + 8.
        ctx->SetU64(2, (ulong)(((long)ctx->GetU64(3) < (long)ctx->GetU64(7))? 1UL:0UL));
        bool branchTaken_96 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(3) << 2));
        if (!branchTaken_96) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        // Null slots are skipped.
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + unchecked((int)0x0000000Cu))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + unchecked((int)0x00000344u))));
        // A slot whose +0xC field equals object+0x344 is left out of both sums.
        bool branchTaken_112 = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000004u))));
        if (!branchTaken_112)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + unchecked((int)0x00000004u))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
        // Multiplies the slot's first word by the entry's second word into the accumulator, while
        // word 1 adds the second word. Entries (3, weight 2) and (5, weight 4) give LO 26 and word
        // 1 = 6.
        Ps2Mmi.Madd(ctx, 0/* lo */, 4/* rs */, 3/* rt */);
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000004u)), ctx->GetU32(2));
        }
        }
        }
        // End is read again on each pass, and the cursor moves 8 bytes and stops only on exact
        // equality with end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + unchecked((int)0x00000004u))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 8/*0x8*/)));
        bool branchTaken_126 = (ctx->GetU64(5) == ctx->GetU64(2));
        if (branchTaken_126)
        {
        break;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
        }
        }
        // The low 32 bits of the sum pass through Ps2Float.CvtSW to single precision and back
        // through Ps2Float.CvtWS before becoming word 0.
        ctx->SetU64(2, ctx->LO);
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
        }
        }
        if (!accumulated)
        {
        // Fallback: word 1 = command+0x14, word 2 = object+0x238 (written by sub_002B47B0's +0x1C
        // handler), word 0 = their product; 3 and 20 give 60, 3 and 20.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((int)0x00000014u))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + unchecked((int)0x00000238u))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000004u)), ctx->GetU32(2));
        // The product is formed in 64 bits, and LO and HI each take one sign-extended 32-bit half,
        // as a 32-bit multiply would.
        long y = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)y;
        ctx->HI = (ulong)(int)(y >> 32);
        ctx->SetS32(2, (int)y);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000008u)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
        }
        }
        // Paired left/right unaligned double-word loads and stores copy the record as two 8-byte
        // halves, so the destination in register 18 need not be 8-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + unchecked((int)0x00000007u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + unchecked((int)0x0000000Fu)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + unchecked((int)0x00000008u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(18) + unchecked((int)0x00000007u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(18)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(18) + unchecked((int)0x0000000Fu)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(18) + unchecked((int)0x00000008u)));
        // The destination address becomes the return value.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000040u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000030u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000020u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000010u))));
        // Closes the 80-byte frame after registers 16–18 and 31 are restored.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80/*0x50*/)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
