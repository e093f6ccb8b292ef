/*
 * Tests a ray against an axis-aligned box with the slab method and, on a hit, moves points between
 * coordinate spaces through calls reached via object tables. The routine saves registers and
 * builds a 464-byte frame. A table call on the object in register 5 returns a box, and a
 * three-axis loop narrows an entry/exit interval from an origin (register 6) and a direction
 * (register 7). If the interval survives, more table calls return a second object whose model data
 * supplies 4x4 blocks used to transform the origin and the vector at register 8. Register 2
 * returns 1 on success and 0 on any miss or failed step; every path runs one shared epilogue.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// CheckEntry may take over the call, and then the body is skipped entirely, with no frame or
    /// saved registers.
    /// </summary>
    public static unsafe void sub_0018BC78(Castaway.Core.CpuContext* ctx, byte* ram) { if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x018BC78u, ctx, ram)) return;
        // The 464-byte frame holds the following: scratch at 0..255, a pointer at 264, the
        // incoming register 10 at 260, the return address at 272, registers 16-23 and 30 as
        // 128-bit values at 288..416, and FPU registers 20-23 at 432..456.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-464)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
        // Incoming registers are moved into saved registers so they survive calls. s0=reg6
        // (origin), s3=reg8, s4=0 (loop counter), s5=reg5 (object), s6=reg7 (direction), s7=reg9,
        // s8=reg11. Adding register 0, which always reads zero, makes each one a plain copy.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(23));
        // Register 5 becomes s5+4, the base that the first table call's 16-bit adjustment is added
        // to.
        ctx->SetS32(5, (int)(ctx->GetS32(21) + 4));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(30));
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        // FPU registers 20-23 carry the interval and thresholds across sub_0035D6E8 calls, so
        // their caller values are saved here and reloaded in the epilogue.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 456u, ctx->GetFpuBits(23));
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetFpuBits(22));
        ctx->SetU64(30, ctx->GetU64(11) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 440u, ctx->GetFpuBits(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetFpuBits(20));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        // F23 gets a fixed bit pattern built from an upper half and an OR of the low bits. Each
        // axis compares the result of sub_0035D6E8 against it to choose between the parallel test
        // and the division path.
        ctx->SetS32(1, (int)953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871ul);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        // The first table call works as follows. The table pointer is at [s5+24], a signed 16-bit
        // adjustment at +32 is added to s5+4 to form the receiver, and the target address is at
        // +36. Register 31 is set to the continuation before the indirect call.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
        ctx->SetFpuBits(22, ctx->GetU32(0));
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        uint tempU32 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0018BCFCUL);
        // Register 10 is parked at sp+260 because the indirect call may overwrite it. It is
        // reloaded into register 11 as an argument for sub_0040A980.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260u, ctx->GetU32(10));
        Castaway.Core.RuntimeDispatcher.CallIndirect(tempU32, ctx, ram);
        // sp+264 keeps the address sp+256, so after the loop register 7 can point at the slot
        // where the final interval value is stored.
        ctx->SetS32(3, (int)(ctx->GetS32(29) + 256));
        ctx->SetS32(18, (int)(ctx->GetS32(29) + 80));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(3));
        ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
        ctx->SetS32(3, (int)4915200);
        // The call's result in register 2 points at two 3-float vectors, which are copied to
        // sp+16..27 (lower bounds) and sp+28..39 (upper bounds). Each 12-byte copy is an unaligned
        // 8-byte left/right load-store pair plus one word.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(5));
        // The word at 4915200+7104 seeds F20, the running exit value. It is also written to [s7]
        // and to sp+256 before any axis is tested.
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 7104u));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 19u);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 12u);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 35u);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 28u);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(4));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetFpuBits(0));
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)4915200);
        // The vector at s3 is copied to sp+64..72. The origin at the incoming register 6 is copied
        // to both sp+80..88 and sp+48..56. The loop reads sp+80, and sp+48 is later transformed.
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        // s0 is redirected to the direction vector, so the loop can walk its three components.
        ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(4));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(5));
        // The word at 4915200+7108 seeds F21, the running entry value. The loop only raises it.
        ctx->SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7108u));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(4));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(5));
        // Each pass handles axis i, for i from 0 to 2. s2 points at origin component sp+80+4i, s1
        // at lower bound sp+16+4i (upper bound at +12), and s0 at direction component i.
        bool continueLoop;
        do
        {
            ctx->SetU64(31, 0x0018BDA0UL);
            // The direction component is passed in F12, and its result in F0 decides the branch.
            // Register 31 is set first so the call returns into this loop.
            ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[23]);
            // When F0 is not below F23, control falls to the division path, and only the origin
            // component is loaded here.
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            else
            {
                // This is the parallel case: no division is done, and the origin component must
                // lie inside [lower, upper]. For example, with bounds 1..5, origin 0 gives 0<1 and
                // exits with 0, while origin 3 passes both checks and the loop continues.
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool belowStart = ctx->Cop1Condition;
                // Register 2 is cleared before each exit branch, so a jump to afterScan always
                // reports a miss.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (belowStart) goto afterScan;
                // The upper bound is compared with the origin here, and the shared exit test at
                // rangeChecked rejects when upper < origin.
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                goto rangeChecked;
            }
            // The division path computes t0=(lower-origin)/dir and t1=(upper-origin)/dir for this
            // axis, in F3 and F1.
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->F[3] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[3]);
            bool inOrder = !ctx->Cop1Condition;
            ctx->SetFpuBits(0, ctx->GetFpuBits(3));
            // The two values are swapped so that F3 <= F1. For example, with lower 2, upper 6,
            // origin 0 and dir -2: t0=-1 and t1=-3, so after the swap F3=-3 and F1=-1.
            if (!inOrder)
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(1));
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            }
            // F21 keeps the largest entry value seen so far and F20 the smallest exit value. For
            // example, with F21=0, F20=10 and an axis giving 2..7, they become 2 and 7.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[3]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(21, ctx->GetFpuBits(3));
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(20, ctx->GetFpuBits(1));
            }
            // A negative exit value means the box lies entirely behind the origin, so the test
            // fails. F22 holds the bits copied from register 0 at entry.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
            bool belowFloor = ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (belowFloor) goto afterScan;
            // The interval is empty when exit < entry, which also ends with 0. The parallel branch
            // joins here with its own comparison result.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
        rangeChecked: ;
            bool outOfRange = ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (outOfRange) goto afterScan;
            // Advance to the next axis. The counter, origin, bound and direction pointers each
            // step by one 4-byte component.
            ctx->SetS32(20, (int)(ctx->GetS32(20) + 1));
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 4));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
            // Register 2 is 1 while more axes remain. On normal loop exit it is 0, which the next
            // block replaces with 1.
            ctx->SetU64(2, (ctx->GetS64(20) < 3L) ? 1UL : 0UL);
            continueLoop = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
        } while (continueLoop);
        // All three axes passed, so register 2 becomes 1. The direction is scaled by F20, giving
        // the offset to the exit point. F20 itself is stored at sp+256 through the pointer kept at
        // sp+264.
        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        ctx->SetS32(2, (int)1);
        ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(20));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        // The point is origin (sp+80) plus scaled direction. It is written to sp+96..104, and the
        // offset is written to sp+112..120.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(3));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(5));
        // The computed point overwrites sp+64..72, replacing the earlier copy of the vector from
        // s3.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103u);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96u);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(4));
    // Register 2 is nonzero only when the loop completed. Every early exit cleared it.
    afterScan: ;
        bool noHit = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(21) + 4));
        if (!noHit)
        {
            // The second table call uses the same table pointer at [s5+24], with the adjustment at
            // +56, the target at +60, and the receiver s5+4. Its result is kept in s1.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
            uint tempU32_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0018BEFCUL);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(tempU32_2, ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result ends the routine with 0.
            bool noObject = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (noObject) goto restoreRegisters;
            // If the word at [s1+44] is zero, the routine also returns 0. Register 16 is reloaded
            // before that branch because restoreFromS1 skips its reload.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            bool noModel = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            if (noModel) goto restoreFromS1;
            ctx->SetU64(31, 0x0018BF1CUL);
            // s0=sp+128 and the result of sub_00453B88 are passed to sub_003C7878. The four
            // 16-byte rows at sp+128..184 are then read as a matrix.
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 128));
            sub_00453B88(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0018BF28UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003C7878(ctx, ram);
            // The point x,y,z from sp+48..56 is transformed as x*row0 + y*row1 + z*row2 + row3.
            // For example, with identity rows and row3 (1,2,3), the point (4,5,6) becomes (5,7,9).
            ctx->SetFpuBits(10, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(11, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[10], ctx->F[2]);
            ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[11], ctx->F[6]);
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[10], ctx->F[1]);
            ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[11], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);
            ctx->SetFpuBits(7, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[11], ctx->F[3]);
            ctx->SetFpuBits(8, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetFpuBits(9, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
            ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[4]);
            ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
            ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
            ctx->F[9] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
            // The untransformed point is written to sp+96..104, and that address is later passed
            // as register 5.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(10));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(11));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(7));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            // The transformed point goes to sp+112..120 and is then copied over sp+48..56,
            // replacing the original.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 119u);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 112u);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
            // When the word at [[s1+44]+24] is nonzero, the transformed point at sp+48 is
            // multiplied by a fixed constant. Otherwise it is left unchanged.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            bool noScale = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            if (!noScale)
            {
                ctx->SetS32(1, (int)964689920);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(3));
            }
            // The third table call reads its table at [s5] (offset 0), adds the adjustment at +224
            // to s5 itself, and jumps to the target at +228. The result, kept in s0, serves as an
            // index below.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u));
            uint tempU32_3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0018C028UL);
            ctx->SetS32(4, (int)(ctx->GetS32(21) + ctx->GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(tempU32_3, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // The arguments are set up for sub_0040A980. Register 4 is [[s1+44]+76] + s0*32, so
            // s0=3 adds 96. Register 5 is sp+96, register 6 is sp+48, register 7 is the direction,
            // register 8 is s3, register 9 is s7, register 10 is 1, register 11 is the saved
            // incoming register 10, and [sp] holds s8.
            ctx->SetS32(5, (int)4915200);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            ctx->SetS32(3, (int)(ctx->GetU32(16) << 5));
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 7104u));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 96));
            // [s7] is reset to the global at 4915200+7104 before the call, the same starting value
            // it got at entry.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetFpuBits(0));
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 48));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(30));
            ctx->SetS32(11, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0018C06CUL);
            ctx->SetS32(10, (int)1);
            sub_0040A980(ctx, ram);
            // If sub_0040A980 returns zero, the routine returns 0.
            bool failed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (failed) goto restoreRegisters;
            // When s8 is non-null, the index from the third table call is stored at [s8+8].
            if (ctx->GetU64(30) != ctx->GetU64(0))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8u, ctx->GetU32(16));
            }
            // Whatever value the call left at [s7] is replaced by its square root.
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x0018C098UL);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            // sub_00453B88 is called again on [s1+44]. The 64 bytes at its returned address are
            // copied as four rows to sp+192..255.
            sub_00453B88(ctx, ram);
            ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(2)));
            // The vector at s3 is transformed with the same row formula as above, using the rows
            // at sp+192, 208, 224 and 240. The result is staged at sp+112..120.
            ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(3));
            ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetFpuBits(8, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(3));
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(2) + 32u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
            ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
            ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(3));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->SetFpuBits(7, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[4]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
            ctx->SetFpuBits(7, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[8], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
            ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(3));
            ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[7]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(3));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119u);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112u);
            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            // The transformed vector is written back over the three floats at s3.
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 7u);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(7));
            // Register 2 is set to 1, so both remaining paths report success. If [[s1+44]+24] is
            // nonzero, the s3 vector is then multiplied by a second fixed constant.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            bool noNormalScale = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (noNormalScale) goto restoreRegisters;
            ctx->SetS32(1, (int)1166016512);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(3));
            goto restoreRegisters;
        }
        // This is reached only when the loop missed. It returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    // Register 2 already holds the result (1 or 0). From here the saved registers and FPU words
    // are reloaded from the same frame offsets they were saved to.
    restoreRegisters:
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
    // This entry point skips only register 16's reload, which the [s1+44] check already did.
    restoreFromS1:
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        // The caller's return address is reloaded from sp+272, because the calls above replaced
        // register 31.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetFpuBits(23, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 456u));
        ctx->SetFpuBits(22, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 440u));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
        // The 464-byte frame is released before control returns through OnReturn to the address in
        // register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 464));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
