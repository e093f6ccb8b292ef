/*
 * Looks up two 44-byte records by index in a table based at the word at offset 80 of the object in
 * register 4. The first index is in register 5, the second in register 6, and an output pointer is
 * in register 7. If both lookups succeed and the first index is zero, eight bytes of the first
 * record go to the output and F0 gets, as a float, a word from a 20-byte entry that the second
 * record selects. If both succeed and the first index is nonzero, the output gets a pair of words
 * and F0 gets a value scaled from how far that pair lies from the first record's pair. Every other
 * case leaves 0.0 in F0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ---------- sub_001BAFE8 @ PC=0x001BAFE8 ----------
    public static void sub_001BAFE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the function returns before touching any
        // register or the stack.
        if (RuntimeDispatcher.CheckEntry(0x001BAFE8u, ctx, ram)) { return; }
        // The 80-byte frame keeps scratch space at offset 0, the return address at 16, and
        // registers 18, 17 and 16 at 32, 48 and 64.
        var frame2 = ctx->GetS32(29) + -80;
        ctx->SetS32(29, frame2);
        // The second index is copied out of register 6 first, because register 6 is overwritten by
        // the table-base load below.
        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)frame2 + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)frame2 + 64u, ctx->GetVec(16));
        // Register 18 keeps the output pointer for the whole function.
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)frame2 + 48u, ctx->GetVec(17));
        // A negative first index skips the bound check and leaves register 16 zero.
        var slt = ((long)ctx->GetS64(5)) < ((long)0L);

        // The return address is saved here because the call to sub_001BABA8 overwrites register
        // 31.
        Ps2Memory.Write64(ctx, ram, (uint)frame2 + 16u, ctx->GetU64(31));

        bool jumpPrimary = false;
        if (!slt)
        {
            // The bound is the difference of the words at offsets 84 and 80, multiplied by a
            // constant with only the low 32 bits kept, then shifted right arithmetically by 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
            ctx->SetS32(3, -1171390464);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u));
            ctx->SetU64(3, ctx->GetU64(3) | 35747ul);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
            var sumA = ((long)((long)ctx->GetS32(2) * (long)ctx->GetS32(3)));
            ctx->LO = ((ulong)(int)sumA);
            ctx->HI = ((ulong)(int)(sumA >> 32));
            ctx->SetS32(2, (int)sumA);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // The test is unsigned, so it passes only when the first index is below the bound.
            ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? (1u) : (0u)));
            jumpPrimary = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The record stride, 44, is loaded after the compare but used only when the index is
            // in range. For example, index 2 gives base plus 88.
            ctx->SetS32(2, 44);
        }

        if (jumpPrimary)
        {
            var sumB = ((long)((long)ctx->GetS32(5) * (long)ctx->GetS32(2)));
            ctx->LO = ((ulong)(int)sumB);
            ctx->HI = ((ulong)(int)(sumB >> 32));
            ctx->SetS32(3, (int)sumB);
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(6));
        }
        else
        {
            // An out-of-range first index yields a null record pointer, which sends control to the
            // zero-result path.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }

        var slt2 = ((long)ctx->GetS64(8)) < ((long)0L);
        // Register 17 defaults to zero and is replaced only when the second index passes the same
        // bound check as the first.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));

        if (!slt2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
            ctx->SetS32(3, -1171390464);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u));
            ctx->SetU64(3, ctx->GetU64(3) | 35747ul);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
            var sumC = ((long)((long)ctx->GetS32(2) * (long)ctx->GetS32(3)));
            ctx->LO = ((ulong)(int)sumC);
            ctx->HI = ((ulong)(int)(sumC >> 32));
            ctx->SetS32(2, (int)sumC);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ((ctx->GetU64(8) < ctx->GetU64(2)) ? (1u) : (0u)));
            // This is true when the second index is out of range, and then register 17 stays zero.
            bool jumpSecondary = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 44);

            if (!jumpSecondary)
            {
                var sumD = ((long)((long)ctx->GetS32(8) * (long)ctx->GetS32(2)));
                ctx->LO = ((ulong)(int)sumD);
                ctx->HI = ((ulong)(int)(sumD >> 32));
                ctx->SetS32(3, (int)sumD);
                ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(7));
            }
        }

        bool uid16_nz = (ctx->GetU64(16) != ctx->GetU64(0));
        bool uid17_nz = (ctx->GetU64(17) != ctx->GetU64(0));

        bool useCached = false;
        bool measure = false;
        // Both record pointers must be nonzero. Otherwise F0 is cleared below.
        if (uid16_nz && uid17_nz)
        {
            bool hasArg = (ctx->GetU64(5) != ctx->GetU64(0));
            // Register 2 is set to 1 for the compare on the nonzero-index branch.
            ctx->SetS32(2, 1);

            if (!hasArg)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // The first word of the second record picks an entry in another table. It must be
                // non-negative, and the unsigned compare below must find it under that table's
                // bound.
                if ((long)ctx->GetS64(7) >= (long)0L)
                {
                    // A chain of pointer reads leads to the other table: the word at register 4,
                    // then the word it points to, whose first two words are the table's start and
                    // end.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(4, -859045888);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(4, ctx->GetU64(4) | 52429ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                    var sumE = ((long)((long)ctx->GetS32(2) * (long)ctx->GetS32(4)));
                    ctx->LO = ((ulong)(int)sumE);
                    ctx->HI = ((ulong)(int)(sumE >> 32));
                    ctx->SetS32(2, (int)sumE);
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ((ctx->GetU64(7) < ctx->GetU64(2)) ? (1u) : (0u)));
                    bool jumpE = (ctx->GetU64(2) == ctx->GetU64(0));
                    // The entries of this table are 20 bytes wide.
                    ctx->SetS32(2, 20);
                    useCached = !jumpE;
                }
            }
            else if (!(ctx->GetU64(8) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                measure = true;
            }
        }

        if (useCached)
        {
            // The left and right load and store pairs move eight bytes that may be unaligned, from
            // offsets 20 to 27 of the first record to the output.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 27);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 20);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18));
            // The entry address is the index times 20 plus the table start. The word at its offset
            // 16 is converted from integer to float.
            var sumF2 = ((long)((long)ctx->GetS32(7) * (long)ctx->GetS32(2)));
            ctx->LO = ((ulong)(int)sumF2);
            ctx->HI = ((ulong)(int)(sumF2 >> 32));
            ctx->SetS32(3, (int)sumF2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else if (measure)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // When the words at offset 4 of both records match, the pair is copied straight from
            // the first record. Otherwise sub_001BABA8 computes it.
            var need_step = (!(ctx->GetU64(3) == ctx->GetU64(2)));
            // Register 5 gets the object pointer, the second argument to sub_001BABA8.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));

            if (!need_step)
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 27);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 20);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // The stack pointer is passed as the first argument, and the callee's result is
                // read back from the eight bytes at offset 0 of the frame.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1814844u);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001BABA8(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            // The differences run from the first record's words at offsets 20 and 24 to the output
            // pair. On the direct-copy path both are zero, so the square root is 0.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, ctx->GetU32(3));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // The two records' words at offset 16 are averaged with rounding: 3 and 4 give
            // (3+4+2)>>1 = 4.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            // The float from the constant bits is added to the distance before the sum is
            // multiplied by the average.
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            // Register 0 always reads as zero, so F0 becomes 0.0.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }

        // The saved registers, return address and stack pointer are restored before OnReturn
        // receives the saved return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
