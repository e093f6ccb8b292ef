/*
 * Runs one update step for the structure whose address arrives in register 4 (kept in r16),
 * working on the register file in ctx and on the byte array ram through Ps2Memory. Most branches
 * are driven by bit flags in the 32-bit word at offset 436 of that structure, and several bits are
 * cleared once handled, so that word works as a set of pending requests shared with the called
 * sub_ routines. Three-float vectors at offsets 8, 32, 396 and 408 are copied between each other.
 * When flag 0x1 is set, the routine measures the distance from the vector at 8 to the vector at
 * 396; if it exceeds a threshold, it tries eight candidate points built from step values 0, 45,
 * ..., 315 and keeps the nearest one that sub_001E2B90 accepts before handing it to sub_00152390.
 * Every path past the entry check ends in one epilogue that restores the registers saved in a
 * 384-byte frame and returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The object address comes in r4; results are written into ram and into fields of the
        /// object rather than returned.
        /// </summary>
        public static unsafe void sub_0016B0C8(CpuContext* ctx, byte* ram)
        {
            // Skips the whole body, prologue included, when the dispatcher's entry check returns
            // true; 1487048 is 0x16B0C8, the same number as in the method name.
            if (RuntimeDispatcher.CheckEntry(1487048, ctx, ram)) return;
            // Reserves a 384-byte frame on the stack held in r29. Saves land at offsets 192 to 376
            // of it and the epilogue reads the same offsets back before adding 384, so a slot
            // change must be made in both places.
            ctx->SetS32(29, ctx->GetS32(29) + -384);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(16));
            // Register 0 serves as zero throughout, so adding it is a plain register copy; this
            // idiom is used for every register move below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(18));
            ctx->SetS32(7, ctx->GetS32(16) + 452);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(30));
            // The return register r31 is saved as a 64-bit doubleword, while the saved general
            // registers above are stored as full 128-bit values.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(31));
            // FPU registers 20 to 23 are saved as raw 32-bit patterns at 8-byte spacing because
            // the sampling loop below uses F20 to F23 as working registers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 376, ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 368, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352, ctx->GetFpuBits(20));
            // r3 and r4 take the words at offsets 452 and 456; r6 is their difference (456 minus
            // 452), computed from the value of r3 before the loop changes it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 452));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(21, ctx->GetS32(16) + 8);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0);
            bool _x_1487088 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
            if (!(_x_1487088))
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                do
                {
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0);
                        _x_1487088 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                }
                while (!(_x_1487088));
            }
            // Because r6 was r5 − r3 with the original r3, r5 − r6 equals the original word at 452
            // whatever the loop did, so the word at 456 is set equal to the word at 452. Example:
            // 452 = 0x1000 and 456 = 0x1040 give r6 = 0x40 and r2 = 0x1000.
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // r31 is loaded with a continuation value before each call. This routine passes the
            // same register to RuntimeDispatcher.OnReturn at its end, which is why r31 had to be
            // saved in the prologue.
            ctx->SetU64(31, 1487192UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2));
            sub_0016E760(ctx, ram);
            // F1 is filled from register 0, giving the bit pattern of positive zero, so the
            // comparisons below test whether the floats at offsets 52 and 56 equal zero.
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(0)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            bool _x_1487196 = !(ctx->Cop1Condition);
            // The flags word at offset 436 is loaded before the branch so that both paths below
            // work on the same value in r3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            // Control reaches L_1487216 only when both the float at 52 and the float at 56 compare
            // equal to zero; in every other case the bit 0x100 handling below runs instead.
            if (!(_x_1487196))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                    goto L_1487216;
            }
            // If bit 0x100 is clear, the word is stored with bits 0x100 and 0x200 both set (r3 |
            // 768); if it is set, only bit 0x200 is cleared.
            ctx->SetU64(2, ctx->GetU64(3) & 256UL);
            bool _x_1487228 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) | 768UL);
            if (!(_x_1487228))
            {
                // −65536 is 0xFFFF0000; OR 65023 (0xFDFF) gives the mask 0xFFFFFDFF, which clears
                // bit 0x200 and keeps all others. The r3 | 768 value computed above is discarded
                // on this path.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65023UL);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(2));
                goto L_1487244;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(2));
            goto L_1487244;
            L_1487216:
            {
                // 0xFFFF0000 | 64767 (0xFCFF) = 0xFFFFFCFF clears both 0x100 and 0x200. Every flag
                // clear below builds its mask the same way: the upper half comes from −65536 and
                // the lower half from an OR.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 64767UL);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(3));
            }
            L_1487244:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 432, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1487312UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0016FBB8(ctx, ram);
            // The result of sub_0016FBB8 is kept in r17; r2 is preloaded with 1 so that the
            // nonzero path can store it as the flag at offset 508.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool _x_1487256 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!(_x_1487256))
            {
                // Nonzero result: sub_0016FE98 receives sp+16, the object, the result and the
                // frame base; the 12 bytes at sp+16..27 afterwards are copied into offsets 8..19
                // of the object.
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 508, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1487348UL);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0016FE98(ctx, ram);
                // The LoadDoubleLeft/Right pair at +23 and +16 forms one unaligned 8-byte load of
                // sp+16..23, and the Store pair writes offsets 8..15 the same way. Together with
                // the extra word this moves 12 bytes, and every Left/Right pair in this routine
                // follows this +7/+0 pattern.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
                goto L_1487360;
            }
            // Zero result: offset 508 is cleared instead, so that word always records whether
            // sub_0016FBB8 returned nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 508, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            L_1487360:
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(17, 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                bool _x_1487388 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) >> 7);
                if (!(_x_1487388))
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool _x_1487400 = ctx->GetU64(2) == ctx->GetU64(0);
                    // The unsigned test 0 < r17 turns the call result into 0 or 1; it runs before
                    // the bit 0x80 test, so the 0x80 case simply overrides it.
                    ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(17) ? 1UL : 0);
                    if (_x_1487400)
                        goto L_1487412;
                    ctx->SetS32(17, 1);
                    goto L_1487412;
                }
                ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(17) ? 1UL : 0);
            }
            L_1487412:
            ctx->SetU64(31, 1487448UL);
            sub_002800F0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1487460UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00280538(ctx, ram);
            // Flag 0x1 enables the placement step below; r2 is pointed at the vector at offset 396
            // for the float reads.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool _x_1487452 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 396);
            if (!(_x_1487452))
            {
                // The vector at offsets 8, 12 and 16 (r21 = object+8) is copied to sp+16..24; this
                // copy is the running best point that sub_00152390 receives at the end of the
                // block.
                ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(5));
                // F0..F2 become the vector at 396 minus the vector at 8, and F21 ends as the
                // Euclidean length sqrt(dx²+dy²+dz²). Example: a difference of (3, 0, 4) gives F21
                // = 5.
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
                ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(2));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                ctx->F[21] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                ctx->F[21] = Ps2Float.Sqrt(ctx->F[21]);
                // F0 is loaded with a constant bit pattern that acts as a threshold; the sampling
                // loop runs only if this constant compares less than the length in F21.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->SetS32(22, ctx->GetS32(29) + 16);
                // The difference slots sp+32..40 are zeroed, interleaved with the compare. The
                // loop writes x and y there but only reads z from sp+40, so z stays as left here.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                bool _x_1487536 = !(ctx->Cop1Condition);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                if (!(_x_1487536))
                {
                    // r23 holds sp+48, a work area passed to sub_001E2AC0 here and later to
                    // sub_001E2B48, sub_001E2B90 and sub_001E2B20. F22 starts as the float at
                    // 0x4B0000 + 2344 and serves as the best distance so far.
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetS32(2, 4915200);
                    ctx->SetFpuBits(22, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2344));
                    ctx->SetU64(31, 1487620UL);
                    ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
                    sub_001E2AC0(ctx, ram);
                    // F23 is a constant multiplier made from an upper half and an ORed lower half;
                    // each step value in r18 is converted to float and multiplied by it.
                    ctx->SetS32(1, 1015939072);
                    ctx->SetU64(1, ctx->GetU64(1) | 64054UL);
                    ctx->SetFpuBits(23, (uint)(ctx->GetU32(1)));
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(19, ctx->GetS32(29) + 128);
                    // The sum 5308416 + 4294944416 is computed in uint arithmetic and wraps to
                    // 5308416 − 22880 = 5285536; the word read from there is kept in r30 for
                    // sub_001C5470.
                    ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
                    ctx->SetS32(17, ctx->GetS32(29) + 112);
                    // r18 takes the values 0, 45, 90, ..., 315, so the body runs exactly eight
                    // times. r17 = sp+112 and r19 = sp+128 are scratch areas, and r20 holds the
                    // same address as r21 (object+8).
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(21) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetFpuBits(20, (uint)(ctx->GetU32(18)));
                        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[23]);
                        ctx->SetU64(31, 1487680UL);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        // sub_0035D600 and sub_0035D7F0 both take F20 in F12 and return in F0.
                        // Each result is scaled by the length F21 and added to the x or y of the
                        // vector at 396, giving a candidate point at sp+32 and sp+36.
                        sub_0035D600(ctx, ram);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        ctx->SetU64(31, 1487704UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(1));
                        sub_0035D7F0(ctx, ram);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                        ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        ctx->SetFpuBits(13, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        // Distance from the vector at offset 8 to the candidate: x comes from
                        // sp+32, y from F12 and z from sp+40. The per-axis differences go to
                        // sp+112..120 for the calls below, and F20 gets the length.
                        ctx->F[12] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[13]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(12));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(2));
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(0));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(1));
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                        ctx->F[20] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                        ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]);
                        // A candidate is considered only if it is strictly closer than F22, so on
                        // a tie the earlier point stays.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
                        bool _x_1487816 = !(ctx->Cop1Condition);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!(_x_1487816))
                        {
                            ctx->SetU64(31, 1487820UL);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            // The acceptance chain runs sub_00248B50(sp+112, 0),
                            // sub_001C5470(sp+128, r30, sp+112), sub_001E2B48(sp+48, sp+128),
                            // sub_001E2B20(sp+128, 2) and sub_00248BE0(sp+112, 2);
                            // sub_001E2B90(sp+48) then decides through r2.
                            sub_00248B50(ctx, ram);
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 1487836UL);
                            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                            sub_001C5470(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 1487848UL);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_001E2B48(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 1487860UL);
                            ctx->SetS32(5, 2);
                            sub_001E2B20(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 1487872UL);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                            ctx->SetU64(31, 1487880UL);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            sub_001E2B90(ctx, ram);
                            // A zero from sub_001E2B90 rejects the candidate: the step advances by
                            // 45 and jumps straight to the loop test, leaving sp+16..27 and F22
                            // untouched.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(18, ctx->GetS32(18) + 45);
                                goto L_1487796;
                            }
                            // When the candidate is accepted, the 12 bytes at sp+32..43 replace
                            // the best point at sp+16..27 and its distance becomes the new limit
                            // F22, so any later candidate must be closer still.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
                            ctx->SetFpuBits(22, ctx->GetFpuBits(20));
                        }
                        ctx->SetS32(18, ctx->GetS32(18) + 45);
                        L_1487796:
                        ctx->SetU64(2, ctx->GetS64(18) < 360 ? 1UL : 0);
                        _x_1487088 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                    }
                    while (!(_x_1487088));
                    ctx->SetU64(31, 1487940UL);
                    ctx->SetS32(5, 2);
                    sub_001E2B20(ctx, ram);
                }
                // Runs whether or not the loop did: sub_00152390 gets the best point at sp+16
                // (still the copy of offset 8 if no candidate won), object+8 and 2.
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 1487956UL);
                ctx->SetS32(6, 2);
                sub_00152390(ctx, ram);
            }
            // Word 504 becomes 1 if word 508 is nonzero or any of flags 0x1, 0x2, 0x10 (mask 19)
            // is set, and 0 otherwise. Example: 508 = 0 with flags 0x20 gives 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
            bool _x_1487968 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!(_x_1487968))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
                ctx->SetU64(2, ctx->GetU64(2) & 19UL);
                bool _x_1487984 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (_x_1487984)
                    goto L_1487992;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 504, ctx->GetU32(2));
            goto L_1487996;
            L_1487992:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 504, ctx->GetU32(0));
            L_1487996:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            ctx->SetU64(2, ctx->GetU64(3) & 1024UL);
            bool _x_1488004 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!(_x_1488004))
            {
                ctx->SetU64(31, 1488020UL);
                ctx->SetS32(5, ctx->GetS32(16) + 396);
                sub_0017B750(ctx, ram);
                // The flags are reread after the call so that the mask 0xFFFFFBFF clears 0x400 in
                // the current word.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 64511UL);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(3));
                goto L_1488040;
            }
            ctx->SetU64(2, ctx->GetU64(3) & 2048UL);
            bool _x_1488056 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(16) + 396);
            if (!(_x_1488056))
            {
                ctx->SetU64(31, 1488064UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0017B790(ctx, ram);
                // After sub_0017B790 the vector at 396 is copied to 408, then the mask 0xFFFFF7FF
                // clears 0x800.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 403);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 396);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 404));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 415);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 408);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(6));
                ctx->SetS32(3, -65536);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
                ctx->SetU64(3, ctx->GetU64(3) | 63487UL);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(2));
            }
            L_1488040:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            ctx->SetU64(2, ctx->GetU64(3) & 16UL);
            bool _x_1488084 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // Flag 0x10: sub_00152390(object+8, object+32, 1) runs, the vector at 32 is copied to
            // both 396 and 408, and control jumps to sub_0016AA38, skipping sub_00152EA8,
            // sub_0016A8D8 and the reset path. Bit 0x10 is not cleared here.
            if (!(_x_1488084))
            {
                ctx->SetS32(5, ctx->GetS32(16) + 32);
                ctx->SetU64(31, 1488136UL);
                ctx->SetS32(6, 1);
                sub_00152390(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 32);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 403);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 396);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 404, ctx->GetU32(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 32);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 415);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 408);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(5));
                goto L_1488320;
            }
            // Flag 0x2 does the same copy using mode 2, then clears itself with the mask
            // 0xFFFFFFFD; unlike 0x10 it still falls through to sub_00152EA8.
            ctx->SetU64(2, ctx->GetU64(3) & 2UL);
            bool _x_1488196 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(16) + 32);
            if (!(_x_1488196))
            {
                ctx->SetU64(31, 1488212UL);
                ctx->SetS32(6, 2);
                sub_00152390(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 32);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 403);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 396);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 404, ctx->GetU32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 32);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 415);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 408);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(4));
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65533UL);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(2));
            }
            ctx->SetU64(31, 1488288UL);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00152EA8(ctx, ram);
            // After sub_00152EA8, flag 0x1 chooses between sub_0016A8D8 followed by sub_0016AA38,
            // and the reset path at L_1488340.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool _x_1488316 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (_x_1488316)
            {
                goto L_1488340;
            }
            ctx->SetU64(31, 1488312UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0016A8D8(ctx, ram);
            L_1488320:
            ctx->SetU64(31, 1488320UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0016AA38(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            goto L_1488436;
            // Reset path, taken when flag 0x1 is clear: sub_00152390(object+8, object+32, 2), a
            // copy of the vector at 32 into 396 and 408, and a zeroed word at 448.
            L_1488340:
            ctx->SetS32(5, ctx->GetS32(16) + 32);
            ctx->SetU64(31, 1488340UL);
            ctx->SetS32(6, 2);
            sub_00152390(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 403);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 396);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 404, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 32);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 415);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 408);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            // Every branch above arrives here with the current flags in r2. Flag 0x20 calls
            // sub_0016A7B8 with the object, and both arms reread the flags for the 0x2000 test.
            L_1488436:
            ctx->SetU64(2, ctx->GetU64(2) & 32UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            }
            else
            {
                ctx->SetU64(31, 1488416UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0016A7B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            }
            // Flag 0x2000 zeroes the whole flags word, then calls sub_002E90C0 with the constant
            // 6553600 | 44053 and sub_0016A570(object, 5); the tests after this read the word as
            // it stands after those calls.
            ctx->SetU64(2, ctx->GetU64(2) & 8192UL);
            bool _x_1488444 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 6553600);
            if (!(_x_1488444))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(0));
                ctx->SetU64(31, 1488444UL);
                ctx->SetU64(4, ctx->GetU64(4) | 44053UL);
                sub_002E90C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1488456UL);
                ctx->SetS32(5, 5);
                sub_0016A570(ctx, ram);
            }
            // sub_0016D2C8 is called with the object and a value. With flag 0x4 set the value is
            // the word at 448; otherwise it is the 32-bit sum of the words at 444 and 448, so 3
            // and 10 give 13.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            ctx->SetU64(2, ctx->GetU64(2) & 4UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 444));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448));
                ctx->SetU64(31, 1488484UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0016D2C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
                goto L_1488496;
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448));
            ctx->SetU64(31, 1488508UL);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
            sub_0016D2C8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            L_1488496:
            ctx->SetU64(2, ctx->GetU64(4) & 64UL);
            bool _x_1488500 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(4) & 1UL);
            if (!(_x_1488500))
            {
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                }
                else
                {
                    ctx->SetS32(4, 716111872);
                    ctx->SetU64(31, 1488544UL);
                    ctx->SetU64(4, ctx->GetU64(4) | 62296UL);
                    sub_002E90C0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(2, ctx->GetU64(2) | 65470UL);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(3));
                    goto L_1488560;
                }
                // With 0x1 clear, only 0x40 is cleared (mask 0xFFFFFFBF), applied to the flags
                // read after sub_0016D2C8. F12 is set to zero bits and r5 to 24 as arguments.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65471UL);
                ctx->SetFpuBits(12, (uint)(ctx->GetU32(0)));
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                ctx->SetS32(5, 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(2));
                // r3 is the pointer stored at offset 104. The signed halfword at r3+96 is added to
                // the object address to form r4, and the word at r3+100 is the target of the
                // indirect call.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                uint _x_1488608 = ctx->GetU32(2);
                ctx->SetU64(31, 1488608UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The target is held in a local and resolved by the dispatcher at run time;
                // control then falls into the epilogue.
                RuntimeDispatcher.CallIndirect(_x_1488608, ctx, ram);
            }
            L_1488560:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetFpuBits(23, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
            ctx->SetFpuBits(22, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
            ctx->SetFpuBits(21, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360));
            ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352));
            ctx->SetS32(29, ctx->GetS32(29) + 384);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
