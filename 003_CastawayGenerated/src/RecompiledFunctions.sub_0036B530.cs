/*
 * Pops the last two entries of a counted pointer array, when it holds at least two, and pushes one
 * object in their place. The header passed in r4 has a count at offset 0 and a base pointer at
 * offset 8. The pushed object is either a shared one read from 0x52ABEC or a node holding the
 * ratio of two sub_003A8808 float results, taken from a free list or newly built. Each popped
 * entry and the pushed object get an indirect call through the table at their offset 8.
 * Callee-saved registers, ra and f20 are kept in a 144-byte stack frame throughout.
 */
using Castaway.Core;

namespace Castaway.Generated {
    /// <summary>
    /// Auto-generated R5900 function implementations.
    /// </summary>
    public static partial class RecompiledFunctions {

        // sub_0036B530 @ 0x0036B530
        public static unsafe void sub_0036B530(CpuContext* ctx, byte* ram) {
            // A true result from the entry check ends the method at once, before the stack frame
            // is built, so nothing below runs and no register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x0036B530u, ctx, ram)) return;
            // Reserves 144 bytes of stack. r16–r22 use quadword slots 0x10–0x70, ra uses offset 0
            // and f20 offset 0x80; the restore block at the end reads the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + (-144));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17)); // sq r17, $0060(r29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18)); // sq r18, $0050(r29)
                // r17 keeps the array header pointer for the whole method, because r4 is
                // overwritten just below and by every call.
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16)); // sq r16, $0070(r29)
                // r18 holds the object to push and starts at zero; later steps test it against
                // zero to choose whether to build a node.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(19)); // sq r19, $0040(r29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(20)); // sq r20, $0030(r29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(21)); // sq r21, $0020(r29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(22)); // sq r22, $0010(r29)
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31)); // sd r31, $0000(r29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetFpuBits(20)); // swc1 $f20, $0080(r29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r2, $0000(r17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u)); // lw r4, $0008(r17)
                // The following steps turn count into byte offsets. With count 5 and base B, r3 =
                // B+16 and r2 = B+20, so the loads at -4 give r19 = B[3] (second-to-last) and r16
                // = B[4] (last).
                ctx->SetS32(3, ctx->GetS32(2) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)); // lw r19, $FFFC(r3)
                ctx->SetU64(31, 0x36B588u);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu)); // lw r16, $FFFC(r2)
                // Only the result in r2 is used afterwards. The shared object is considered only
                // when that result equals 7.
                sub_003636D0(ctx, ram);
                ctx->SetS32(3, 7);
                if (ctx->GetU64(2) == ctx->GetU64(3)) {
                    // Shift, mask and xor give 1 when bit 4 of the last entry's first word is
                    // clear. If it is set, the second-to-last entry is tested the same way.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw r2, $0000(r16)
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                    bool loadCached = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 0x530000);
                    if (!loadCached) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw r2, $0000(r19)
                        ctx->SetS32(2, ctx->GetS32(2) >> 4);
                        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                        loadCached = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 0x530000);
                    }
                    // 0x530000 + 0xFFFFABEC wraps in 32 bits to 0x52ABEC. r18 is loaded from there
                    // only if either entry has bit 4 clear.
                    if (loadCached) {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFABECu)); // lw r18, $ABEC(r2)
                    }
                }
                // A nonzero r18 skips node building. Both branches end with r2 = current count,
                // which the trim test below reads.
                if (ctx->GetU64(18) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r2, $0000(r17)
                } else {
                    // sub_003A8808 is called once with the last entry and once with the
                    // second-to-last. The first float result is parked in f20, which survives the
                    // second call, and the second result goes to f1.
                    ctx->SetU64(31, 0x36B5D8u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003A8808(ctx, ram);
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s $f20, $f0
                    ctx->SetU64(31, 0x36B5E4u);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_003A8808(ctx, ram);
                    ctx->SetFpuBits(1, ctx->GetFpuBits(0)); // mov.s $f1, $f0
                    // f0 is set to 0.0 from r0 so that c.eq.s tests whether the last entry's
                    // result is zero. That case falls back to the shared object at 0x52ABEC and
                    // avoids the division.
                    ctx->SetFpuBits(0, ctx->GetU32(0)); // mtc1 r0, $f0
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]); // c.eq.s $f20, $f0
                    ctx->SetS32(2, 0x530000);
                    if (ctx->Cop1Condition) {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFABECu)); // lw r18, $ABEC(r2)
                    } else {
                        ctx->SetS32(7, 0x4A0000);
                        // f20 becomes second-to-last result ÷ last result. This ratio is stored at
                        // offset 0xC of whichever node is used.
                        ctx->F[20] = Ps2Float.Div(ctx->F[1], ctx->F[20]); // div.s $f20, $f1, $f20
                        // r16 is read from 0x49F620 (0x4A0000 − 0x9E0). A nonzero value is a
                        // reusable node, and zero leads to building a new one.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u)); // lw r16, $F620(r7)
                        ctx->SetS32(3, 0x4A0000);
                        if (ctx->GetU64(16) != ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw r2, $0000(r16)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xCu)); // lw r4, $000C(r16)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u)); // lw r5, $DF74(r3)
                            // Unlinks the node by storing its offset-0xC word as the new head at
                            // 0x49F620. Its first word gets bit 2 set.
                            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u, (uint)ctx->GetU64(4)); // sw r4, $F620(r7)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(6)); // sw r6, $0000(r16)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u)); // lw r4, $0004(r5)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw r2, $0000(r5)
                            // The record at 0x49DF74 has a capacity at offset 0, a count at offset
                            // 4 and an array at offset 8. The node is appended and that count is
                            // raised only while count < capacity.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u)); // lw r2, $0008(r5)
                                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU64(16)); // sw r16, $0000(r3)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4u, (uint)ctx->GetU64(4)); // sw r4, $0004(r5)
                            } else {
                                // -5 masks off bit 2 again, so bit 2 stays set only on nodes that
                                // were actually added to that array.
                                ctx->SetS32(2, -5);
                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(2)); // sw r2, $0000(r16)
                            }
                            // The ratio overwrites offset 0xC, which held the free-list link until
                            // the unlink above.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetFpuBits(20)); // swc1 $f20, $000C(r16)
                            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                        } else {
                            ctx->SetS32(2, 0x530000);
                            ctx->SetS32(5, 16);
                            ctx->SetU64(31, 0x36B684u);
                            // a0 is the word at 0x529918 and a1 is 16. The returned pointer in r2
                            // becomes both the node (r16) and the object to push (r18).
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u)); // lw r4, $9918(r2)
                            sub_003AD6B8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, 6);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x36B698u);
                            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                            // sub_003ACB48 runs with the new node and 6 before the ratio and the
                            // table pointer are written to it.
                            sub_003ACB48(ctx, ram);
                            ctx->SetS32(3, 0x500000);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetFpuBits(20)); // swc1 $f20, $000C(r16)
                            // 0x500000 − 29800 = 0x4F8B98, stored at offset 8 as the table that
                            // later supplies the node's call target.
                            ctx->SetS32(3, ctx->GetS32(3) + (-29800));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8u, (uint)ctx->GetU64(3)); // sw r3, $0008(r16)
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r2, $0000(r17)
                }
                // r22 = 2 bounds the pop loop. r19 and r21 are high halves for constants that are
                // passed to both indirect calls.
                ctx->SetS32(22, 2);
                ctx->SetS32(19, 0x4E0000);
                // A count below 2 skips the pops entirely, and the object is then pushed on top of
                // whatever is there.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
                bool skipTrim = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(21, 0x4E0000);
                if (!skipTrim) {
                    ctx->SetS32(16, 1);
                    ctx->SetS32(20, 0x4E0000);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r2, $0000(r17)
                    bool again;
                    do {
                        // a1, a2 and a3 are fixed values for each popped entry: 0x4DE7B0, 0x4DE6E8
                        // and 180.
                        ctx->SetS32(5, ctx->GetS32(20) + (-6224));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u)); // lw r3, $0008(r17)
                        ctx->SetS32(6, ctx->GetS32(19) + (-6424));
                        // Element index = count − r16, and r16 is 1 then 2, so the last entry is
                        // handled first. The count is read again after each call, so a call that
                        // changes it moves which entry is taken next.
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                        ctx->SetS32(7, 180);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw r9, $0000(r2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x8u)); // lw r3, $0008(r9)
                        // The entry's table (offset 8) gives a signed 16-bit adjustment at 0x10
                        // and a function address at 0x14. a0 is the entry pointer plus that
                        // adjustment.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u)); // lh r4, $0010(r3)
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u)); // lw r8, $0014(r3)
                        {
                            uint __callTarget = ctx->GetU32(8);
                            ctx->SetU64(31, 0x36B708u);
                            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(__callTarget, ctx, ram);
                        }
                        // The loop continues while r16 ≤ 2, which gives exactly two iterations.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(16) ? 1 : 0));
                        again = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r2, $0000(r17)
                    } while (again);
                    // The count is lowered by 2 only after both calls, using the value read after
                    // the second call.
                    ctx->SetS32(2, ctx->GetS32(2) + -2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(2)); // sw r2, $0000(r17)
                }
                // Pushes r18 at base[count] and stores count+1. No capacity is checked here.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r3, $0000(r17)
                ctx->SetS32(5, ctx->GetS32(21) + (-6480));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u)); // lw r4, $0008(r17)
                ctx->SetS32(6, ctx->GetS32(19) + (-6424));
                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(7, 138);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU64(18)); // sw r18, $0000(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(3)); // sw r3, $0000(r17)
                // The pushed object's table supplies a 16-bit adjustment at offset 8 and a target
                // at offset 0xC. Its call gets a1 = 0x4DE6B0, a2 = 0x4DE6E8 and a3 = 138.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u)); // lw r2, $0008(r18)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u)); // lh r4, $0008(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xCu)); // lw r3, $000C(r2)
                {
                    uint __callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x36B758u);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__callTarget, ctx, ram);
                }
                // Restores every saved register from the same frame offsets used on entry. ra must
                // be reloaded because each call above replaced it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u)); // lq r16, $0070(r29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u)); // lq r17, $0060(r29)
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u)); // lq r18, $0050(r29)
                ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); // lq r19, $0040(r29)
                ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); // lq r20, $0030(r29)
                ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); // lq r21, $0020(r29)
                ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); // lq r22, $0010(r29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u)); // ld r31, $0000(r29)
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80u)); // lwc1 $f20, $0080(r29)
                // Releases the 144-byte frame, then returns through the restored ra.
                ctx->SetS32(29, ctx->GetS32(29) + 144);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
