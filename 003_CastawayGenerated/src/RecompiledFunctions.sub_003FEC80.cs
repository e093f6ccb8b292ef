using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Per-frame update for one owner's effect list. r4 points at the owner record (kept in r7),
    /// and f12 holds the elapsed step (kept in f26). r23 is the descriptor read from owner+136.
    /// Expired nodes go back to the shared pool. Live nodes are stepped in slices and, when owner
    /// flag 0x4 is set, written as 48-byte records starting at the address read from 0x00492140.
    /// </summary>
    public static unsafe void sub_003FEC80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry, the body must not run. Returning
        // here also skips the prologue, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x003FEC80, ctx, ram))
            return;

            // Opens a 336-byte frame. Bytes 112..328 hold the saved callee registers. Lower slots
            // are scratch: 0..8 hold the scaled vector, 16 the angle quad, 32 Q, 48 the angle slot
            // pointer, 52 the rate-add flag, 56 the descriptor+64 pointer, and 64/80/96 the spills
            // around calls.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -336)); /* addiu r29, r29, -336 */
            ctx->SetS32(5, (int)(5767168u)); /* lui r5, 0x58 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21)); /* sq r21, 176(r29) */
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); /* daddu r7, r4, r0 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(26)); /* swc1 $f26, 320(r29) */
            ctx->SetS32(2, (int)(4784128u)); /* lui r2, 0x49 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16)); /* sq r16, 256(r29) */
            // This must stay after the store of the caller's f26 above, which the epilogue
            // reloads.
            ctx->SetFpuBits(26, ctx->GetFpuBits(12)); /* mov.s $f26, $f12 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17)); /* sq r17, 240(r29) */
            // r9 counts trailing copies. At the end it is added to the list count.
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0)); /* daddu r9, r0, r0 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18)); /* sq r18, 224(r29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19)); /* sq r19, 208(r29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20)); /* sq r20, 192(r29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22)); /* sq r22, 160(r29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30)); /* sq r30, 128(r29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31)); /* sd r31, 112(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328u, ctx->GetFpuBits(27)); /* swc1 $f27, 328(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetFpuBits(25)); /* swc1 $f25, 312(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetFpuBits(24)); /* swc1 $f24, 304(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetFpuBits(23)); /* swc1 $f23, 296(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(22)); /* swc1 $f22, 288(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetFpuBits(21)); /* swc1 $f21, 280(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetFpuBits(20)); /* swc1 $f20, 272(r29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23)); /* sq r23, 144(r29) */
            // r3 is the one-time flag at 0x0057B620. While it is zero, the default quad at
            // 0x0057B610 is filled once.
            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xffffb620u))); /* lw r3, -18912(r5) */
            ctx->SetS32(23, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000088u))); /* lw r23, 136(r7) */
            ctx->SetFpuBits(5, ctx->GetU32(0)); /* mtc1 $r0, $f5 */
            // The condition is taken before the load of r21 that follows, which runs on both
            // paths.
            var branchCond68 = !(ctx->GetU64(3) == ctx->GetU64(0)); /* bne r3, r0 */
            // r21 is the record output pointer. It advances only in the register and is not stored
            // back.
            ctx->SetS32(21, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00002140u))); /* lw r21, 8512(r2) */
            if (!branchCond68) /* bne r3, r0 */
            {
                ctx->SetS32(4, (int)(5767168u)); /* lui r4, 0x58 */
                // 0x3F800000 is 1.0f. The quad written is (0, 0, 1.0, 1.0).
                ctx->SetS32(1, (int)(1065353216u)); /* lui $r1, 0x3f80 */
                ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                ctx->SetS32(2, (int)(uint)(ctx->GetS32(4) + -18928)); /* addiu r2, r4, -18928 */
                ctx->SetS32(3, 1); /* addiu r3, r0, 1 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0000000cu, ctx->GetFpuBits(0)); /* swc1 $f0, 12(r2) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xffffb620u, ctx->GetU32(3)); /* sw r3, -18912(r5) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffb610u, ctx->GetFpuBits(5)); /* swc1 $f5, -18928(r4) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004u, ctx->GetFpuBits(5)); /* swc1 $f5, 4(r2) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetFpuBits(0)); /* swc1 $f0, 8(r2) */
            }
            // Slot 52 becomes 1 only when the step is positive and the three floats at
            // descriptor+64..72 do not sum to zero. Example: (1, -1, 0) sums to 0 and leaves the
            // flag clear.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[26]); /* c.lt.s $f5, $f26 */
            var branchCond92 = !ctx->Cop1Condition; /* bc1fl */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000034u, ctx->GetU32(0)); /* sw r0, 52(r29) */
            if (!branchCond92) /* bc1fl */
            {
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000040u)); /* lwc1 $f0, 64(r23) */
                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000044u)); /* lwc1 $f1, 68(r23) */
                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000048u)); /* lwc1 $f2, 72(r23) */
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); /* add.s $f0, $f0, $f1 */
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); /* add.s $f0, $f0, $f2 */
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[5]); /* c.eq.s $f0, $f5 */
                if (!ctx->Cop1Condition) /* bc1t */
                {
                    ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000034u, ctx->GetU32(2)); /* sw r2, 52(r29) */
                }
            }
            // The cursor at header+144 is reset to the head at 136, so every frame walks the whole
            // list.
            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000054u))); /* lw r2, 84(r7) */
            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000088u))); /* lw r3, 136(r2) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000090u, ctx->GetU32(3)); /* sw r3, 144(r2) */
            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000054u))); /* lw r4, 84(r7) */
            ctx->SetS32(16, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000090u))); /* lw r16, 144(r4) */
            // An empty list skips the walk, but the count word at the end is still written.
            var branchCond136 = ctx->GetU64(16) == ctx->GetU64(0); /* beq r16, r0 */
            ctx->SetS32(3, (int)(ctx->GetS32(23) + 64)); /* addiu r3, r23, 64 */
            if (!branchCond136) /* beq r16, r0 */
            {
                // f27 holds pi (0x40490FDB) for the whole walk, for the angle fold.
                ctx->SetS32(1, (int)(1078525952u)); /* lui $r1, 0x4049 */
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xfdbu)); /* ori $r1, $r1, 0x0fdb */
                ctx->SetFpuBits(27, ctx->GetU32(1)); /* mtc1 $r1, $f27 */
                // Slot 56 keeps descriptor+64 because r3 is reused before the rate add reads it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000038u, ctx->GetU32(3)); /* sw r3, 56(r29) */
                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000054u))); /* lw r4, 84(r7) */
                while (true)
                {
                    // The cursor at 144 moves to the next node before the current one is touched,
                    // so unlinking and pooling the current node below cannot break the walk. The
                    // next pass reads the cursor again rather than following the freed node's
                    // links.
                    ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000090u))); /* lw r2, 144(r4) */
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u))); /* lw r3, 0(r2) */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000090u, ctx->GetU32(3)); /* sw r3, 144(r4) */
                    // Field 44 accumulates time, and field 28 is the limit it is tested against.
                    // The full step is added before the test. Example: 0.95 + 0.1 = 1.05 against a
                    // limit of 1.0 expires the node this frame, so it is not drawn.
                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000002cu)); /* lwc1 $f0, 44(r16) */
                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000001cu)); /* lwc1 $f1, 28(r16) */
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[26]); /* add.s $f0, $f0, $f26 */
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]); /* c.le.s $f1, $f0 */
                    var branchCond164 = !ctx->Cop1Condition; /* bc1f */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000002cu, ctx->GetFpuBits(0)); /* swc1 $f0, 44(r16) */
                    // Expired node: it is unlinked from the owner's doubly linked list. Next is at
                    // 0 and prev at 4; the list head is at 136, the tail at 140 and the count at
                    // 132.
                    if (!branchCond164) /* bc1f */
                    {
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000054u))); /* lw r4, 84(r7) */
                        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000088u))); /* lw r2, 136(r4) */
                        // If the node is the head, the head moves to its next, and the tail is
                        // cleared when that leaves the list empty. Otherwise, a node that is the
                        // tail hands the tail to its prev.
                        if (!(ctx->GetU64(16) == ctx->GetU64(2))) /* bne r16, r2 */
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000008cu))); /* lw r2, 140(r4) */
                            if (ctx->GetU64(16) == ctx->GetU64(2)) /* bne r16, r2 */
                            {
                                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))); /* lw r2, 4(r16) */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000008cu, ctx->GetU32(2)); /* sw r2, 140(r4) */
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u))); /* lw r2, 0(r16) */
                            // The emptiness test uses the new head value and is taken before the
                            // store, which runs on both paths.
                            var branchCond172 = !(ctx->GetU64(2) == ctx->GetU64(0)); /* bne r2, r0 */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000088u, ctx->GetU32(2)); /* sw r2, 136(r4) */
                            if (!branchCond172) /* bne r2, r0 */
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000008cu, ctx->GetU32(0)); /* sw r0, 140(r4) */
                            }
                        }
                        // Each neighbour link is patched only where that neighbour exists. A null
                        // next or prev is skipped.
                        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))); /* lw r3, 4(r16) */
                        if (ctx->GetU64(3) == ctx->GetU64(0)) /* beq r3, r0 */
                        {
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); /* lw r3, 0(r16) */
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); /* lw r2, 0(r16) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); /* sw r2, 0(r3) */
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); /* lw r3, 0(r16) */
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0)) /* beq r3, r0 */
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000084u))); /* lw r2, 132(r4) */
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u))); /* lw r2, 4(r16) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetU32(2)); /* sw r2, 4(r3) */
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000084u))); /* lw r2, 132(r4) */
                        }
                        // The node's 16-byte header at node-16 is returned to the pool record at
                        // 0x00582070. In that pool's chain the header's next is at 0 and its prev
                        // at 4, and pool+16 holds the chain's first entry.
                        ctx->SetS32(6, (int)(5767168u)); /* lui r6, 0x58 */
                        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00002070u))); /* lw r3, 8304(r6) */
                        ctx->SetS32(5, (int)(ctx->GetS32(16) + -16)); /* addiu r5, r16, -16 */
                        // The owner count drops by one, and both list links of the node are zeroed
                        // so it no longer points into the list.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); /* addiu r2, r2, -1 */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000084u, ctx->GetU32(2)); /* sw r2, 132(r4) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000u, ctx->GetU32(0)); /* sw r0, 0(r16) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(0)); /* sw r0, 4(r16) */
                        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000010u))); /* lw r2, 16(r3) */
                        // If the header is the pool's first entry, that entry moves on to the
                        // header's next before the header is unlinked.
                        var branchCond319 = !(ctx->GetU64(5) == ctx->GetU64(2)); /* bne r5, r2 */
                        if (branchCond319) /* bne r5, r2 */
                        {
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u))); /* lw r3, 4(r5) */
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xfffffff0u))); /* lw r2, -16(r16) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000010u, ctx->GetU32(2)); /* sw r2, 16(r3) */
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u))); /* lw r3, 4(r5) */
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0)) /* beq r3, r0 */
                        {
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xfffffff0u))); /* lw r3, -16(r16) */
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xfffffff0u))); /* lw r2, -16(r16) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); /* sw r2, 0(r3) */
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xfffffff0u))); /* lw r3, -16(r16) */
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0)) /* beq r3, r0 */
                        {
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00002070u))); /* lw r3, 8304(r6) */
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u))); /* lw r2, 4(r5) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetU32(2)); /* sw r2, 4(r3) */
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00002070u))); /* lw r3, 8304(r6) */
                        }
                        // The header's prev is cleared and its next takes the old free head at
                        // pool+12, read before pool+12 is overwritten. The pool's count at 8 then
                        // drops by one.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000004u, ctx->GetU32(0)); /* sw r0, 4(r5) */
                        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000000cu))); /* lw r2, 12(r3) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xfffffff0u, ctx->GetU32(2)); /* sw r2, -16(r16) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0000000cu, ctx->GetU32(5)); /* sw r5, 12(r3) */
                        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u))); /* lw r2, 8(r3) */
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); /* addiu r2, r2, -1 */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetU32(2)); /* sw r2, 8(r3) */
                    }
                    else
                    {
                        // Live node: motion is integrated in slices of f22 (bit pattern
                        // 0x3D88850A). A whole step not above 0x3D89374C becomes a single slice of
                        // its own length. f24 (0x3A1D4952) is the leftover below which no further
                        // slice runs. Example: a step of 2.5 slice lengths gives two full slices
                        // and one half slice, provided the half is above f24.
                        ctx->SetS32(1, (int)(1032388608u)); /* lui $r1, 0x3d89 */
                        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0x374cu)); /* ori $r1, $r1, 0x374c */
                        ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                        ctx->SetFpuBits(20, ctx->GetFpuBits(26)); /* mov.s $f20, $f26 */
                        ctx->SetS32(4, (int)(ctx->GetS32(21) + 16)); /* addiu r4, r21, 16 */
                        ctx->SetS32(5, (int)(ctx->GetS32(21) + 32)); /* addiu r5, r21, 32 */
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]); /* c.le.s $f20, $f0 */
                        ctx->SetS32(1, (int)(1032323072u)); /* lui $r1, 0x3d88 */
                        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0x850au)); /* ori $r1, $r1, 0x850a */
                        ctx->SetFpuBits(22, ctx->GetU32(1)); /* mtc1 $r1, $f22 */
                        var branchCond486 = !ctx->Cop1Condition; /* bc1fl */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetU32(4)); /* sw r4, 48(r29) */
                        if (!branchCond486) /* bc1fl */
                        {
                            ctx->SetFpuBits(22, ctx->GetFpuBits(20)); /* mov.s $f22, $f20 */
                        }
                        ctx->SetS32(1, (int)(1032323072u)); /* lui $r1, 0x3d88 */
                        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0x850au)); /* ori $r1, $r1, 0x850a */
                        ctx->SetFpuBits(25, ctx->GetU32(1)); /* mtc1 $r1, $f25 */
                        ctx->SetFpuBits(21, ctx->GetFpuBits(22)); /* mov.s $f21, $f22 */
                        ctx->SetS32(1, (int)(974979072u)); /* lui $r1, 0x3a1d */
                        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0x4952u)); /* ori $r1, $r1, 0x4952 */
                        ctx->SetFpuBits(24, ctx->GetU32(1)); /* mtc1 $r1, $f24 */
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); /* daddu r17, r0, r0 */
                        ctx->SetFpuBits(23, ctx->GetU32(0)); /* mtc1 $r0, $f23 */
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); /* daddu r18, r0, r0 */
                        ctx->SetS32(30, (int)(ctx->GetS32(16) + 16)); /* addiu r30, r16, 16 */
                        ctx->SetS32(22, (int)(ctx->GetS32(7) + 64)); /* addiu r22, r7, 64 */
                        ctx->SetS32(20, (int)(ctx->GetS32(29) + 32)); /* addiu r20, r29, 32 */
                        ctx->SetS32(19, (int)(ctx->GetS32(23) + 192)); /* addiu r19, r23, 192 */
                        // Slice loop. r17 becomes 1 once the last slice is chosen, and r18 becomes
                        // 1 once any slice has run. The body always runs at least once, so stack
                        // slot 32 is always written before the sprite code reads it.
                        do
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[25], ctx->F[20]); /* c.le.s $f25, $f20 */
                            if (ctx->Cop1Condition) /* bc1f */
                            {
                                ctx->SetFpuBits(21, ctx->GetFpuBits(22)); /* mov.s $f21, $f22 */
                            }
                            else
                            {
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[24], ctx->F[20]); /* c.lt.s $f24, $f20 */
                                var branchCond549 = !ctx->Cop1Condition; /* bc1fl */
                                ctx->SetS32(17, (int)(1)); /* addiu r17, r0, 1 */
                                if (!branchCond549) /* bc1fl */
                                {
                                    ctx->SetFpuBits(21, ctx->GetFpuBits(20)); /* mov.s $f21, $f20 */
                                }
                                else
                                {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[23]); /* c.lt.s $f20, $f23 */
                                    if (ctx->Cop1Condition) /* bc1f */
                                    {
                                        ctx->F[21] = Ps2Float.Add(ctx->F[22], ctx->F[20]); /* add.s $f21, $f22, $f20 */
                                    }
                                    else
                                    {
                                        // A leftover that is not negative and not above f24 adds
                                        // no slice once at least one slice has run. The continue
                                        // jumps straight to the loop test, which now sees r17 = 1
                                        // and exits. If no slice has run yet, one slice of length
                                        // f21 still runs.
                                        var branchCond560 = !(ctx->GetU64(18) == ctx->GetU64(0)); /* bne r18, r0 */
                                        ctx->SetS32(17, (int)(1)); /* addiu r17, r0, 1 */
                                        if (branchCond560) /* bne r18, r0 */
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }
                            // r5, r7 and r9 are spilled to 64, 80 and 96 because the calls below
                            // may change them. r7 is the owner pointer and r9 is the trailing-copy
                            // count, and both are needed after the loop.
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(5)); /* sq r5, 64(r29) */
                            ctx->SetS32(18, (int)(1)); /* addiu r18, r0, 1 */
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(7)); /* sq r7, 80(r29) */
                            // The remainder always drops by f22, even when a shorter final slice
                            // was used. By then r17 is already 1, so the loop does not read the
                            // result again.
                            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[22]); /* sub.s $f20, $f20, $f22 */
                            // r31 is given the return address the call site would produce before
                            // the call runs.
                            ctx->SetU64(31, 4190048ul); /* jal 0x4894f0 */
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(9)); /* sq r9, 96(r29) */
                            sub_004894F0(ctx, ram);
                            // The chosen slice length goes into vf2.x for the vector step.
                            ctx->SetS32(3, (int)(ctx->GetFpuBits(21))); /* mfc1 r3, $f21 */
                            ctx->VF[2] = Vector128.AsSingle(ctx->GetVec(3)); /* qmtc2 r3, $vf2 */
                            ctx->VF[1] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(19))); /* lqc2 $vf1, 0(r19) */
                            ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(30))); /* lqc2 $vf4, 0(r30) */
                            ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(30) + 16u)); /* lqc2 $vf5, 16(r30) */
                            ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(30) + 32u)); /* lqc2 $vf6, 32(r30) */
                            ctx->VF[7] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(30) + 48u)); /* lqc2 $vf7, 48(r30) */
                            ctx->VF[8] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(22))); /* lqc2 $vf8, 0(r22) */
                            // Step order: the rate in vf5 grows by rate*slice*vf1.x first. The
                            // position in vf4 then advances by the updated rate times the slice.
                            // Only after that is the owner vector (vf8) times slice*vf1.w added to
                            // the rate. Example: with vf1.x = 0, vf1.w = 0, a rate of 10 and a
                            // slice of 0.05, the position moves 0.5 and the rate stays 10. Only x,
                            // y and z are written (mask 14), so each w lane keeps its stored
                            // value.
                            Ps2Vu0.Vdiv(ctx, 5, 3, 4, 3); /* vdiv Q, $vf5, $vf4 */
                            Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(2), 0u)), 14u); /* vmulx.xyz $vf9, $vf5, $vf2x */
                            Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecMul(ctx->ReadVf(8), Ps2Vu0.BroadcastBc(ctx->ReadVf(2), 0u)), 14u); /* vmulx.xyz $vf8, $vf8, $vf2x */
                            // The old position and the old node+48 quad shift into node+48 and
                            // node+64. The two history quads therefore lag one and two slices
                            // behind, and the trailing copies take their positions from them.
                            Ps2Vu0.SetVf(ctx, 7, Ps2Float.VecAdd(ctx->ReadVf(0), ctx->ReadVf(6)), 14u); /* vadd.xyz $vf7, $vf0, $vf6 */
                            Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecMul(ctx->ReadVf(9), Ps2Vu0.BroadcastBc(ctx->ReadVf(1), 0u)), 14u); /* vmulx.xyz $vf9, $vf9, $vf1x */
                            Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecMul(ctx->ReadVf(8), Ps2Vu0.BroadcastBc(ctx->ReadVf(1), 3u)), 14u); /* vmulw.xyz $vf8, $vf8, $vf1w */
                            Ps2Vu0.SetVf(ctx, 6, Ps2Float.VecAdd(ctx->ReadVf(0), ctx->ReadVf(4)), 14u); /* vadd.xyz $vf6, $vf0, $vf4 */
                            // Q lands in the x lane of stack slot 32. Only the last slice's value
                            // reaches the sprite record.
                            Ps2Vu0.SetVf(ctx, 11, Ps2Float.VecAdd(ctx->ReadVf(0), Vector128.Create(ctx->Vu0Q)), 8u); /* vaddq.x $vf11, $vf0, Q */
                            Ps2Vu0.SetVf(ctx, 5, Ps2Float.VecAdd(ctx->ReadVf(5), ctx->ReadVf(9)), 14u); /* vadd.xyz $vf5, $vf5, $vf9 */
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(30) + 0x00000020u, Vector128.AsUInt32(ctx->ReadVf(6))); /* sqc2 $vf6, 32(r30) */
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(30) + 0x00000030u, Vector128.AsUInt32(ctx->ReadVf(7))); /* sqc2 $vf7, 48(r30) */
                            Ps2Vu0.SetVf(ctx, 10, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(2), 0u)), 14u); /* vmulx.xyz $vf10, $vf5, $vf2x */
                            Ps2Vu0.SetVf(ctx, 5, Ps2Float.VecAdd(ctx->ReadVf(5), ctx->ReadVf(8)), 14u); /* vadd.xyz $vf5, $vf5, $vf8 */
                            Ps2Vu0.SetVf(ctx, 4, Ps2Float.VecAdd(ctx->ReadVf(4), ctx->ReadVf(10)), 14u); /* vadd.xyz $vf4, $vf4, $vf10 */
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(20) + 0x00000000u, Vector128.AsUInt32(ctx->ReadVf(11))); /* sqc2 $vf11, 0(r20) */
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(30) + 0x00000010u, Vector128.AsUInt32(ctx->ReadVf(5))); /* sqc2 $vf5, 16(r30) */
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(30) + 0x00000000u, Vector128.AsUInt32(ctx->ReadVf(4))); /* sqc2 $vf4, 0(r30) */
                            ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u)); /* lq r5, 64(r29) */
                            ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u)); /* lq r7, 80(r29) */
                            // A nonzero r2 left by sub_004894F0 selects the extra call to
                            // sub_00489540. r5, r7 and r9 are reloaded after it, as they were
                            // after the first call.
                            var branchCond643 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0 */
                            ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u)); /* lq r9, 96(r29) */
                            if (!branchCond643) /* beq r2, r0 */
                            {
                                ctx->SetU64(31, 4190188ul); /* jal 0x489540 */
                                sub_00489540(ctx, ram);
                                ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u)); /* lq r9, 96(r29) */
                                ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u)); /* lq r7, 80(r29) */
                                ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u)); /* lq r5, 64(r29) */
                            }
                        } while (ctx->GetU64(17) == ctx->GetU64(0)); /* beq r17, r0 */
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000034u))); /* lw r4, 52(r29) */
                        var branchCond664 = ctx->GetU64(4) == ctx->GetU64(0); /* beq r4, r0 */
                        if (branchCond664) /* beq r4, r0 */
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000050u))); /* lw r2, 80(r7) */
                        }
                        else
                        {
                            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000084u)); /* lwc1 $f1, 132(r7) */
                            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x0000004cu)); /* lwc1 $f0, 76(r23) */
                            // The rate add runs only when descriptor+76 is not above owner+132.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]); /* c.le.s $f0, $f1 */
                            var branchCond675 = !ctx->Cop1Condition; /* bc1fl */
                            ctx->SetS32(2, (int)(4849664u)); /* lui r2, 0x4a */
                            if (!branchCond675) /* bc1fl */
                            {
                                ctx->SetS32(4, (int)(5242880u)); /* lui r4, 0x50 */
                                // The shared counter at 0x0049FE18 advances by one each time this
                                // branch runs. Masking with (word at 0x004FF984) - 1 keeps the
                                // index inside the table at 0x0057B300 only when that word is a
                                // power of two.
                                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffe18u))); /* lw r3, -488(r2) */
                                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xfffff984u))); /* lw r2, -1660(r4) */
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); /* addiu r2, r2, -1 */
                                ctx->SetU64(3, (ulong)((long)(ctx->GetU64(3) & ctx->GetU64(2)))); /* and r3, r3, r2 */
                                ctx->SetS32(2, (int)(5767168u)); /* lui r2, 0x58 */
                                ctx->SetS32(4, (int)(uint)((ctx->GetU32(3) << 2))); /* sll r4, r3, 2 */
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -19712)); /* addiu r2, r2, -19712 */
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1)); /* addiu r3, r3, 1 */
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2))); /* addu r4, r4, r2 */
                                ctx->SetS32(2, (int)(4849664u)); /* lui r2, 0x4a */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xfffffe18u, ctx->GetU32(3)); /* sw r3, -488(r2) */
                                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u))); /* lw r2, 0(r4) */
                                ctx->SetS32(2, (int)((ctx->GetU32(2) << 9))); /* sll r2, r2, 9 */
                                ctx->SetS32(2, (int)((ctx->GetU32(2) >> 9))); /* srl r2, r2, 9 */
                                ctx->SetS32(8, (int)(1065353216u)); /* lui r8, 0x3f80 */
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8)); /* or r2, r2, r8 */
                                ctx->SetFpuBits(0, ctx->GetU32(2)); /* mtc1 $r2, $f0 */
                                ctx->SetFpuBits(4, ctx->GetU32(8)); /* mtc1 $r8, $f4 */
                                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]); /* sub.s $f0, $f0, $f4 */
                                ctx->SetS32(3, (int)(5767168u)); /* lui r3, 0x58 */
                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000040u)); /* lwc1 $f0, 64(r23) */
                                // Each component of the vector pointed to by 0x00582078 is
                                // multiplied by the matching descriptor float at 64..72, and the
                                // product is added to the node rate at node+32..40. This happens
                                // once per frame, after all slices. Example: (0, -2, 0) times (1,
                                // 1, 1) adds -2 to y.
                                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00002078u))); /* lw r2, 8312(r3) */
                                ctx->SetS32(4, (int)(ctx->GetS32(16) + 32)); /* addiu r4, r16, 32 */
                                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000038u))); /* lw r3, 56(r29) */
                                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u))); /* lwc1 $f2, 0(r2) */
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]); /* mul.s $f2, $f2, $f0 */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetFpuBits(2)); /* swc1 $f2, 0(r29) */
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u)); /* lwc1 $f1, 4(r3) */
                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u)); /* lwc1 $f0, 4(r2) */
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); /* mul.s $f0, $f0, $f1 */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetFpuBits(0)); /* swc1 $f0, 4(r29) */
                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u)); /* lwc1 $f0, 8(r3) */
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u)); /* lwc1 $f1, 8(r2) */
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); /* mul.s $f1, $f1, $f0 */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008u, ctx->GetFpuBits(1)); /* swc1 $f1, 8(r29) */
                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000020u)); /* lwc1 $f0, 32(r16) */
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); /* add.s $f0, $f0, $f2 */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000020u, ctx->GetFpuBits(0)); /* swc1 $f0, 32(r16) */
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u)); /* lwc1 $f1, 4(r29) */
                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u)); /* lwc1 $f0, 4(r4) */
                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u)); /* lwc1 $f2, 8(r4) */
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); /* add.s $f0, $f0, $f1 */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000004u, ctx->GetFpuBits(0)); /* swc1 $f0, 4(r4) */
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u)); /* lwc1 $f1, 8(r29) */
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]); /* add.s $f2, $f2, $f1 */
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000008u, ctx->GetFpuBits(2)); /* swc1 $f2, 8(r4) */
                            }
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000050u))); /* lw r2, 80(r7) */
                        }
                        // Records are written only when owner flag 0x4 is set and the word at
                        // owner+180 is zero.
                        ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x4u)); /* andi r2, r2, 0x4 */
                        var branchCond799 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0 */
                        if (!branchCond799) /* beq r2, r0 */
                        {
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x000000b4u))); /* lw r2, 180(r7) */
                            var branchCond802 = ctx->GetU64(2) == ctx->GetU64(0); /* bne r2, r0 */
                            if (branchCond802) /* bne r2, r0 */
                            {
                                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 0x00000010u)); /* lq r3, 16(r16) */
                                // Slot 32 is always set by the slice loop, which runs at least
                                // once.
                                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)); /* lwc1 $f5, 32(r29) */
                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(21) + 0x00000000u, ctx->GetVec(3)); /* sq r3, 0(r21) */
                                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000108u))); /* lw r2, 264(r23) */
                                ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x1000u)); /* andi r2, r2, 0x1000 */
                                var branchCond817 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0 */
                                if (branchCond817) /* beq r2, r0 */
                                {
                                    ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000108u))); /* lw r2, 264(r23) */
                                }
                                else
                                {
                                    // Frame index when descriptor bit 0x1000 is set: int(node+44 /
                                    // descriptor+292) modulo descriptor+260, stored as a float at
                                    // node+76. Example: 0.55 / 0.1 gives 5, and with a count of 4
                                    // that yields 1.0. A zero count traps with code 7. If the trap
                                    // returns, the zero-divisor path leaves the remainder equal to
                                    // the dividend.
                                    ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000124u)); /* lwc1 $f1, 292(r23) */
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000002cu)); /* lwc1 $f0, 44(r16) */
                                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000104u))); /* lw r3, 260(r23) */
                                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]); /* div.s $f0, $f0, $f1 */
                                    if (ctx->GetU64(3) == ctx->GetU64(0)) /* teq r3, r0, 0x7 */
                                        RuntimeDispatcher.Break(ctx, ram, 7);
                                    ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0]))); /* cvt.w.s $f1, $f0 */
                                    ctx->SetS32(2, (int)(ctx->GetFpuBits(1))); /* mfc1 $r2, $f1 */
                                    {
                                    uint dividend = ctx->GetU32(2);
                                    uint divisor = ctx->GetU32(3);
                                    if (divisor == 0)
                                    {
                                        ctx->LO = ulong.MaxValue;
                                        ctx->HI = (ulong)(int)dividend;
                                    }
                                    else
                                    {
                                        ctx->LO = (ulong)(int)(dividend / divisor);
                                        ctx->HI = (ulong)(int)(dividend % divisor);
                                    }
                                    }
                                    ctx->SetU64(2, ctx->HI); /* mfhi r2 */
                                    var branchCond826 = ctx->GetS64(2) < 0L; /* bltz r2 */
                                    ctx->SetS32(3, (int)((ctx->GetU32(2) >> 1))); /* srl r3, r2, 1 */
                                    // A remainder with its top bit set is converted at half size,
                                    // keeping the low bit, and then doubled, so it is read as
                                    // unsigned.
                                    if (!branchCond826) /* bltz r2 */
                                    {
                                        ctx->SetFpuBits(0, ctx->GetU32(2)); /* mtc1 $r2, $f0 */
                                        ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0))); /* cvt.s.w $f0, $f0 */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000004cu, ctx->GetFpuBits(0)); /* swc1 $f0, 76(r16) */
                                    }
                                    else
                                    {
                                        ctx->SetU64(2, ctx->GetU64(2) & 1UL); /* andi r2, r2, 0x1 */
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); /* or r2, r2, r3 */
                                        ctx->SetFpuBits(0, ctx->GetU32(2)); /* mtc1 $r2, $f0 */
                                        ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0))); /* cvt.s.w $f0, $f0 */
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]); /* add.s $f0, $f0, $f0 */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000004cu, ctx->GetFpuBits(0)); /* swc1 $f0, 76(r16) */
                                    }
                                    ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000108u))); /* lw r2, 264(r23) */
                                }
                                ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x1800u)); /* andi r2, r2, 0x1800 */
                                var branchCond848 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0 */
                                ctx->SetS32(3, (int)(5767168u)); /* lui r3, 0x58 */
                                // Cell rectangle when bit 0x1000 or 0x800 is set. Columns = int(1
                                // / w) with w = descriptor+284, forced to at least 1. Row =
                                // int(index / columns) and column = index - row*columns. The quad
                                // written is (col*w, row*h, col*w + w, row*h + h) with h =
                                // descriptor+288. Example: w 0.25, h 0.5, index 6 gives 4 columns,
                                // row 1, column 2, so (0.5, 0.5, 0.75, 1.0). With only 0x800 set,
                                // node+76 holds whatever was last stored there.
                                if (!branchCond848) /* beq r2, r0 */
                                {
                                    ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x0000011cu)); /* lwc1 $f4, 284(r23) */
                                    ctx->SetS32(1, (int)(1065353216u)); /* lui $r1, 0x3f80 */
                                    ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                                    ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000004cu)); /* lwc1 $f3, 76(r16) */
                                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[4]); /* div.s $f0, $f0, $f4 */
                                    ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000120u)); /* lwc1 $f2, 288(r23) */
                                    ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0]))); /* cvt.w.s $f1, $f0 */
                                    ctx->SetS32(2, (int)(ctx->GetFpuBits(1))); /* mfc1 $r2, $f1 */
                                    ctx->SetS32(3, 1); /* addiu r3, r0, 1 */
                                    if (ctx->GetU64(2) == 0ul) /* bne r2, r0 */
                                    {
                                        ctx->SetU64(2, ctx->GetU64(3)); /* or r2, r3, r0 */
                                    }
                                    ctx->SetFpuBits(0, ctx->GetU32(2)); /* mtc1 $r2, $f0 */
                                    ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0))); /* cvt.s.w $f0, $f0 */
                                    ctx->F[0] = Ps2Float.Div(ctx->F[3], ctx->F[0]); /* div.s $f0, $f3, $f0 */
                                    ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0]))); /* cvt.w.s $f1, $f0 */
                                    ctx->SetS32(3, (int)(ctx->GetFpuBits(1))); /* mfc1 $r3, $f1 */
                                    {
                                    // Only the low 32 bits of the product are kept in r2, as row
                                    // times columns.
                                    long result = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                                    ctx->LO = (ulong)(int)result;
                                    ctx->HI = (ulong)(int)(result >> 32);
                                    ctx->SetS32(2, (int)(result)); /* mult r2, r3, r2 */
                                    }
                                    ctx->SetFpuBits(0, ctx->GetU32(3)); /* mtc1 $r3, $f0 */
                                    ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0))); /* cvt.s.w $f0, $f0 */
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); /* mul.s $f0, $f0, $f2 */
                                    ctx->SetFpuBits(1, ctx->GetU32(2)); /* mtc1 $r2, $f1 */
                                    ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1))); /* cvt.s.w $f1, $f1 */
                                    ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[2]); /* add.s $f2, $f0, $f2 */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000004u, ctx->GetFpuBits(0)); /* swc1 $f0, 4(r5) */
                                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]); /* sub.s $f3, $f3, $f1 */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0000000cu, ctx->GetFpuBits(2)); /* swc1 $f2, 12(r5) */
                                    ctx->SetFpuBits(0, (uint)(Ps2Float.CvtWS(ctx->F[3]))); /* cvt.w.s $f0, $f3 */
                                    ctx->SetS32(2, (int)(ctx->GetFpuBits(0))); /* mfc1 $r2, $f0 */
                                    ctx->SetFpuBits(0, ctx->GetU32(2)); /* mtc1 $r2, $f0 */
                                    ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0))); /* cvt.s.w $f0, $f0 */
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]); /* mul.s $f0, $f0, $f4 */
                                    ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[4]); /* add.s $f4, $f0, $f4 */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000000u, ctx->GetFpuBits(0)); /* swc1 $f0, 0(r5) */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000008u, ctx->GetFpuBits(4)); /* swc1 $f4, 8(r5) */
                                }
                                else
                                {
                                    // With neither bit set, the default quad (0, 0, 1.0, 1.0) from
                                    // the one-time block is copied instead.
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + -18928)); /* addiu r3, r3, -18928 */
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3))); /* lq r2, 0(r3) */
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5)+0, ctx->GetVec(2)); /* sq r2, 0(r5) */
                                }
                                // Angle = node+60 + node+60 * node+44 + descriptor+280.
                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000003cu)); /* lwc1 $f1, 60(r16) */
                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000002cu)); /* lwc1 $f0, 44(r16) */
                                ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000118u)); /* lwc1 $f4, 280(r23) */
                                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); /* mul.s $f0, $f1, $f0 */
                                ctx->SetS32(1, (int)(1050804224u)); /* lui $r1, 0x3ea2 */
                                ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xf983u)); /* ori $r1, $r1, 0xf983 */
                                ctx->SetFpuBits(2, ctx->GetU32(1)); /* mtc1 $r1, $f2 */
                                ctx->SetFpuBits(3, ctx->GetU32(0)); /* mtc1 $r0, $f3 */
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]); /* add.s $f1, $f1, $f0 */
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]); /* add.s $f1, $f1, $f4 */
                                // A whole multiple of f27 is removed first. The product with the
                                // constant in f2 is converted to an integer and scaled back by
                                // f27. A positive angle has it subtracted; any other angle has it
                                // added.
                                ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]); /* mul.s $f2, $f1, $f2 */
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]); /* c.lt.s $f3, $f1 */
                                ctx->SetFpuBits(0, (uint)(Ps2Float.CvtWS(ctx->F[2]))); /* cvt.w.s $f0, $f2 */
                                ctx->SetS32(2, (int)(ctx->GetFpuBits(0))); /* mfc1 $r2, $f0 */
                                ctx->SetFpuBits(0, ctx->GetU32(2)); /* mtc1 $r2, $f0 */
                                ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0))); /* cvt.s.w $f0, $f0 */
                                var branchCond916 = !ctx->Cop1Condition; /* bc1f */
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[27]); /* mul.s $f0, $f0, $f27 */
                                if (!branchCond916) /* bc1f */
                                {
                                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); /* sub.s $f1, $f1, $f0 */
                                }
                                else
                                {
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]); /* add.s $f1, $f1, $f0 */
                                }
                                ctx->SetS32(1, (int)(1078525952u)); /* lui $r1, 0x4049 */
                                ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xfdbu)); /* ori $r1, $r1, 0x0fdb */
                                ctx->SetFpuBits(2, ctx->GetU32(1)); /* mtc1 $r1, $f2 */
                                // Slot 16 is cleared so its y, z and w lanes are zero and the flag
                                // at 20 defaults to 0.
                                ctx->SetVec(2, ctx->GetVec(0) | ctx->GetVec(0)); /* por r2, r0, r0 */
                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(2)); /* sq r2, 16(r29) */
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]); /* c.lt.s $f2, $f1 */
                                var branchCond929 = !ctx->Cop1Condition; /* bc1f */
                                ctx->SetS32(5, (int)(ctx->GetS32(21) + 48)); /* addiu r5, r21, 48 */
                                // While the angle is above f27 (0x40490FDB, pi), 2pi (0x40C90FDB)
                                // is subtracted. The loop below adds 2pi while the angle is under
                                // -pi. Together they leave the angle within [-pi, pi].
                                if (!branchCond929) /* bc1f */
                                {
                                    ctx->SetS32(1, (int)(1086914560u)); /* lui $r1, 0x40c9 */
                                    ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xfdbu)); /* ori $r1, $r1, 0x0fdb */
                                    ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); /* sub.s $f1, $f1, $f0 */
                                    while (true)
                                    {
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]); /* c.lt.s $f2, $f1 */
                                        if (!ctx->Cop1Condition) /* bc1tl */
                                        {
                                            break;
                                        }
                                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); /* sub.s $f1, $f1, $f0 */
                                    }
                                }
                                ctx->SetS32(1, -1068957696); /* lui $r1, 0xc049 */
                                ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xfdbu)); /* ori $r1, $r1, 0x0fdb */
                                ctx->SetFpuBits(2, ctx->GetU32(1)); /* mtc1 $r1, $f2 */
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]); /* c.lt.s $f1, $f2 */
                                if (ctx->Cop1Condition) /* bc1f */
                                {
                                    ctx->SetS32(1, (int)(1086914560u)); /* lui $r1, 0x40c9 */
                                    ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xfdbu)); /* ori $r1, $r1, 0x0fdb */
                                    ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]); /* add.s $f1, $f1, $f0 */
                                    while (true)
                                    {
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]); /* c.lt.s $f1, $f2 */
                                        if (!ctx->Cop1Condition) /* bc1tl */
                                        {
                                            break;
                                        }
                                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]); /* add.s $f1, $f1, $f0 */
                                    }
                                }
                                // The angle is folded into [-pi/2, pi/2]. Below -pi/2, pi is added
                                // and slot 20 is set to 1; above pi/2, pi is subtracted and slot
                                // 20 is set to 1; otherwise the angle is kept and the flag stays
                                // 0. Example: 2.0 becomes 2.0 - pi, about -1.14, with the flag
                                // set.
                                ctx->SetS32(1, -1077346304); /* lui $r1, 0xbfc9 */
                                ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xfdbu)); /* ori $r1, $r1, 0x0fdb */
                                ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); /* c.lt.s $f1, $f0 */
                                var branchCond987 = !ctx->Cop1Condition; /* bc1f */
                                ctx->SetS32(3, (int)(1)); /* addiu r3, r0, 1 */
                                if (!branchCond987) /* bc1f */
                                {
                                    ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[27]); /* add.s $f0, $f1, $f27 */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetU32(3)); /* sw r3, 20(r29) */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetFpuBits(0)); /* swc1 $f0, 16(r29) */
                                }
                                else
                                {
                                    ctx->SetS32(1, (int)(1070137344u)); /* lui $r1, 0x3fc9 */
                                    ctx->SetU64(1, ctx->GetU64(1) | (ulong)(0xfdbu)); /* ori $r1, $r1, 0x0fdb */
                                    ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); /* c.lt.s $f0, $f1 */
                                    var branchCond910 = !ctx->Cop1Condition; /* bc1f */
                                    ctx->SetS32(4, (int)(1)); /* addiu r4, r0, 1 */
                                    if (!branchCond910) /* bc1f */
                                    {
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[27]); /* sub.s $f0, $f1, $f27 */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetU32(4)); /* sw r4, 20(r29) */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetFpuBits(0)); /* swc1 $f0, 16(r29) */
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetFpuBits(1)); /* swc1 $f1, 16(r29) */
                                    }
                                }
                                // The angle quad goes to record+16, the address saved in slot 48
                                // before the slice loop reused r4.
                                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u)); /* lq r2, 16(r29) */
                                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000030u))); /* lw r3, 48(r29) */
                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(3)+0, ctx->GetVec(2)); /* sq r2, 0(r3) */
                                // The w lane of the record's position quad is overwritten with the
                                // Q value from the last slice.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x0000000cu, ctx->GetFpuBits(5)); /* swc1 $f5, 12(r21) */
                                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000108u))); /* lw r2, 264(r23) */
                                ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x10u)); /* andi r2, r2, 0x10 */
                                var branchCond1005 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0 */
                                // r21 advances by one 48-byte record: the position quad, the angle
                                // quad and the rectangle quad.
                                ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0)); /* daddu r21, r5, r0 */
                                // Descriptor bit 0x10 adds a trailing copy. Its angle and
                                // rectangle quads come from the record just written, its position
                                // from node+48 (one slice old), and its w is half of the Q value
                                // (0x3F000000 is 0.5). r9 counts it.
                                if (!branchCond1005) /* beq r2, r0 */
                                {
                                    ctx->SetS32(4, (int)(ctx->GetS32(5) + -48)); /* addiu r4, r5, -48 */
                                    ctx->SetS32(1, (int)(1056964608u)); /* lui $r1, 0x3f00 */
                                    ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000020u)); /* lq r3, 32(r4) */
                                    ctx->SetS32(21, (int)(ctx->GetS32(5) + 48)); /* addiu r21, r5, 48 */
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]); /* mul.s $f0, $f5, $f0 */
                                    ctx->SetS32(9, (int)(ctx->GetS32(9) + 1)); /* addiu r9, r9, 1 */
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 0x00000020u, ctx->GetVec(3)); /* sq r3, 32(r5) */
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000010u)); /* lq r2, 16(r4) */
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 0x00000010u, ctx->GetVec(2)); /* sq r2, 16(r5) */
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 0x00000030u)); /* lq r3, 48(r16) */
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 0x00000000u, ctx->GetVec(3)); /* sq r3, 0(r5) */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0000000cu, ctx->GetFpuBits(0)); /* swc1 $f0, 12(r5) */
                                }
                                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000108u))); /* lw r2, 264(r23) */
                                ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x20u)); /* andi r2, r2, 0x20 */
                                var branchCond1089 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0 */
                                ctx->SetS32(4, (int)(ctx->GetS32(21) + -48)); /* addiu r4, r21, -48 */
                                // Descriptor bit 0x20 adds a second copy. It is built from
                                // whichever record was written last, takes its position from
                                // node+64 (two slices old), and uses a quarter of Q as w
                                // (0x3E800000 is 0.25). Because bit 0x10 is handled first, its
                                // copy always sits between the main record and this one.
                                if (!branchCond1089) /* beq r2, r0 */
                                {
                                    ctx->SetS32(1, (int)(1048576000u)); /* lui $r1, 0x3e80 */
                                    ctx->SetFpuBits(0, ctx->GetU32(1)); /* mtc1 $r1, $f0 */
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000020u)); /* lq r3, 32(r4) */
                                    ctx->SetS32(9, (int)(ctx->GetS32(9) + 1)); /* addiu r9, r9, 1 */
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]); /* mul.s $f0, $f5, $f0 */
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(21) + 0x00000020u, ctx->GetVec(3)); /* sq r3, 32(r21) */
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000010u)); /* lq r2, 16(r4) */
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(21) + 0x00000010u, ctx->GetVec(2)); /* sq r2, 16(r21) */
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 0x00000040u)); /* lq r3, 64(r16) */
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(21) + 0x00000000u, ctx->GetVec(3)); /* sq r3, 0(r21) */
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x0000000cu, ctx->GetFpuBits(0)); /* swc1 $f0, 12(r21) */
                                    ctx->SetS32(21, (int)(ctx->GetS32(21) + 48)); /* addiu r21, r21, 48 */
                                }
                            }
                        }
                    }
                    ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000054u))); /* lw r2, 84(r7) */
                    ctx->SetS32(16, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000090u))); /* lw r16, 144(r2) */
                    var branchCond1103 = ctx->GetU64(16) == ctx->GetU64(0); /* beq r16, r0 */
                    if (branchCond1103) /* beq r16, r0 */
                    {
                        break;
                    }
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000054u))); /* lw r4, 84(r7) */
                }
            }
            // The count word at 0x00492138 gets the list count after removals plus r9 when flag
            // 0x4 is set, and 0 otherwise.
            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000050u))); /* lw r2, 80(r7) */
            ctx->SetS32(3, (int)(4784128u)); /* lui r3, 0x49 */
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x4u)); /* andi r2, r2, 0x4 */
            var branchCond1112 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0 */
            ctx->SetS32(4, (int)(ctx->GetS32(3) + 8504)); /* addiu r4, r3, 8504 */
            if (!branchCond1112) /* beq r2, r0 */
            {
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000054u))); /* lw r2, 84(r7) */
                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000084u))); /* lw r3, 132(r2) */
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(9))); /* addu r3, r3, r9 */
            }
            else
            {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); /* daddu r3, r0, r0 */
            }
            // This mirrors the prologue. r3 and r4 are not restored, so the count store below can
            // follow.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000100u)); /* lq r16, 256(r29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000f0u)); /* lq r17, 240(r29) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000e0u)); /* lq r18, 224(r29) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000d0u)); /* lq r19, 208(r29) */
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000c0u)); /* lq r20, 192(r29) */
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000b0u)); /* lq r21, 176(r29) */
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000a0u)); /* lq r22, 160(r29) */
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u)); /* lq r23, 144(r29) */
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u)); /* lq r30, 128(r29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000070u)); /* ld r31,112(r29) */
            ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328u)); /* lwc1 $f27, 328(r29) */
            ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u)); /* lwc1 $f26, 320(r29) */
            ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312u)); /* lwc1 $f25, 312(r29) */
            ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304u)); /* lwc1 $f24, 304(r29) */
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u)); /* lwc1 $f23, 296(r29) */
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u)); /* lwc1 $f22, 288(r29) */
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u)); /* lwc1 $f21, 280(r29) */
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)); /* lwc1 $f20, 272(r29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000000u, ctx->GetU32(3)); /* sw r3, 0(r4) */
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 336)); /* addiu r29, r29, 336 */
            // Control returns through the dispatcher to the address restored in r31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
