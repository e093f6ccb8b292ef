/*
 * Decides whether the float pair at r4 lies in a region made from a box and a wedge, leaving 1 or
 * 0 in r2. The box runs from the pair at r6 to the pair at r7, and a point inside it on both
 * components (inclusive) returns 1 at once. Otherwise the box corners are laid out on the stack,
 * two helpers are called with the f12 argument, and the direction pair at r5 is turned into two
 * edge points. Corners ahead of the point along the direction are tested against both edges with
 * cross products. The result is 1 only when both edge tests were met.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow MIPS numbering in ctx: r29 is the stack pointer, r31 the return address, r0
    /// reads as zero, r4-r7 carry pair addresses, f12 the float argument and r2 the result.
    /// </summary>
    public static unsafe void sub_00459590(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the body is skipped entirely, leaving
        // frame and registers untouched.
        if (RuntimeDispatcher.CheckEntry(0x00459590u, ctx, ram)) { return; }
        // Opens a 256-byte frame; every stack offset used below falls inside it, and the matching
        // +256 at the end releases it.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        // Adding r0 copies r4 into r16 (and r5 into r19 below), so the point and direction
        // addresses survive the helper calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetFpuBits(21));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // First of four nested box tests, in the order low-first, low-second, high-first,
        // high-second component; all must hold to reach the early return, and any failure falls
        // through to the wedge test.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
        bool branchCond0 = !ctx->Cop1Condition;
        // The f12 argument is copied into saved f21 before the branch, so both paths keep it; f12
        // is reloaded from f21 before each helper call.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        bool skipClear18 = false;
        bool earlyExit = false;
        if (!branchCond0)
        {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool branchCond1 = !ctx->Cop1Condition;
        // r17 and r18 are cleared on every path that reaches the wedge test; they later act as the
        // flags of the two edge tests. skipClear18 marks paths where r18 was already cleared here.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCond1)
        {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
        bool branchCond2 = !ctx->Cop1Condition;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        skipClear18 = true;
        if (!branchCond2)
        {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        bool branchCond3 = !ctx->Cop1Condition;
        // r2 is preset to 1 as the inside result; if the last test fails, the wedge code
        // overwrites r2 before returning.
        ctx->SetS32(2, 1);
        if (!branchCond3)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        // Only a point inside the box on both components gets here; r16 is restored now and the
        // shared epilogue restores the rest, returning r2 = 1.
        earlyExit = true;
        }
        }
        }
        }
        else
        {
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        if (!earlyExit)
        {
        if (!skipClear18)
        {
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(2, 3);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool loopCond0;
        do
        {
        loopCond0 = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (loopCond0);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The left/right double-word load and store pairs copy 8 bytes from r6 to sp+0 and, below,
        // from r7 to sp+8 without needing 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8u);
        // Together with the copies above, sp+0, 8, 16 and 24 end up holding the four corners:
        // (r6,r6), (r7,r7), (r6 first, r7 second) and (r7 first, r6 second).
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(3));
        // r31 is set to the address following each call, as a MIPS jal would; the caller's return
        // address was saved at sp+160.
        ctx->SetU64(31, 0x004596A0ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        sub_0035D600(ctx, ram);
        // The first helper's f0 result, A, is kept in callee-saved f20 across the second call,
        // which gets the same f12 and returns B in f0.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x004596ACul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(5, 1);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0));
        // With point p at r16, direction d at r19, this block computes P1 = (px + A*dx - B*dy, py
        // + B*dx + A*dy) and P2 = (px + A*dx + B*dy, py - B*dx + A*dy). Example: A=0, B=1 gives P1
        // = (px - dy, py + dx) and P2 = (px + dy, py - dx).
        ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->F[9] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(14, ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(11, ctx->GetFpuBits(5));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(10, ctx->GetFpuBits(4));
        ctx->F[8] = Ps2Float.Sub(ctx->F[20], ctx->F[8]);
        ctx->SetFpuBits(15, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
        ctx->SetS32(4, 3);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[9]);
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[8]);
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[3]);
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[20]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(6));
        ctx->SetFpuBits(9, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(7));
        // For the loop, f14/f15 hold d, f11/f10 hold p, f12/f9 hold P1, f8/f7 hold P2, and f13 is
        // 0.0 taken from r0's bits.
        ctx->SetFpuBits(13, ctx->GetU32(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(5));
        ctx->SetFpuBits(8, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(4));
        ctx->SetFpuBits(7, ctx->GetFpuBits(4));
        // Runs four times, r4 counting from 3, with r2 stepping 8 bytes through the corner pairs
        // at sp+0, 8, 16 and 24.
        do
        {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[11]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[10]);
        // f2 becomes dot(d, corner - p); only corners strictly ahead of p along d (dot > 0) are
        // tested further, so a corner at a right angle is skipped.
        ctx->F[2] = Ps2Float.Mul(ctx->F[14], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
        ctx->F[3] = Ps2Float.Mul(ctx->F[15], ctx->F[1]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[13], ctx->F[2]);
        bool branchCond4 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
        if (!branchCond4)
        {
        // Each edge test runs only while its flag is still 0; once a corner sets it, later corners
        // leave it alone.
        bool branchCond5 = !(ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCond5)
        {
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[9], ctx->F[10]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[12], ctx->F[11]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(2));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[11]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(11));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[10]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(12));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        // f0 = (cy-py)*(P1x-px) - (cx-px)*(P1y-py); a negative value sets r3 = 1. Example:
        // p=(0,0), P1=(0,1), corner=(1,1) gives 1*0 - 1*1 = -1, so the flag is set.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[13]);
        bool branchCond6 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(9));
        if (!branchCond6)
        {
        ctx->SetS32(3, 1);
        }
        // r18 takes r5, which holds 1 since before the loop, but is zeroed again when r3 stayed 0,
        // so r18 ends as r3 ? 1 : 0.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(3) == 0ul) { ctx->SetU64(18, 0ul); }
        }
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(2));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->F[6] = Ps2Float.Sub(ctx->F[5], ctx->F[8]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(8));
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(7));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(5));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        // Second edge test: f0 = (cy-P2y)*(px-P2x) - (cx-P2x)*(py-P2y), setting r17 only when
        // negative. The point is reread from r16 because f4 and f5 were reused.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[13]);
        bool branchCond7 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(4));
        if (!branchCond7)
        {
        ctx->SetS32(3, 1);
        }
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(3) == 0ul) { ctx->SetU64(17, 0ul); }
        }
        }
        // The while test on r4's signed value ends the loop after the pass that leaves r4 at -1.
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        } while (ctx->GetS64(4) >= 0L);
        // The result is r18 when r17 is set and 0 otherwise, so 1 needs both edge tests met,
        // possibly by different corners.
        ctx->SetU64(2, ctx->GetU64(0));
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        }
        // Shared epilogue for both exits: restores the saved registers, return address and
        // f20/f21, then pops the frame before handing r31 to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
