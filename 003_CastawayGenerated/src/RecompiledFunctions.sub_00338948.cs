/*
 * Keeps fourteen decaying float values in a structure whose address arrives in register 4, using
 * MIPS register conventions on a CpuContext and byte RAM. The float in F12 is added to an
 * accumulator at offset 960. Once the accumulator passes a threshold, a constant is written into
 * the next slot from offset 968, with a wrapping index at 964. Every slot then drops by a fixed
 * step, clamped at zero. Finally a counter at 880 is incremented, and if the word at 876 is zero,
 * calls may run before 876 is set to 3.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00338948(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher has handled this entry address, the function returns before touching
        // the stack.
        if (RuntimeDispatcher.CheckEntry((uint)0x338948, ctx, ram)) return;

        // Register 29 is the stack pointer. The 80-byte frame holds registers 16 and 17 as 128-bit
        // values at 64 and 48 and the return address at 32, all restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // F1 receives the threshold as a raw float bit pattern through integer register 1.
        ctx->SetS32(1, (int)1061158912);
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 64), (Vector128<uint>)(ctx->GetVec(16)));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 48), (Vector128<uint>)(ctx->GetVec(17)));
        // Register 16 keeps the structure base for the whole call, because register 4 is
        // overwritten before the calls below.
        ctx->SetU64(16, (ulong)((ctx->GetS64(4)) + (ctx->GetS64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 32), (ulong)(ctx->GetU64(31)));
        // The upper half ORed with the low 16 bits forms the 32-bit pattern of the per-slot step
        // kept in F2.
        ctx->SetS32(1, (int)1000538112);
        ctx->SetU64(1, (ulong)((ctx->GetS64(1)) | 55050));
        ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 960))));
        ctx->F[0] = Ps2Float.Add((float)(ctx->F[0]), (float)(ctx->F[12]));
        // The comparison is taken before the store, so the sum is written at 960 on both paths and
        // cleared afterwards only when the threshold is passed.
        ctx->Cop1Condition = (Ps2Float.CompareLt((float)(ctx->F[1]), (float)(ctx->F[0])));
        var branchCond10 = !(ctx->Cop1Condition);
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 960), (uint)(ctx->GetFpuBits(0)));
        // The slot at 968 + index*4 gets a fresh float, the index is incremented and the
        // accumulator is zeroed. For index 3, the write goes to 980 and the index becomes 4.
        if (!branchCond10)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 964))));
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetS32(3, (int)(((uint)(ctx->GetS32(2))) << 2));
            ctx->SetS32(3, (int)((ctx->GetS32(16)) + (ctx->GetS32(3))));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(3))) + 968), (uint)(ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 964), (uint)(ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 960), (uint)(ctx->GetS32(0)));
        }
        // Set-less-than yields 0 when the index is 14 or more, and that 0 matching register 0
        // clears it. After a fill at index 13, the index reads 14 and is reset, so fills stay
        // within offsets 968 to 1020.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 964))));
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2)) < (long)14 ? 1 : 0)));
        if ((long)(ctx->GetU64(2)) == ctx->GetS64(0))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 964), (uint)(ctx->GetS32(0)));
        }
        // Zero from register 0 becomes the clamp floor in F1.
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(0)));
        ctx->SetS32(2, (int)((ctx->GetS32(16)) + 968));
        ctx->SetS32(3, 13);
        bool branchCond25;
        // Each pass stores the reduced slot, then overwrites it with zero if it fell below zero.
        // Counts 13 down to 0 give fourteen passes over offsets 968 to 1020.
        do
        {
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2)))));
            ctx->F[0] = Ps2Float.Sub((float)(ctx->F[0]), (float)(ctx->F[2]));
            ctx->Cop1Condition = (Ps2Float.CompareLt((float)(ctx->F[0]), (float)(ctx->F[1])));
            var branchCond23 = !(ctx->Cop1Condition);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2)), (uint)(ctx->GetFpuBits(0)));
            if (!branchCond23)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2)), (uint)(ctx->GetS32(0)));
            }
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            branchCond25 = (ctx->GetS64(3)) >= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + 4);
        } while (branchCond25);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 880))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 876))));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        var branchCond39 = !((long)(ctx->GetU64(3)) == ctx->GetS64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 880), (uint)(ctx->GetS32(2)));
        // Register 2 is set to 3 on every path through the nested tests, so 3 is always what lands
        // at 876.
        if (!branchCond39)
        {
            ctx->SetS32(17, (int)1);
            ctx->SetS32(2, (int)5308416);
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 848), (uint)(ctx->GetS32(17)));
            // If the global word is null, or its word at offset 584 is zero, both calls are
            // skipped.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 20224))));
            bool branchCond44 = (ctx->GetS64(4)) == ctx->GetS64(0);
            ctx->SetS32(2, (int)3);
            if (!branchCond44)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(4))) + 584))));
                if (!((long)(ctx->GetU64(4)) == ctx->GetS64(0)))
                {
                    // Register 31 holds the resume address for the callee. The result returns in
                    // register 2 and is kept in register 3.
                    ctx->SetU64(31, 3377712ul);
                    sub_003E9EA8(ctx, ram);
                    ctx->SetU64(3, (ulong)((ctx->GetS64(2)) + (ctx->GetS64(0))));
                    bool branchCond56 = (ctx->GetS64(3)) == ctx->GetS64(0);
                    ctx->SetS32(2, (int)3);
                    if (!branchCond56)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(3))) + 12))));
                        bool branchCond60 = !((long)(ctx->GetU64(2)) == ctx->GetS64(17));
                        ctx->SetS32(2, (int)3);
                        if (!branchCond60)
                        {
                            // A 20-byte stack record is built: a zero word at 0, one float pattern
                            // at 4, 8 and 12, and another at 16.
                            ctx->SetS32(1, (int)1060306944);
                            ctx->SetU64(1, (ulong)((ctx->GetS64(1)) | 13107));
                            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                            ctx->SetS32(2, (int)((ctx->GetS32(29)) + 4));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29)), (uint)(ctx->GetS32(0)));
                            ctx->SetU64(4, (ulong)((ctx->GetS64(3)) + (ctx->GetS64(0))));
                            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 4), (uint)(ctx->GetFpuBits(0)));
                            ctx->SetS32(1, (int)1050214400);
                            ctx->SetU64(1, (ulong)((ctx->GetS64(1)) | 39322));
                            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
                            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(2))) + 8), (uint)(ctx->GetFpuBits(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(2))) + 4), (uint)(ctx->GetFpuBits(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 16), (uint)(ctx->GetFpuBits(1)));
                            // Each left/right pair is an unaligned 64-bit load. Together with the
                            // word at 16, they copy the record into offsets 20 to 39 of the
                            // returned object.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 16))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(3)) + 27u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetS32(3)) + 20u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetS32(3)) + 35u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetS32(3)) + 28u);
                            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(3))) + 36), (uint)(ctx->GetS32(7)));
                            ctx->SetU64(31, 3377836ul);
                            // The object goes in register 4 and 1 in register 5.
                            ctx->SetS32(5, (int)1);
                            sub_003E9798(ctx, ram);
                            ctx->SetS32(2, (int)3);
                        }
                    }
                }
            }
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)(ctx->GetS32(16))) + 876), (uint)(ctx->GetS32(2)));
        }
        // The saved registers and return address are restored and the frame is released before
        // returning through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetS32(29))) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
