/*
 * Combines the two topmost entries of a pointer stack, whose record is passed in r4 (count at
 * offset 0, array base at offset 8), into one result that is pushed back. The result in r18 is
 * first taken from a global word when sub_003636D0 returns 7 and either entry's first word has bit
 * 4 clear. If it is still zero, sub_003A8808 runs on the top entry, and the global word is used
 * when that value is 0.0. Otherwise sub_0035DC08 combines both entries' values and stores the
 * float in a node taken from a free list or built by sub_003AD6B8. Each of the two entries, and
 * then the pushed result, gets an indirect call through its descriptor.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0036F0B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup and
        // the final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0036F0B0u, ctx, ram)) return;

        // Opens a 144-byte frame: registers 16 to 22 are saved as 128-bit values at offsets 16 to
        // 112, the return address at 0 and FPU register 20 at 128. The epilogue reads them back
        // from the same offsets.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -144)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u)), ctx->GetVec(18));
        // r17 keeps the stack record passed in r4 for the whole function. r18, the result to push,
        // starts at zero; register 0 is the MIPS zero register, used throughout for zero tests and
        // register copies.
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u)), ctx->GetVec(16));
        ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128u)), ctx->GetFpuBits(20));
        // Loads the count and array base, then forms the addresses just past the last two slots,
        // and the addend 4294967292 wraps to -4. Example: count 3 and base 0x1000 give 0x1008 and
        // 0x100C, so index 1 goes into r19 and index 2, the top, into r16.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17))))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8u)))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(2) + -1)));
        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294967292u)))));
        // r31 is set to the return address before every direct or indirect call; r4 still holds
        // the array base at this call.
        ctx->SetU64(31, unchecked((ulong)(3600648u)));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294967292u)))));
        sub_003636D0(ctx, ram);

        // Only a result of 7 from sub_003636D0 allows the shortcut below; any other value leaves
        // r18 zero and forces the computed path.
        ctx->SetS32(3, 7);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            // Shift, mask and XOR turn bit 4 of the top entry's first word into r2 = 1 when that
            // bit is clear, so firstFlagSet is true exactly when bit 4 is clear.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 4)));
            ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
            ctx->SetU64(2, (ctx->GetU64(2) ^ 1ul));
            bool firstFlagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 5439488 is 0x530000 and the addend 4294945772 wraps to -21524, so the shortcut word
            // is read from 0x530000 - 21524.
            ctx->SetS32(2, unchecked((int)(5439488u)));
            bool loadEntry = true;
            if (!firstFlagSet)
            {
                // Reached only when the top entry has bit 4 set; the same test on the second entry
                // decides, so loadEntry ends false only when both entries have bit 4 set.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 4)));
                ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                ctx->SetU64(2, (ctx->GetU64(2) ^ 1ul));
                bool secondFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(5439488u)));
                loadEntry = !secondFlagClear;
            }
            if (loadEntry)
            {
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294945772u)))));
            }
        }

        // A nonzero r18 skips all computation and only reloads the count; r18 is also zero here
        // when the global word itself held zero.
        if (!(ctx->GetU64(18) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17))))));
        }
        else
        {
            // sub_003A8808 is called with the top entry in r4, and its float result is copied from
            // f0 into f20.
            ctx->SetU64(31, unchecked((ulong)(3600728u)));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_003A8808(ctx, ram);

            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            // f0 gets the bits of register 0, i.e. +0.0, so the test asks whether the top entry's
            // value is zero; if so, the same global word as the shortcut becomes the result.
            ctx->SetFpuBits(0, unchecked((uint)(ctx->GetU32(0))));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[20], ref ctx->F[0]);
            bool notEqual = !ctx->Cop1Condition;
            ctx->SetS32(2, unchecked((int)(5439488u)));
            if (!notEqual)
            {
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294945772u)))));
            }
            else
            {
                // Otherwise the second entry's value is computed too, and sub_0035DC08 receives
                // the top entry's value in f13 and the second's in f12; its f0 result is then kept
                // in f20.
                ctx->SetU64(31, unchecked((ulong)(3600768u)));
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                sub_003A8808(ctx, ram);

                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetU64(31, unchecked((ulong)(3600780u)));
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                sub_0035DC08(ctx, ram);

                // 4849664 is 0x4A0000 and the addend wraps to -2528, so r16 is the head word at
                // 0x4A0000 - 2528; zero means the list is empty and a new object is made instead.
                ctx->SetS32(7, unchecked((int)(4849664u)));
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964768u)))));
                bool noFreeNode = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                if (!noFreeNode)
                {
                    // Unlinks the head node: the word at node+12 becomes the new head and the
                    // node's first word is rewritten with bit 2 (value 4) set. r5 points at a
                    // table record read from 0x4A0000 - 8332.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                    ctx->SetS32(3, unchecked((int)(4849664u)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294958964u)))));
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(2) | 4ul)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964768u)), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(6));
                    // The table record holds a limit at offset 0, a used count at 4 and an array
                    // at 8. When used is below the limit (signed compare), the node goes to
                    // array[used] and used rises; for example, limit 4 and used 3 store at array +
                    // 12 and write 4.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4u)))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5))))));
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 8u)))));
                        ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 1)));
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3))), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4u)), ctx->GetU32(4));
                    }
                    else
                    {
                        // With the table full, -5 is the mask with every bit except bit 2, so the
                        // node keeps bit 2 set only when it was recorded in the table.
                        ctx->SetS32(2, unchecked((int)(-5)));
                        ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                    }

                    // Offset 12, which held the list link, now receives the combined float, and
                    // the node becomes the result.
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)), ctx->GetFpuBits(20));
                    ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                }
                else
                {
                    // With the list empty, sub_003AD6B8 is called with r5 = 16 and r4 loaded from
                    // 0x530000 - 26344; its r2 result becomes both r16 and r18, and sub_003ACB48
                    // is then called on it with r5 = 6.
                    ctx->SetS32(2, unchecked((int)(5439488u)));
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, unchecked((ulong)(3600908u)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294940952u)))));
                    sub_003AD6B8(ctx, ram);

                    ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(5, 6);
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(31, unchecked((ulong)(3600928u)));
                    ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_003ACB48(ctx, ram);

                    // The new object gets f20, set from sub_0035DC08's result before the branch,
                    // at offset 12, and at offset 8 the address 0x500000 - 29800, where the final
                    // indirect call looks for its descriptor.
                    ctx->SetS32(3, unchecked((int)(5242880u)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)), ctx->GetFpuBits(20));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -29800)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8u)), ctx->GetU32(3));
                }
            }

            // Both paths that compute r18 end by reloading the count for the loop and pop.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17))))));
        }

        // r22 = 2 bounds the loop; 5111808 is 0x4E0000, the base for the fixed values loaded into
        // r5 and r6 before each indirect call. A count below 2 skips both the loop and the pop.
        ctx->SetS32(22, 2);
        ctx->SetS32(19, unchecked((int)(5111808u)));
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < 2L) ? 1 : 0)));
        bool skipLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(21, unchecked((int)(5111808u)));
        if (!skipLoop)
        {
            // r16 starts at 1 and the loop stops once it exceeds r22, so exactly two passes run:
            // with count 5 the first visits index 4 and the second index 3.
            ctx->SetS32(16, 1);
            ctx->SetS32(20, unchecked((int)(5111808u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17))))));
            bool loopAgain;
            do
            {
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(20) + -6224)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8u)))));
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(19) + -6424)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(16))));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 1)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                // Each entry's descriptor sits at entry+8; the signed 16-bit value at
                // descriptor+16 is added to the entry pointer to form r4, and the word at
                // descriptor+20 is the call target.
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(9) + 8u)))));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 16u)))));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 20u)))));
                uint loopTarget = ctx->GetU32(8);
                ctx->SetU64(31, unchecked((ulong)(3601040u)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(loopTarget, ctx, ram);

                ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(22) < ctx->GetS64(16)) ? 1 : 0)));
                loopAgain = ctx->GetU64(2) == ctx->GetU64(0);
                // The count is read again after each call, so the next index uses whatever value
                // the called code left there.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17))))));
            } while (loopAgain);
            // Removes the two visited entries by lowering the stored count by two.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -2)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17))), ctx->GetU32(2));
        }

        // Pushes r18 at array[count] and stores count + 1; with count 3 the result lands at base +
        // 12 and the count becomes 4.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17))))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(21) + -6480)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8u)))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(19) + -6424)));
        ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) << 2)));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 1)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(2))), ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17))), ctx->GetU32(3));
        // The pushed result is dispatched like the popped entries, but the pointer offset comes
        // from descriptor+8 and the target from descriptor+12.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u)))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8u)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 12u)))));
        uint entryTarget = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(3601120u)));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(entryTarget, ctx, ram);

        // Restores the saved registers from the same frame offsets, releases the 144 bytes and
        // passes the restored return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, unchecked((ulong)(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)))))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128u))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
