/*
 * Two routines work on a register context and a RAM buffer, using register 29 as the stack
 * pointer, register 31 for the return address and register 0 as the zero operand, so "x + reg0"
 * acts as a copy. sub_0011A5A8 first makes up to three checks through sub_00123C70 and
 * sub_001249A0 on a structure whose address is read from 0x50A6A4. It then tests flag fields of a
 * structure found through 0x50A680, and only if all of these allow it calls sub_00118570 once for
 * each of four words starting at its argument. sub_0011A6B8 fills float fields of its argument. It
 * then builds four 84-byte blocks through sub_003C03B0 and sub_00123F30 and stores their pointers
 * in the argument's first four words. Both routines save the registers they use in a stack frame
 * and restore them before handing the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its argument in register 4; the result of the checks is kept in register 17, and
    /// nonzero means the rest of the body is skipped.
    /// </summary>
    public static unsafe void sub_0011A5A8(CpuContext* ctx, byte* ram)
    {
        // Function entry: 0011a5a8
        if (RuntimeDispatcher.CheckEntry(0x0011A5A8, ctx, ram)) return;
        // Opens an 80-byte frame: the return address goes at +0, and vectors 19, 18, 17 and 16 go
        // at +16, +32, +48 and +64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // 5308416 is 0x510000, and adding 0xFFFFA6A4 in 32-bit unsigned arithmetic wraps to
        // 0x50A6A4, so register 16 gets the word stored there.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A4u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // The incoming argument is moved to register 19 because register 4 is overwritten for
        // every call argument below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Register 17 starts at zero as the skip flag, and register 18 keeps the 0x510000 base so
        // the same word can be reread later.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each call below is preceded by loading register 31 with the continuation address that
        // OnReturn will later receive.
        ctx->SetU64(31, 0x0011a5dcul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00123C70(ctx, ram);
        // A nonzero result in register 2 from the first check sets the skip flag without making
        // the second check.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(17, 1);
        }
        else
        {
            // Second check: the structure pointer plus 264 goes in register 4 and 2 goes in
            // register 5.
            ctx->SetS32(4, ctx->GetS32(16) + 264);
            ctx->SetU64(31, 0x0011a5f0ul);
            ctx->SetS32(5, 2);
            sub_001249A0(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(17, 1);
            }
        }
        bool skipBody = ctx->GetU64(17) != ctx->GetU64(0);
        // Vector 16 is reloaded from its save slot here and at the later exit points, so that
        // register 16 leaves with its entry value on every path that skips the loop.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (!skipBody)
        {
            // The same word at 0x50A6A4 is read again through register 18, offset by 76, and
            // passed with 7 to sub_001249A0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFFA6A4u));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 0x0011a610ul);
            ctx->SetS32(4, ctx->GetS32(4) + 76);
            sub_001249A0(ctx, ram);
            bool nonZeroResult = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 16 becomes the original argument, which is the walking pointer if the loop
            // runs.
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            bool runLoop = true;
            if (!nonZeroResult)
            {
                ctx->SetS32(3, 5308416);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                // Register 4 keeps the 0x510000 base, while register 3 gets the structure pointer
                // stored at 0x50A680.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA680u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 208u));
                bool flag208 = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 2 is preset to 1, so a nonzero field at +208, or at +216, already
                // counts as set without reading the next field.
                ctx->SetS32(2, 1);
                if (!flag208)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 216u));
                    bool flag216 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!flag216)
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90u));
                        // An unsigned compare of zero against register 2 is true for any nonzero
                        // value, including a sign-extended negative halfword, so this is a nonzero
                        // test on the halfword at +90.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    }
                }
                bool anyFlag = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                // Any of the three fields being nonzero cancels the loop.
                if (anyFlag)
                {
                    runLoop = false;
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFFA680u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                    bool flag220 = ctx->GetU64(2) != ctx->GetU64(0);
                    // If the field at +220 is nonzero, register 2 is cleared, so the loop runs
                    // whatever the field at +196 holds.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!flag220)
                    {
                        // Otherwise a nonzero field at +196 cancels the loop.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        runLoop = false;
                    }
                    else
                    {
                        // Register 16 is set back to the argument so the loop starts at its first
                        // word.
                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
            }
            if (runLoop)
            {
                // Register 17 counts down from 3 and is tested after each call, so sub_00118570
                // runs four times: with the words at argument +0, +4, +8 and +12.
                ctx->SetS32(18, 4849664);
                ctx->SetS32(17, 3);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    // Float register 12 is reloaded before every call from 0x4A0000 + 0xFFFFFDC4,
                    // which wraps to 0x49FDC4.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFFFDC4u));
                    ctx->SetU64(31, 0x0011a690ul);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    sub_00118570(ctx, ram);
                    if (ctx->GetS64(17) < 0)
                    {
                        break;
                    }
                    // The next word is fetched only after the counter test, so the fourth call is
                    // not followed by a read at +16.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
        }
        // The epilogue restores vectors 17 to 19 and the return address and releases the 80 bytes;
        // vector 16 was already restored on each path.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in register 4, writes three floats into it and fills its words at +0
    /// to +12 with four newly built blocks.
    /// </summary>
    public static unsafe void sub_0011A6B8(CpuContext* ctx, byte* ram)
    {
        // Function entry: 0011a6b8
        if (RuntimeDispatcher.CheckEntry(0x0011A6B8, ctx, ram)) return;
        // Opens a 96-byte frame holding the return address, vectors 18, 17 and 16 at +16, +32 and
        // +48, and float registers 20, 21 and 22 at +64, +72 and +80, because all of these are
        // overwritten below.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Float constants are built as 32-bit bit patterns in register 1 and then moved into float
        // registers.
        ctx->SetS32(1, 1112014848);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(22, ctx->GetU32(1));
        // The object pointer is kept in register 17 for all four stores of block pointers.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(4, 84);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        ctx->SetS32(1, 1101004800);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The object gets three floats: float register 22 at +24, float register 1 at +16 and
        // float register 0 at +20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x0011a708ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetFpuBits(0));
        // Called with 84 in register 4; the pointer it returns in register 2 is then written up to
        // the word at +80, which covers 84 bytes.
        sub_003C03B0(ctx, ram);
        ctx->SetS32(1, 1082130432);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(1, 1095761920);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(18, 4849664);
        ctx->SetS32(1, 1140457472);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x4A0000 plus 31296 (0x7A40) gives 0x4A7A40, the word written at +80 in every block;
        // register 18 is not changed between the blocks.
        ctx->SetS32(18, ctx->GetS32(18) + 31296);
        // First block: float register 1 goes at +0, float register 20 at +4 and float register 0
        // at +8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
        ctx->SetS32(2, ctx->GetS32(16) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(18));
        ctx->SetS32(3, ctx->GetS32(16) + 44);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        // Registers 2, 3 and 5 point at block +32, +44 and +56, so these stores clear the
        // three-word groups at 32 to 40, 44 to 52 and 56 to 64.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0011a774ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        // sub_00123F30 gets the finished block in register 4, and register 16 is still used
        // afterward as the block pointer.
        sub_00123F30(ctx, ram);
        ctx->SetS32(1, 1142292480);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // The first block pointer goes at object +0; the next three go at +4, +8 and +12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        ctx->SetU64(31, 0x0011a788ul);
        ctx->SetS32(4, 84);
        sub_003C03B0(ctx, ram);
        // The second block is built the same way, with a new constant at +0 and float register 21
        // at +8.
        ctx->SetS32(1, 1097859072);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(18));
        ctx->SetS32(2, ctx->GetS32(16) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        ctx->SetS32(3, ctx->GetS32(16) + 44);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(21));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0011a7dcul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        sub_00123F30(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
        ctx->SetU64(31, 0x0011a7e8ul);
        ctx->SetS32(4, 84);
        sub_003C03B0(ctx, ram);
        // The third block puts float register 22 at +0 and a new constant at +8.
        ctx->SetS32(1, 1145569280);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(22));
        ctx->SetS32(2, ctx->GetS32(16) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
        ctx->SetS32(3, ctx->GetS32(16) + 44);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(18));
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0011a83cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        sub_00123F30(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
        ctx->SetU64(31, 0x0011a848ul);
        ctx->SetS32(4, 84);
        sub_003C03B0(ctx, ram);
        // The fourth block uses a new constant at +0 and float register 21 at +8, like the second.
        ctx->SetS32(1, 1094713344);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(18));
        ctx->SetS32(2, ctx->GetS32(16) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        ctx->SetS32(3, ctx->GetS32(16) + 44);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(21));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0011a89cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        sub_00123F30(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(16));
        // The epilogue restores the three vectors, the return address and float registers 22, 21
        // and 20, then releases the 96 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
