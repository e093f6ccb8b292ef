/*
 * Two routines that work on processor state held in ctx and on guest memory in ram. They take
 * arguments in registers 4–6 and in float registers, and return through the address in register
 * 31. sub_0033FE0C moves a three-float point at register 4 toward the point at register 5 by a
 * clamped step, and reports in register 2 whether it snapped onto the target. sub_0033FF18 resizes
 * an array of 12-byte elements described by a header at register 4. It calls per-element helpers
 * to tear down, prepare and copy elements, and reallocates the buffer when the requested capacity
 * differs from the stored one. Both address their stack frames through register 29 and finish with
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points at the moving point (x at +0, z at +8) and register 5 at the target (x at
    /// +0, z at +8). F9 and F2 supply current and target y directly. F3 and F13 scale the distance
    /// into a step. Register 2 returns 0 after a partial move and 1 after the target is copied over
    /// the moving point.
    /// </summary>
    public static void sub_0033FE0C(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher check returns true the whole body is skipped, including the stack
        // adjustment.
        if (RuntimeDispatcher.CheckEntry(0x33FE0C, ctx, ram)) return;

        // Reserves 48 bytes: +0..+8 receive the difference vector, +16..+24 the applied offset and
        // +32..+40 the unscaled step products; nothing in this routine reads them back.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(5))));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(4))));
        // Loads and subtractions are interleaved, but each difference is target minus current: F8
        // for x, F12 for y, F7 for z.
        ctx->F[12] = Ps2Float.Sub(ctx->F[2], ctx->F[9]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(5) + 8u)));
        ctx->F[8] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(4) + 8u)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[12], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 4u), ctx->GetFpuBits(12));
        ctx->F[7] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetFpuBits(8));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 8u), ctx->GetFpuBits(7));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[6] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // F6 is the Euclidean distance; differences (3, 0, 4) give 25 under the root and F6 = 5.
        ctx->F[6] = Ps2Float.Sqrt(ctx->F[6]);
        // Assembles a 32-bit float pattern from an upper and a lower half and moves it into F0 as
        // the snap threshold; the strict less-than sends a distance equal to the threshold down
        // the snap path.
        ctx->SetS32(1, 0x3c230000);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
        if (ctx->Cop1Condition)
        {
            // Step = distance × F3 × F13, then clamped so it never exceeds the distance and the
            // point cannot overshoot. With distance 5, F3 = 0.5 and F13 = 1 the step is 2.5; with
            // F3 × F13 = 2 the step of 10 is cut back to 5.
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[13]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[6], ctx->F[2]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(2, ctx->GetFpuBits(6));
            }
            // 0x3f800000 is 1.0 in IEEE-754 single precision, so the division below yields 1 /
            // distance.
            ctx->SetS32(1, 0x3f800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[8]);
            // Register 0 reads as zero, so the return value in register 2 becomes 0 on the moving
            // path.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[6]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[12]);
            // The step × difference products are stored unscaled at sp+32..40, then multiplied by
            // 1 / distance and stored again at sp+16..24.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 40u), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 32u), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 36u), ctx->GetFpuBits(2));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            // New position = current + difference × step / distance; continuing the example,
            // (0,0,0) toward (3,0,4) with step 2.5 lands on (1.5, 0, 2).
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 24u), ctx->GetFpuBits(1));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 16u), ctx->GetFpuBits(3));
            ctx->F[0] = Ps2Float.Add(ctx->F[9], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29) + 20u), ctx->GetFpuBits(2));
            // Writes z, x, then y back to the moving point. The y store sits inside the delay-slot
            // block, so it runs before the jump past the snap path.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4) + 8u), ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), ctx->GetFpuBits(4));
            {
                int delaySlot = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4) + 4u), ctx->GetFpuBits(0));
                if (delaySlot != 0) goto L_33ff14;
            }
        }
        // Snap path: copies the 12-byte target over the moving point. A left/right pair moves the
        // first 8 bytes without needing 8-byte alignment, then a plain word copies z.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU64(5) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU64(5)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(5) + 8u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU64(4) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU64(4)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4) + 8u), ctx->GetU32(3));
        // Register 2 = 1 tells the caller the target was reached.
        ctx->SetS32(2, 1);
    L_33ff14:
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }
    /// <summary>
    /// Register 4 holds the header: word +0 is the buffer address, +4 the element count and +8 the
    /// capacity. Register 5 is the new count and register 6 the requested capacity, where 0 means
    /// use the new count.
    /// </summary>
    public static void sub_0033FF18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x33FF18, ctx, ram)) return;

        // 176-byte frame: +16 keeps the return address and +32..+160 the full 128-bit contents of
        // registers 16–23 and 30. +0 parks the grow flag (old count < new count) so it survives
        // the helper calls.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 112u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 80u), ctx->GetVec(21));
        // Copies are adds with register 0, which reads as zero: 19 = header, 21 = new count, 30 =
        // new count as the default capacity.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 32u), ctx->GetVec(30));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 160u), ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 144u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 128u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 96u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 48u), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29) + 16u), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU64(29) + 64u), ctx->GetVec(22));
        ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19) + 4u))));
        // Shrink test: register 2 = 1 when the new count is below the stored count (signed
        // compare).
        ctx->SetU64(2, ((ctx->GetS64(21) < ctx->GetS64(22)) ? 1UL : 0UL));
        bool branch_33ffc0 = ctx->GetU64(2) == ctx->GetU64(0);
        // A nonzero register 6 overrides the default; new count 3 with register 6 = 10 gives
        // capacity 10, with 0 gives 3.
        if (ctx->GetU64(6) != 0UL)
        {
            ctx->SetU64(30, ctx->GetU64(6));
        }
        if (!branch_33ffc0)
        {
            // The first dropped element sits at buffer + new × 12, so new count 3 gives byte
            // offset 36. The 64-bit product is also split into LO and HI.
            ctx->SetS32(2, 12);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19)))));
            {
                long product = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            }
            // The counter starts at old − new − 1 and the loop stops at −1, so exactly old − new
            // elements are visited.
            ctx->SetS32(16, ctx->GetS32(22) - ctx->GetS32(21));
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            ctx->SetS32(3, -1);
            bool branch_344048 = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
            if (!branch_344048)
            {
                ctx->SetS32(18, -1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                while (true)
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    // For each dropped element, sub_003DE4A8 gets element + 8 in register 4 and
                    // the word stored there in register 5. Register 31 is set to a resume address
                    // before each call.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(4) + 8u))));
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                    ctx->SetU64(31, 0x33ff9cUL);
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    sub_003DE4A8(ctx, ram);
                    if (ctx->GetU64(16) == ctx->GetU64(18))
                    {
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
        }
        // A target capacity of zero hands the buffer address to sub_00412CE0, with a fixed address
        // in register 4, and then zeroes the buffer word, capacity and count.
        if (ctx->GetU64(30) == ctx->GetU64(0))
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19)))));
            ctx->SetU64(2, ((ctx->GetS64(22) < ctx->GetS64(21)) ? 1UL : 0UL));
            ctx->SetS32(4, 5767168);
            // The grow flag is stored at sp+0 before the call and reloaded at L_344168.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetU32(2));
            ctx->SetU64(31, 0x33ffc4UL);
            ctx->SetS32(4, ctx->GetS32(4) + 21856);
            sub_00412CE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19) + 8u), ctx->GetU32(0));
            {
                int delaySlot = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19) + 4u), ctx->GetU32(0));
                if (delaySlot != 0) goto L_344168;
            }
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19) + 8u))));
        }
        // Capacity unchanged: only the count is rewritten, and the grow step at L_344168 runs with
        // the saved flag.
        bool branch_sizeDiffers = ctx->GetU64(2) != ctx->GetU64(30);
        ctx->SetS32(5, 12);
        if (!branch_sizeDiffers)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19) + 4u), ctx->GetU32(21));
            ctx->SetU64(2, ((ctx->GetS64(22) < ctx->GetS64(21)) ? 1UL : 0UL));
            {
                int delaySlot = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetU32(2));
                if (delaySlot != 0) goto L_344168;
            }
        }
        ctx->SetU64(2, ((ctx->GetS64(22) < ctx->GetS64(21)) ? 1UL : 0UL));
        {
            // Byte size = capacity × 12, so capacity 10 gives 120. The later shift left and
            // logical shift right by 32 zero-extend it before it goes to sub_00412C50 with
            // register 6 = 8.
            long product = (long)ctx->GetS32(30) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(5, (int)product);
        }
        ctx->SetS32(4, 5767168);
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        ctx->SetS32(6, 8);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29)), ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        ctx->SetU64(31, 0x340010UL);
        ctx->SetU64(5, ctx->GetU64(5) >> 32);
        sub_00412C50(ctx, ram);
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result from sub_00412C50 skips all copying and header updates and jumps to the
        // grow step with the flag reloaded; the header still describes the old buffer.
        bool branch_344188 = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29)))));
        if (branch_344188)
        {
            goto L_34417c;
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19)))));
        // With no previous buffer the new one is installed directly; capacity and count are
        // written after the branch.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19)), ctx->GetU32(23));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19) + 4u))));
            ctx->SetU64(17, ctx->GetU64(23) + ctx->GetU64(0));
            // Register 20 = min(stored count, new count), the number of elements carried over; old
            // 5 and new 3 give 3.
            ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(21)) ? 1UL : 0UL));
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            if (ctx->GetU64(2) == 0UL)
            {
                ctx->SetU64(20, ctx->GetU64(21));
            }
            bool branch_3441b4 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(20) + -1);
            if (!branch_3441b4)
            {
                // The first pass calls sub_003DE498 on element + 8 of each carried-over slot in
                // the new buffer, before anything is copied into it.
                ctx->SetS32(18, -1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                while (true)
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    ctx->SetU64(31, 0x340060UL);
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(18))
                    {
                        break;
                    }
                }
            }
            ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19)))));
            bool branch_344210 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(20) + -1);
            if (!branch_344210)
            {
                ctx->SetS32(20, -1);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                while (true)
                {
                    // The second pass copies words +0 and +4 of each old element directly. It
                    // passes the third word to sub_003DE5E0, with register 4 = new element + 8 and
                    // register 5 = the old element's word at +8.
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(6)))));
                    ctx->SetS32(4, ctx->GetS32(3) + 8);
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                    ctx->SetS32(18, ctx->GetS32(18) + 12);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(3)), ctx->GetU32(2));
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(6) + 4u))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(3) + 4u), ctx->GetU32(2));
                    ctx->SetU64(31, 0x3400acUL);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(6) + 8u))));
                    sub_003DE5E0(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(20))
                    {
                        break;
                    }
                }
            }
            // The third pass walks the old buffer up to the count still stored in the header,
            // calling sub_003DE4A8 as in the shrink loop. The old buffer then goes to sub_00412CE0
            // and the new one is installed.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19) + 4u))));
            ctx->SetS32(2, -1);
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            bool branch_3442a0 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19)))));
            if (!branch_3442a0)
            {
                ctx->SetS32(18, -1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                while (true)
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(4) + 8u))));
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                    ctx->SetU64(31, 0x3400e4UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    sub_003DE4A8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(18))
                    {
                        break;
                    }
                }
            }
            ctx->SetS32(2, 5767168);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19)))));
            ctx->SetU64(31, 0x3400fcUL);
            ctx->SetS32(4, ctx->GetS32(2) + 21856);
            sub_00412CE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19)), ctx->GetU32(23));
        }
        // Capacity and count are written last on both the fresh-buffer and reallocated paths.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19) + 8u), ctx->GetU32(30));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(19) + 4u), ctx->GetU32(21));
    L_344168:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29)))));
    L_34417c:
        bool branch_34417c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 12);
        // Growing: starts at the header's current buffer + old × 12 and calls sub_003DE498 on
        // element + 8 of each new slot; old 2 and new 5 visit indices 2, 3 and 4.
        if (!branch_34417c)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(19)))));
            {
                long product = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            }
            ctx->SetS32(16, ctx->GetS32(21) - ctx->GetS32(22));
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            ctx->SetS32(3, -1);
            bool branch_3443c4 = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
            if (!branch_3443c4)
            {
                ctx->SetS32(18, -1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                while (true)
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    ctx->SetU64(31, 0x340148UL);
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(18))
                    {
                        break;
                    }
                }
            }
        }
        // Restores registers and the return address from the prologue's slots, then releases all
        // 176 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 160u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 144u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 128u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 112u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 96u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 80u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 64u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 48u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU64(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }
}
