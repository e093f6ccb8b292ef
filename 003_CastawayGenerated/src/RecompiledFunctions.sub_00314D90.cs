/*
 * Sweeps a 2D segment, from a first point (pointer in r4) to a second point (pointer in r5),
 * through a grid of integer cells and looks for the nearest edge the segment crosses. The float
 * passed in f12 pads the box around the segment. Each cell in that box is checked with
 * sub_003161E0; for an occupied cell, sub_0034C1A8 tests the one or two axis edges the motion
 * faces, and sometimes a diagonal edge. The result with the smallest hit value is kept in a
 * 20-byte record at sp+16. After the sweep, the method writes a point through the pointer saved
 * from r9: the first point, a point moved along the motion, or a slid point. It returns 0 or 1 in
 * r2.
 */
#pragma warning disable CS9123 // InlineArray as ref
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on guest registers and guest RAM. In r4/r5 it takes two pointers to float (x at +0, y
    /// at +4) pairs, and f12 is a padding value; r6 through r10 are saved and read later. Result in
    /// r2: 0 when the two points are identical or when no edge test ever reported a hit, otherwise
    /// 1. Stack offsets below are relative to r29 after the 464-byte frame is opened.
    /// </summary>
    public static unsafe void sub_00314D90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before opening its frame. So
        // nothing needs restoring on that path, and no guest state is touched here.
        if (RuntimeDispatcher.CheckEntry(0x314D90u, ctx, ram)) return;
        // Opens a 464-byte frame. Saved registers live at sp+288 to sp+463; everything below
        // sp+288 is scratch for this call. Any new local must stay below 288 so it doesn't overlap
        // the saves restored at L_14.
        ctx->SetS32(29, ctx->GetS32(29) + -464);
        // Callee-saved registers are stored as full 128-bit vectors so that the upper halves
        // survive. The offsets here must match the Read128 offsets at L_14 one for one; a mismatch
        // would hand wrong values back to the caller.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(23));
        // r21 keeps the second-point pointer and r23 the first-point pointer for the whole call.
        // Argument registers are overwritten at every nested call, so the pointers must live in
        // saved registers.
        ctx->SetU64(21, (ulong)((ulong)(ctx->GetU64(5) + (ulong)ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 448), ctx->GetFpuBits(20));
        ctx->SetU64(23, (ulong)((ulong)(ctx->GetU64(4) + (ulong)ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 432), ctx->GetVec(16));
        // From here on, f20 carries the padding value. Every call that needs it copies f20 back
        // into f12 right before the call, since f12 is not preserved across calls.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 416), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 400), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 384), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetU64(31));
        // First equality test: x of the first point against x of the second.
        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23))));
        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
        // Spills r6 to r10 to sp+244..260 because nested calls clobber them. sp+248 and sp+252 are
        // forwarded to every sub_003161E0 call, and sp+248 also gates the diagonal test. sp+244,
        // sp+256 and sp+260 are read only after the sweep.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 244), ctx->GetU32(6));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 248), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 252), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetU32(9));
        bool xDiffers = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 260), ctx->GetU32(10));
        // Both components are compared. Only when x and y both match does the method return 0 at
        // once, without writing any output; for example (3.5, 2) to (3.5, 2). A match on x alone
        // falls through to the full sweep.
        if (!xDiffers)
        {
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            bool samePoint = ctx->Cop1Condition;
            // r2 is cleared before the branch so that the jump to L_14 returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (samePoint)
            {
                goto L_14;
            }
        }
        // Reloads both points and forms dy = second.y − first.y and dx = second.x − first.x. dx is
        // saved at sp+0 and dy at sp+4; the loops and the final response reread them from there.
        ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
        ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23))));
        ctx->F[3] = Ps2Float.Sub(ctx->F[5], ctx->F[4]);
        ctx->SetFpuBits(2, (uint)ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(3));
        bool yNotNegative = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));
        // Picks which y is larger. If dy < 0, the first point's y is the top, so f1 = first.y +
        // pad and f0 = second.y − pad; otherwise the two swap roles. Either way, f1 ends up as the
        // padded maximum y and f0 as the padded minimum y.
        if (!yNotNegative)
        {
            ctx->F[1] = Ps2Float.Add(ctx->F[4], ctx->F[20]);
            ctx->SetS32(1, (int)(uint)1008926720u);
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)55050));
            ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[20]);
        }
        else
        {
            ctx->F[1] = Ps2Float.Add(ctx->F[5], ctx->F[20]);
            ctx->SetS32(1, (int)(uint)1008926720u);
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)55050));
            ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[20]);
        }
        // Both branches share the tail: pull the bounds inward by the f2 constant, then convert
        // each bound to an integer with CvtWS.
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(1));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 264), ctx->GetU32(2));
        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(0));
        // The x range is built the same way, choosing max and min x by the sign of dx. Here the
        // condition is read from sp+0, so the value is the stored dx, not a reloaded one.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool xNotNegative = !ctx->Cop1Condition;
        ctx->SetS32(16, ctx->GetS32(3) + -1);
        if (!xNotNegative)
        {
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23))));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
        }
        else
        {
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23))));
        }
        // For x, f0 holds the larger coordinate and f1 the smaller. The padded bounds are pulled
        // in by the same constant, as for y.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
        ctx->SetS32(1, (int)(uint)1008926720u);
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)55050));
        ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[20]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        // Last column = converted upper x + 1, stored at sp+268. First column = converted lower x
        // − 1, stored at sp+272. The column start is reloaded at each new row because r17 is
        // advanced inside the inner loop.
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 268), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetU32(3));
        // sp+16 and sp+48 are each initialised by sub_00346970 before the sweep. sp+16 holds the
        // best record found so far (16 bytes plus the hit value at sp+32). sp+48 is the candidate
        // record that sub_0034C1A8 fills through r8.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // r31 gets the return address that a real call would carry. Each callee, like this method,
        // ends by passing r31 to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, (ulong)(uint)3231480u);
        // sp+240 is the stop word, cleared here. Its address is passed in r9 to every sub_003161E0
        // call. Once the word is nonzero, no more edge tests run, and both loops end at their next
        // check.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetU32(0));
        sub_00346970(ctx, ram);
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(16) + (ulong)ctx->GetU64(0))));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, (ulong)(uint)3231496u);
        // r22 is the hit flag. It only ever holds 0 or 1, and the method returns it.
        ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
        sub_00346970(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 264)));
        // sp+276 is cleared here and set to 1 only after a diagonal edge test reports a hit. At
        // the end it decides whether sub_003158E8 runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 276), ctx->GetU32(0));
        // r2 = 1 when the last row is below the current row. The loop's first check exits on it,
        // so an empty row range runs no iterations.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(19) ? 1 : 0));
        for (;;)
        {
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                break;
            }
            // Both the row-range flag and the stop word are checked at the top of every row.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                break;
            }
            // r17 is the current column, restarted from sp+272 for each row; r4 holds the last
            // column from sp+268.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 268)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(17) ? 1 : 0));
            bool rowsDone = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(30, ctx->GetS32(19) + 1);
            if (!rowsDone)
            {
                // r3 is the stop word, and the break above guarantees it is zero here. So this
                // test never skips, and r2 starts the column loop at zero.
                bool alreadyHit = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(3) + (ulong)ctx->GetU64(0))));
                if (!alreadyHit)
                {
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    bool repeat;
                    do
                    {
                        ctx->SetFpuBits(2, (uint)ctx->GetU32(0));
                        // Horizontal direction choice. For dx > 0 the cell is probed with code 2
                        // and its lower-x edge is tested. Otherwise, including dx == 0, the code
                        // is 8 and the higher-x edge is tested.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                        bool notPositive = !ctx->Cop1Condition;
                        // r18 = sp+80, a per-cell buffer. It is the first argument to
                        // sub_003161E0, sub_00248B20, sub_001C5470 and sub_00248BE0. Before each
                        // probe, the second point's x and y and a zero are written into it.
                        ctx->SetS32(18, ctx->GetS32(29) + 80);
                        if (!notPositive)
                        {
                            bool stop = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(20, ctx->GetS32(17) + 1);
                            if (stop)
                            {
                                goto L_5;
                            }
                            // Probe arguments: r4 = sp+80, r5 = row, r6 = column, r7 and r8 the
                            // values saved from the caller's r7/r8, r9 = address of the stop word,
                            // r10 = the direction code.
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 248)));
                            ctx->SetU64(6, (ulong)(ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 252)));
                            ctx->SetS32(9, ctx->GetS32(29) + 240);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
                            ctx->SetS32(10, 2);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(1));
                            ctx->SetU64(31, (ulong)(uint)3231628u);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetFpuBits(2));
                            // A zero return means the cell needs no edge test in this direction.
                            // The code then reloads dy and goes straight to the vertical check at
                            // L_6.
                            sub_003161E0(ctx, ram);
                            bool cellEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                            if (cellEmpty)
                            {
                                goto L_6;
                            }
                            bool hadHit = ctx->GetU64(22) != ctx->GetU64(0);
                            ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                            if (!hadHit)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                                bool clear = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(3) + (ulong)ctx->GetU64(0))));
                                if (clear)
                                {
                                    goto L_3;
                                }
                            }
                            ctx->SetS32(3, 1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(3) + (ulong)ctx->GetU64(0))));
                        L_3:
                            bool blocked = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(20, ctx->GetS32(17) + 1);
                            if (blocked)
                            {
                                goto L_5;
                            }
                            // Builds the vertical edge x = column, from (column, row) at sp+112 to
                            // (column, row+1) at sp+96, as floats converted with CvtSW. For column
                            // 3 and row 2, the edge runs from (3,2) to (3,3).
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(17));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                            ctx->SetFpuBits(1, (uint)ctx->GetU32(30));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                            ctx->SetFpuBits(2, (uint)ctx->GetU32(19));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            // sub_0034C1A8 receives: r4 = first point, r5 = sp (the dx, dy pair),
                            // r6 and r7 = the edge endpoints, r8 = candidate record sp+48, r9 = 0,
                            // and the padding in f12. The diagonal tests later pass r9 = 1
                            // instead.
                            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(0));
                            ctx->SetS32(6, ctx->GetS32(29) + 96);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(1));
                            ctx->SetS32(7, ctx->GetS32(29) + 112);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetFpuBits(2));
                            ctx->SetS32(8, ctx->GetS32(29) + 48);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(0));
                            ctx->SetU64(31, (ulong)(uint)3231760u);
                            ctx->SetU64(9, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                            sub_0034C1A8(ctx, ram);
                            // A zero return means no hit. The best record stays unchanged, and f1
                            // is loaded with the best hit value for the comparison.
                            bool noEdge = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                            if (noEdge)
                            {
                                goto L_5;
                            }
                            // The candidate replaces the best only when its hit value at sp+64 is
                            // strictly below the best one at sp+32, so ties keep the earlier edge.
                            // r22 is set to 1 on any reported hit, even one that is not closer.
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            bool notCloser = !ctx->Cop1Condition;
                            ctx->SetS32(22, 1);
                            if (notCloser)
                            {
                                goto L_5;
                            }
                            // Copies the 16 candidate bytes at sp+48..63 into sp+16..31 using
                            // paired left/right loads and stores, which handle addresses that are
                            // not 8-byte aligned. The hit value at sp+64 goes to sp+32, completing
                            // the 20-byte record.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 55));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 48));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 63));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 56));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 31));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 24));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(2));
                            // Reloads dy and jumps past L_5, which would otherwise load the same
                            // value again.
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                            goto L_6;
                        }
                        // The dx <= 0 path. It checks the stop word before probing, since this
                        // path has no earlier check of its own.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                        bool stopped = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(20, ctx->GetS32(17) + 1);
                        if (!stopped)
                        {
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 248)));
                            ctx->SetU64(6, (ulong)(ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 252)));
                            ctx->SetS32(9, ctx->GetS32(29) + 240);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
                            // Direction code 8 marks the higher-x probe. The rest of the argument
                            // setup matches the dx > 0 path.
                            ctx->SetS32(10, 8);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(1));
                            ctx->SetU64(31, (ulong)(uint)3231900u);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetFpuBits(2));
                            sub_003161E0(ctx, ram);
                            bool cellEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                            if (cellEmpty)
                            {
                                goto L_6;
                            }
                            bool hadHit = ctx->GetU64(22) != ctx->GetU64(0);
                            ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                            if (!hadHit)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                                bool clear = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(3) + (ulong)ctx->GetU64(0))));
                                if (clear)
                                {
                                    goto L_4;
                                }
                            }
                            ctx->SetS32(3, 1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(3) + (ulong)ctx->GetU64(0))));
                        L_4:
                            bool blocked = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(20, ctx->GetS32(17) + 1);
                            if (!blocked)
                            {
                                // Builds the vertical edge x = column + 1, from (column+1, row) at
                                // sp+128 to (column+1, row+1) at sp+144. For column 3 and row 2,
                                // the edge runs from (4,2) to (4,3).
                                ctx->SetFpuBits(0, (uint)ctx->GetU32(20));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                                ctx->SetFpuBits(1, (uint)ctx->GetU32(19));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                                ctx->SetFpuBits(2, (uint)ctx->GetU32(30));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetFpuBits(0));
                                ctx->SetS32(6, ctx->GetS32(29) + 128);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132), ctx->GetFpuBits(1));
                                ctx->SetS32(7, ctx->GetS32(29) + 144);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), ctx->GetFpuBits(2));
                                ctx->SetS32(8, ctx->GetS32(29) + 48);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetFpuBits(0));
                                ctx->SetU64(31, (ulong)(uint)3232032u);
                                ctx->SetU64(9, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                                sub_0034C1A8(ctx, ram);
                                bool noEdge = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                if (!noEdge)
                                {
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                    bool notCloser = !ctx->Cop1Condition;
                                    ctx->SetS32(22, 1);
                                    if (!notCloser)
                                    {
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 55));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 48));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 63));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 56));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 23));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 16));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 31));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 24));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(6));
                                    }
                                }
                            }
                        }
                    // Every path that did not just load dy reloads it here for the vertical
                    // direction test.
                    L_5:
                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                    // Vertical direction choice. For dy > 0 the probe uses code 1 and the edge y =
                    // row. Otherwise, including dy == 0, it uses code 4 and the edge y = row + 1.
                    L_6:
                        ctx->SetFpuBits(2, (uint)ctx->GetU32(0));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                        bool yNotPositive = !ctx->Cop1Condition;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                        if (!yNotPositive)
                        {
                            bool stop = ctx->GetU64(2) != ctx->GetU64(0);
                            // r4 = sp+80 is set before the stop check so that L_8 always finds the
                            // buffer pointer in r4.
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                            if (stop)
                            {
                                goto L_8;
                            }
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 248)));
                            ctx->SetU64(6, (ulong)(ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 252)));
                            ctx->SetS32(9, ctx->GetS32(29) + 240);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
                            ctx->SetS32(10, 1);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(1));
                            ctx->SetU64(31, (ulong)(uint)3232184u);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetFpuBits(2));
                            sub_003161E0(ctx, ram);
                            bool cellEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                            // r3 starts at 0 and becomes 1 when r22 was set or the probe set the
                            // stop word. It is then written to r22, the same merge as in the
                            // horizontal paths.
                            ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                            if (cellEmpty)
                            {
                                goto L_7;
                            }
                            bool hadHit = ctx->GetU64(22) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                            if (hadHit || ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, 1);
                            }
                            bool blocked = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(3) + (ulong)ctx->GetU64(0))));
                            if (blocked)
                            {
                                goto L_7;
                            }
                            // Builds the horizontal edge y = row, from (column, row) at sp+96 to
                            // (column+1, row) at sp+160. For column 3 and row 2, the edge runs
                            // from (3,2) to (4,2).
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(19));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                            ctx->SetFpuBits(1, (uint)ctx->GetU32(17));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                            ctx->SetFpuBits(2, (uint)ctx->GetU32(20));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164), ctx->GetFpuBits(0));
                            ctx->SetS32(6, ctx->GetS32(29) + 96);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(1));
                            ctx->SetS32(7, ctx->GetS32(29) + 160);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetFpuBits(2));
                            ctx->SetS32(8, ctx->GetS32(29) + 48);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(0));
                            ctx->SetU64(31, (ulong)(uint)3232304u);
                            ctx->SetU64(9, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                            sub_0034C1A8(ctx, ram);
                            bool noEdge = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                            if (noEdge)
                            {
                                goto L_7;
                            }
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            bool notCloser = !ctx->Cop1Condition;
                            ctx->SetS32(22, 1);
                            if (notCloser)
                            {
                                goto L_7;
                            }
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 55));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 48));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 63));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 56));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 16));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 31));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 24));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(5));
                            // r4 is restored to sp+80 because r4 carried the first-point pointer
                            // into sub_0034C1A8.
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                            goto L_8;
                        }
                        // The dy <= 0 path. It probes with code 4 unless the stop word is already
                        // set.
                        bool stopLower = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                        if (stopLower)
                        {
                            goto L_8;
                        }
                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 248)));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 252)));
                        ctx->SetS32(9, ctx->GetS32(29) + 240);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
                        ctx->SetS32(10, 4);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(1));
                        ctx->SetU64(31, (ulong)(uint)3232436u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetFpuBits(2));
                        sub_003161E0(ctx, ram);
                        bool lowerEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                        if (!lowerEmpty)
                        {
                            bool hadHit = ctx->GetU64(22) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                            if (hadHit || ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, 1);
                            }
                            bool blocked = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(3) + (ulong)ctx->GetU64(0))));
                            if (!blocked)
                            {
                                // Builds the horizontal edge y = row + 1, from (column+1, row+1)
                                // at sp+96 to (column, row+1) at sp+112. For column 3 and row 2,
                                // it runs from (4,3) to (3,3).
                                ctx->SetFpuBits(0, (uint)ctx->GetU32(30));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                                ctx->SetFpuBits(1, (uint)ctx->GetU32(20));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                                ctx->SetFpuBits(2, (uint)ctx->GetU32(17));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetFpuBits(0));
                                ctx->SetS32(6, ctx->GetS32(29) + 96);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(1));
                                ctx->SetS32(7, ctx->GetS32(29) + 112);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(2));
                                ctx->SetS32(8, ctx->GetS32(29) + 48);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(0));
                                ctx->SetU64(31, (ulong)(uint)3232556u);
                                ctx->SetU64(9, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                                sub_0034C1A8(ctx, ram);
                                bool noEdge = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                if (!noEdge)
                                {
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                    bool notCloser = !ctx->Cop1Condition;
                                    ctx->SetS32(22, 1);
                                    if (!notCloser)
                                    {
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 55));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 48));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 63));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 56));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 31));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 24));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(4));
                                    }
                                }
                            }
                        }
                    // Paths that skipped the edge test land here and reload r4 with sp+80.
                    L_7:
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                    // Calls sub_00248B20(sp+80, row, column, 0). After the call, the bytes at
                    // sp+80 and sp+81 are read as signed values and range-checked.
                    L_8:
                        ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(uint)3232644u);
                        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                        sub_00248B20(ctx, ram);
                        // 5308416 plus the wrapped offset 4294944416u, which is −22880 in 32-bit
                        // arithmetic, address a global word. That word is loaded into r4 as a
                        // pointer, and the words at +16 and +20 of its target are the limits for
                        // the two bytes.
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2) + (ulong)ctx->GetU64(0))));
                        // r2 ends as 0 only when 0 < byte80 < word16 − 1 and 0 < byte81 < word20 −
                        // 1; every other case sets it to 1. For example, with word16 = 10, byte80
                        // values 1 through 8 pass, while 0 and 9 fail.
                        bool columnOutside = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u)));
                        if (!columnOutside)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16)));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                            bool columnBeyond = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 81)));
                            if (!columnBeyond)
                            {
                                bool rowOutside = ctx->GetS64(3) <= 0L;
                                ctx->SetS32(2, 1);
                                if (rowOutside)
                                {
                                    goto L_9;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                bool rowInside = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + (ulong)ctx->GetU64(0))));
                                if (rowInside)
                                {
                                    goto L_9;
                                }
                            }
                        }
                        ctx->SetS32(2, 1);
                    // A nonzero r2 (bytes on or past a limit) or a nonzero sp+248 skips the
                    // diagonal block. All three paths leave r5 = 2 for sub_00248BE0.
                    L_9:
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, 2);
                        }
                        else
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 248)));
                            if (ctx->GetU64(6) != ctx->GetU64(0))
                            {
                                ctx->SetS32(5, 2);
                            }
                            else
                            {
                                ctx->SetS32(16, ctx->GetS32(29) + 176);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294944416u)));
                                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)(uint)3232756u);
                                ctx->SetU64(6, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                                sub_001C5470(ctx, ram);
                                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)(uint)3232768u);
                                // sub_001E2B78 is asked with 16 first. If it returns nonzero, the
                                // diagonal from (column, row+1) to (column+1, row) is tested. Only
                                // when it returns zero is 32 tried, for the other diagonal, so at
                                // most one diagonal is tested per cell.
                                ctx->SetS32(5, 16);
                                sub_001E2B78(ctx, ram);
                                bool firstFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                                if (!firstFlagClear)
                                {
                                    ctx->SetFpuBits(3, (uint)ctx->GetU32(17));
                                    ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                                    ctx->SetFpuBits(0, (uint)ctx->GetU32(30));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                                    ctx->SetFpuBits(1, (uint)ctx->GetU32(20));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                                    ctx->SetFpuBits(2, (uint)ctx->GetU32(19));
                                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 96);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(1));
                                    ctx->SetS32(7, ctx->GetS32(29) + 112);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetFpuBits(2));
                                    ctx->SetS32(8, ctx->GetS32(29) + 48);
                                    ctx->SetU64(31, (ulong)(uint)3232868u);
                                    // Diagonal edge tests pass r9 = 1, where the axis edge tests
                                    // pass r9 = 0.
                                    ctx->SetS32(9, 1);
                                    sub_0034C1A8(ctx, ram);
                                    bool noEdge = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                    if (noEdge)
                                    {
                                        goto L_10;
                                    }
                                    // A reported diagonal hit sets r22 and also stores 1 at
                                    // sp+276. That store is what later makes sub_003158E8 run.
                                    ctx->SetS32(22, 1);
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                    bool notCloser = !ctx->Cop1Condition;
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 276), ctx->GetU32(22));
                                    if (notCloser)
                                    {
                                        goto L_10;
                                    }
                                    // The same 20-byte copy as for axis edges replaces the best
                                    // record when the diagonal hit value is strictly smaller.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 55));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 48));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 63));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 56));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 31));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 24));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(4));
                                    ctx->SetS32(4, ctx->GetS32(29) + 176);
                                    goto L_11;
                                }
                                // Reached when the call with 16 returned zero; the same object at
                                // sp+176 is queried again with 32.
                                ctx->SetS32(4, ctx->GetS32(29) + 176);
                                ctx->SetU64(31, (ulong)(uint)3232960u);
                                ctx->SetS32(5, 32);
                                sub_001E2B78(ctx, ram);
                                bool secondFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                                if (!secondFlagClear)
                                {
                                    // Builds the diagonal from (column, row) at sp+96 to
                                    // (column+1, row+1) at sp+112. For column 3 and row 2, that is
                                    // (3,2) to (4,3).
                                    ctx->SetFpuBits(3, (uint)ctx->GetU32(17));
                                    ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                                    ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                                    ctx->SetFpuBits(0, (uint)ctx->GetU32(19));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, (uint)ctx->GetU32(20));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                                    ctx->SetFpuBits(2, (uint)ctx->GetU32(30));
                                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 96);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(1));
                                    ctx->SetS32(7, ctx->GetS32(29) + 112);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetFpuBits(2));
                                    ctx->SetS32(8, ctx->GetS32(29) + 48);
                                    ctx->SetU64(31, (ulong)(uint)3233060u);
                                    ctx->SetS32(9, 1);
                                    sub_0034C1A8(ctx, ram);
                                    bool noEdge = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                    if (!noEdge)
                                    {
                                        ctx->SetS32(22, 1);
                                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                        bool notCloser = !ctx->Cop1Condition;
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 276), ctx->GetU32(22));
                                        if (!notCloser)
                                        {
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 55));
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 48));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 63));
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 56));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23));
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 31));
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 24));
                                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(3));
                                        }
                                    }
                                }
                            // All diagonal paths meet here with r4 = sp+176 and call sub_001E2B20
                            // with 2. This happens whether or not any diagonal was tested.
                            L_10:
                                ctx->SetS32(4, ctx->GetS32(29) + 176);
                            L_11:
                                ctx->SetU64(31, (ulong)(uint)3233144u);
                                ctx->SetS32(5, 2);
                                sub_001E2B20(ctx, ram);
                                ctx->SetS32(5, 2);
                            }
                        }
                        // Every cell, whichever branches it took, ends with sub_00248BE0(sp+80)
                        // paired with the sub_00248B20 call at L_8, with r5 = 2.
                        ctx->SetU64(31, (ulong)(uint)3233156u);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                        sub_00248BE0(ctx, ram);
                        // Advances to the next column. The loop ends when the column passes sp+268
                        // or the stop word is nonzero; f0 is reloaded with dx for the next pass.
                        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(20) + (ulong)ctx->GetU64(0))));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 268)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(17) ? 1 : 0));
                        bool columnsDone = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
                        if (columnsDone)
                        {
                            break;
                        }
                        repeat = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    } while (repeat);
                }
            }
            // Advances to the next row. r2 is recomputed for the check at the top of the outer
            // loop.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 264)));
            ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(30) + (ulong)ctx->GetU64(0))));
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(19) ? 1 : 0));
        }
        // After the sweep, a zero r22 goes straight to L_13 and returns 0, with no write to the
        // output pointer.
        bool noHit = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        if (!noHit)
        {
            // The stop word and sp+260 choose the response. A stop with sp+260 zero copies the
            // first point; a stop with sp+260 nonzero may call sub_00315E88; no stop leads to the
            // move or slide below.
            bool notStopped = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 260)));
            if (!notStopped)
            {
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
                }
                else
                {
                    // sp+260 is used as a pointer. Its floats at +32 and +36 are each compared
                    // against the constant in f1. If either one is not below it, the method
                    // returns r22 without writing anything.
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
                    ctx->SetS32(1, (int)1115684864u);
                    ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(22) + (ulong)ctx->GetU64(0))));
                        goto L_14;
                    }
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    bool notBelow = !ctx->Cop1Condition;
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    if (notBelow)
                    {
                        goto L_13;
                    }
                    // When both floats are below the constant, sub_00315E88 is called with: r4 =
                    // 4, r5 = the sp+260 pointer, r6 = a global address built from 5308416 +
                    // 15360, r7 = sp+80 holding (dx, dy, 0), r8 = the output pointer, and f12 =
                    // padding.
                    ctx->SetS32(6, 5308416);
                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                    ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2) + (ulong)ctx->GetU64(0))));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
                    ctx->SetS32(6, ctx->GetS32(6) + 15360);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(1));
                    ctx->SetS32(4, 4);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetU32(0));
                    ctx->SetU64(31, (ulong)(uint)3233340u);
                    ctx->SetS32(7, ctx->GetS32(29) + 80);
                    sub_00315E88(ctx, ram);
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(22) + (ulong)ctx->GetU64(0))));
                    goto L_14;
                }
                // Copies the first point, x and y as one unaligned eight-byte load and store, to
                // the output pointer held in r3. The method then returns r22.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(23) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(23)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3)));
                goto L_13;
            }
            // With no stop, a nonzero sp+244 selects the slide response; zero selects the plain
            // move to the hit.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 244)));
            bool noSlide = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            if (!noSlide)
            {
                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                ctx->F[5] = Ps2Float.Neg(ctx->F[5]);
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
                ctx->SetFpuBits(7, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                ctx->SetS32(1, (int)1065353216u);
                ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
                ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->SetS32(1, (int)1065418752u);
                ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)18350));
                ctx->SetFpuBits(9, (uint)ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
                ctx->SetFpuBits(6, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                ctx->SetFpuBits(7, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetFpuBits(5));
                // Worked case: dx = 2, dy = 0, n = (−1, 0) gives s = 2. The x offset is −1·2·k·f9
                // and the y offset is 0, so only x of the second point changes.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(0));
                ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(7));
                // Copies the slid point from sp+96 (x) and sp+100 (y) to the output pointer as
                // eight bytes. The offset stored at sp+80 and sp+84 is not part of that copy.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 103));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 96));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(4) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(4)));
                // sub_003158E8 runs only when a diagonal hit set sp+276. It receives the output
                // pointer in r4 and the padding in f12, and r22 is returned either way.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 276)));
                bool noNotify = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
                if (noNotify)
                {
                    goto L_13;
                }
                ctx->SetU64(31, (ulong)(uint)3233544u);
                ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                sub_003158E8(ctx, ram);
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(22) + (ulong)ctx->GetU64(0))));
                goto L_14;
            }
            // Move: t = best hit value at sp+32, and the output is first point + (dx, dy)·t. For
            // example, first point (1, 1), d = (4, 2) and t = 0.5 give (3, 2).
            ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23))));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(3));
            // Writes that point from sp+80 (x) and sp+84 (y) to the output pointer as one
            // eight-byte copy.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 87));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 80));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5)));
            // As on the slide path, a diagonal hit makes sub_003158E8 run with the output pointer
            // and the padding.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 276)));
            bool skipNotify = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
            if (!skipNotify)
            {
                ctx->SetU64(31, (ulong)(uint)3233644u);
                ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
                sub_003158E8(ctx, ram);
            }
        }
    // The common exit for paths that still need the result: r2 takes the hit flag, 0 or 1.
    L_13:
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(22) + (ulong)ctx->GetU64(0))));
    // Restores every saved register from the same offsets used on entry, then f20, then closes the
    // frame. It returns through the dispatcher with the restored r31.
    L_14:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 432)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 416)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 400)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 384)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 368)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 448)));
        ctx->SetS32(29, ctx->GetS32(29) + 464);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
