using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Blends per-entry weights from a grid of 36-byte cell records. Inputs: a0 is the grid base,
    /// a1 points to two floats (x at +0, y at +4), a2 is the tag to match, and a3 is the output
    /// list. Output entries are 8 bytes each: an int16 id at +0 and a float weight at +4.
    /// </summary>
    public static unsafe void sub_00181CE8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports the entry as handled, the body is skipped and the stack
        // pointer is never adjusted.
        if (RuntimeDispatcher.CheckEntry(0x00181CE8, ctx, ram)) return;

        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+4)); // 0x00181CE8: lwc1 $f3, 0x0004($a1)
        // Reserves a 16-byte frame. Only the word at sp+0 is used, and it holds the running count
        // of output entries.
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x00181CEC: addiu $sp, $sp, -0x10
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // 0x00181CF0: lwc1 $f2, 0x0000($a1)
        // The argument registers are reused as scratch below, so the grid base, tag and output
        // list are kept in t7, t6 and t3.
        ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0)); // 0x00181CF4: addu $t7, $a0, $zero
        ctx->SetFpuBits(0, (uint) Ps2Float.CvtWS(ctx->F[3])); // 0x00181CF8: cvt.w.s $f0, $f3
        ctx->SetS32(12, (int) ctx->GetFpuBits(0)); // 0x00181CFC: mfc1 $t4, $f0
        ctx->SetU64(14, ctx->GetU64(6) + ctx->GetU64(0)); // 0x00181D00: addu $t6, $a2, $zero
        ctx->SetFpuBits(0, (uint) Ps2Float.CvtWS(ctx->F[2])); // 0x00181D04: cvt.w.s $f0, $f2
        ctx->SetS32(13, (int) ctx->GetFpuBits(0)); // 0x00181D08: mfc1 $t5, $f0
        ctx->SetU64(11, ctx->GetU64(7) + ctx->GetU64(0)); // 0x00181D0C: addu $t3, $a3, $zero
        ctx->SetFpuBits(0, ctx->GetU32(12)); // 0x00181D10: mtc1 $t4, $f0
        ctx->F[0] = Ps2Float.CvtSW((int) ctx->GetFpuBits(0)); // 0x00181D14: cvt.s.w $f0, $f0
        ctx->SetFpuBits(1, ctx->GetU32(13)); // 0x00181D18: mtc1 $t5, $f1
        ctx->F[1] = Ps2Float.CvtSW((int) ctx->GetFpuBits(1)); // 0x00181D1C: cvt.s.w $f1, $f1
        // The compare is unsigned, so a negative x cell index counts as huge and is rejected too.
        // Both indices must fall in 0..62 so that the +1 neighbours still exist.
        ctx->SetU64(2, (ulong) (ctx->GetU64(13) < (ulong) 63 ? 1 : 0)); // 0x00181D20: sltiu $v0, $t5, 0x003f
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]); // 0x00181D24: sub.s $f3, $f3, $f0
        // The branch condition is captured first because the fraction subtraction on the next line
        // sits in the delay slot. It must run whether or not the branch is taken.
        bool __branch_l0 = ctx->GetU64(2) == ctx->GetU64(0);
        // fx = x minus its integer cell index, and fy = y minus its index (computed above). These
        // fractions are the interpolation weights.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]); // 0x00181D28: sub.s $f2, $f2, $f1
        if (!__branch_l0)
        {
            // The y index is tested signed on both ends: below zero, or 63 and above, skips all
            // work and leaves the output list untouched.
            bool __branch_l1 = ctx->GetS64(12) < 0; // 0x00181D34: bltz $t4
            ctx->SetU64(2, (ulong) (ctx->GetS64(12) < (long) 63 ? 1 : 0)); // 0x00181D38: slti $v0, $t4, 0x003f
            if (!__branch_l1 && !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // 0x3F800000 is the IEEE-754 bit pattern of 1.0f.
                ctx->SetS32(1, 1065353216); // 0x00181D48: lui $at, 0x3f80
                ctx->SetFpuBits(5, ctx->GetU32(1)); // 0x00181D4C: mtc1 $at, $f5
                ctx->SetFpuBits(0, ctx->GetU32(0)); // 0x00181D50: mtc1 $zero, $f0
                ctx->F[4] = Ps2Float.Sub(ctx->F[5], ctx->F[2]); // 0x00181D54: sub.s $f4, $f5, $f2
                // f1 = 1 - fx - fy. This picks which triangle of the quad the point lies in, and
                // it is also the weight of the first corner.
                ctx->F[1] = Ps2Float.Sub(ctx->F[4], ctx->F[3]); // 0x00181D58: sub.s $f1, $f4, $f3
                // Only a strictly positive f1 takes the lower triangle. When fx + fy is exactly 1,
                // the upper path runs and its first corner gets weight 0.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // 0x00181D5C: c.lt.s $f0, $f1
                bool __branch_l2 = !ctx->Cop1Condition;
                // A cell record is 0x24 (36) bytes, and 0x8DC (2268) bytes is 63 records, so one
                // step in the x index skips 63 records.
                ctx->SetS32(2, 0x08DC); // 0x00181D60: ori $v0, $zero, 0x08dc
                if (!__branch_l2)
                { // 0x00181D64: bc1fl
                    // Lower triangle: the first corner is cell (x, y). The skip flag is always 1,
                    // so the base is set in the delay-slot add and control jumps straight to L0.
                    ctx->SetS32(3, 0x24); // 0x00181D6C: ori $v1, $zero, 0x0024
                    var __mul64_l0 = (long) ctx->GetS32(13) * (long) ctx->GetS32(2); // 0x00181D70: mult $t5, $v0
                    ctx->LO = (ulong) (int) __mul64_l0; // 0x00181D70: mult $t5, $v0
                    ctx->HI = (ulong) (int) (__mul64_l0 >> 32); // 0x00181D70: mult $t5, $v0
                    ctx->SetS32(2, (int) __mul64_l0); // 0x00181D74: mflo $v0
                    var __mul64_l1 = (long) ctx->GetS32(12) * (long) ctx->GetS32(3); // 0x00181D78: mult $t4, $v1
                    ctx->LO = (ulong) (int) __mul64_l1; // 0x00181D78: mult $t4, $v1
                    ctx->HI = (ulong) (int) (__mul64_l1 >> 32); // 0x00181D78: mult $t4, $v1
                    ctx->SetS32(3, (int) __mul64_l1); // 0x00181D7C: mflo $v1
                    int __skip_l0 = 1;
                    // Example: x = 10.25, y = 3.4 gives indices 10 and 3, so the offset is
                    // 10*0x8DC + 0x7CDC (plus 3*0x24, added at L0) = 0xD5E0. The weights are 0.35
                    // at (10,3), 0.25 at (11,3) and 0.4 at (10,4).
                    ctx->SetS32(2, ctx->GetS32(2) + 0x7CDC); // 0x00181D80: addiu $v0, $v0, 0x7cdc
                    if (__skip_l0 != 0)
                    { // 0x00181D84: b
                        goto L0;
                    }
                }
                // Upper triangle: the multiplies are repeated here because the delay-slot copy
                // above only runs on the lower path.
                ctx->SetS32(3, 0x24); // ori $v1, $zero, 0x0024
                var __mul64_l2 = (long) ctx->GetS32(13) * (long) ctx->GetS32(2); // mult $t5, $v0
                ctx->LO = (ulong) (int) __mul64_l2; // mult $t5, $v0
                ctx->HI = (ulong) (int) (__mul64_l2 >> 32); // mult $t5, $v0
                ctx->SetS32(2, (int) __mul64_l2); // mflo $v0
                var __mul64_l3 = (long) ctx->GetS32(12) * (long) ctx->GetS32(3); // mult $t4, $v1
                ctx->LO = (ulong) (int) __mul64_l3; // mult $t4, $v1
                ctx->HI = (ulong) (int) (__mul64_l3 >> 32); // mult $t4, $v1
                ctx->SetS32(3, (int) __mul64_l3); // mflo $v1
                // 0x85B8 = 0x7CDC + 0x8DC. Together with the +0x24 added to v1, this selects cell
                // (x+1, y+1).
                ctx->SetU64(4, ctx->GetU64(0) | 0x85B8); // 0x00181D88: ori $a0, $zero, 0x85b8
                // Upper-triangle weights: f1 = fx + fy - 1 for (x+1, y+1), f2 = 1 - fy for (x+1,
                // y), and f3 = 1 - fx for (x, y+1). For fx = 0.75 and fy = 0.5 these are 0.25, 0.5
                // and 0.25, which sum to 1.
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]); // 0x00181D8C: neg.s $f1, $f1
                ctx->F[2] = Ps2Float.Sub(ctx->F[5], ctx->F[3]); // 0x00181D90: sub.s $f2, $f5, $f3
                ctx->SetFpuBits(3, ctx->GetFpuBits(4)); // 0x00181D94: mov.s $f3, $f4
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // 0x00181D98: addu $v0, $v0, $a0
                ctx->SetS32(3, ctx->GetS32(3) + 0x24); // 0x00181D9C: addiu $v1, $v1, 0x0024
                L0: ;
                ctx->SetS32(2, ctx->GetS32(15) + ctx->GetS32(2)); // 0x00181DA8: addu $v0, $t7, $v0
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // 0x00181DAC: addu $v0, $v0, $v1
                // The output count starts at zero. The first corner appends without checking for
                // duplicates.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // 0x00181DB0: sw $zero, 0x0000($sp)
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00181DB4: addu $a0, $v0, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00181DB8: addu $a1, $zero, $zero
                ctx->SetS32(6, -1); // 0x00181DBC: addiu $a2, $zero, -0x1
                // A record is laid out as 4 tag bytes at +0, then 4 lists of four int16 ids at +4,
                // +12, +20 and +28.
                ctx->SetS32(3, ctx->GetS32(2) + 4); // 0x00181DC0: addiu $v1, $v0, 0x0004
                bool __do_cond_l1;
                do
                {
                    ctx->SetS32(2, (int) (sbyte) Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // 0x00181DC4: lb $v0, 0x0000($a0)
                    // The tag byte is sign-extended and compared against the full 64-bit a2. A tag
                    // of 0x80 or above therefore matches only a negative a2.
                    bool __branch_l7 = !(ctx->GetU64(2) == ctx->GetU64(14));
                    ctx->SetS32(5, ctx->GetS32(5) + 1); // 0x00181DC8: addiu $a1, $a1, 0x0001
                    if (!__branch_l7)
                    {
                        ctx->SetS32(5, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // 0x00181DCC: lh $a1, 0x0000($v1)
                        // A first id of -1 marks an empty list. The search ends at the first
                        // matching tag even when its list is empty, so later tags are not tried.
                        bool __branch_l3 = ctx->GetU64(5) == ctx->GetU64(6); // 0x00181DD8: beq $a1, $a2
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00181DE0: addu $a3, $zero, $zero
                        if (__branch_l3)
                        {
                            break;
                        }
                        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0)); // 0x00181DE8: addu $a2, $v1, $zero
                        ctx->SetS32(8, -1); // 0x00181DEC: addiu $t0, $zero, -0x1
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // 0x00181DF8: lw $v0, 0x0000($sp)
                        bool __do_cond_l0;
                        do
                        {
                            ctx->SetS32(7, ctx->GetS32(7) + 1); // 0x00181E00: addiu $a3, $a3, 0x0001
                            ctx->SetS32(6, ctx->GetS32(6) + 2); // 0x00181E04: addiu $a2, $a2, 0x0002
                            // At most four ids are taken per list. After the fourth, no -1
                            // terminator is read.
                            ctx->SetU64(4, (ulong) (ctx->GetS64(7) < (long) 4 ? 1 : 0)); // 0x00181E08: slti $a0, $a3, 0x0004
                            // Entry address = count * 8 + output base. The count is bumped and
                            // saved before the id and weight are written.
                            ctx->SetS32(3, (int) ctx->GetU32(2) << 3); // 0x00181E0C: sll $v1, $v0, 3
                            ctx->SetS32(2, ctx->GetS32(2) + 1); // 0x00181E10: addiu $v0, $v0, 0x0001
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(11)); // 0x00181E34: addu $v1, $v1, $t3
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // 0x00181E38: sw $v0, 0x0000($sp)
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort) ctx->GetU32(5)); // 0x00181E40: sh $a1, 0x0000($v1)
                            bool __branch_l4 = ctx->GetU64(4) == ctx->GetU64(0); // 0x00181E44: beqzl $a0
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+4, ctx->GetFpuBits(1)); // 0x00181E48: swc1 $f1, 0x0004($v1)
                            if (__branch_l4)
                            {
                                goto L1;
                            }
                            ctx->SetS32(5, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // 0x00181E14: lh $a1, 0x0000($a2)
                            __do_cond_l0 = !(ctx->GetU64(5) == ctx->GetU64(8)); // 0x00181E18: bne $a1, $t0
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // 0x00181E50: lw $v0, 0x0000($sp)
                        } while (__do_cond_l0);
                        int __skip_l1 = 1;
                        // v0 was overwritten by the list walk, so the row stride is reloaded for
                        // the next corner's multiply. L1 does the same for the paths that arrive
                        // there.
                        ctx->SetS32(2, 0x08DC); // 0x00181E54: ori $v0, $zero, 0x08dc
                        if (__skip_l1 != 0)
                        { // 0x00181E58: b
                            goto L2;
                        }
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8); // addiu $v1, $v1, 0x0008
                    ctx->SetU64(2, (ulong) (ctx->GetS64(5) < (long) 4 ? 1 : 0)); // slti $v0, $a1, 0x0004
                    __do_cond_l1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $a0, $a0, 0x0001
                } while (__do_cond_l1);
                L1: ;
                ctx->SetS32(2, 0x08DC); // ori $v0, $zero, 0x08dc
                L2: ;
                // The second corner is cell (x+1, y) in both triangles, and it is blended with
                // weight f2.
                ctx->SetS32(3, 0x24); // 0x00181E5C: ori $v1, $zero, 0x0024
                var __mul64_l4 = (long) ctx->GetS32(13) * (long) ctx->GetS32(2); // 0x00181E60: mult $t5, $v0
                ctx->LO = (ulong) (int) __mul64_l4; // 0x00181E60: mult $t5, $v0
                ctx->HI = (ulong) (int) (__mul64_l4 >> 32); // 0x00181E60: mult $t5, $v0
                ctx->SetS32(2, (int) __mul64_l4); // 0x00181E64: mflo $v0
                var __mul64_l5 = (long) ctx->GetS32(12) * (long) ctx->GetS32(3); // 0x00181E68: mult $t4, $v1
                ctx->LO = (ulong) (int) __mul64_l5; // 0x00181E68: mult $t4, $v1
                ctx->HI = (ulong) (int) (__mul64_l5 >> 32); // 0x00181E68: mult $t4, $v1
                ctx->SetS32(3, (int) __mul64_l5); // 0x00181E6C: mflo $v1
                ctx->SetU64(4, ctx->GetU64(0) | 0x85B8); // 0x00181E70: ori $a0, $zero, 0x85b8
                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00181E78: addu $t0, $sp, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00181E7C: addu $a1, $zero, $zero
                ctx->SetS32(6, -1); // 0x00181E80: addiu $a2, $zero, -0x1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // 0x00181E84: addu $v0, $v0, $a0
                ctx->SetS32(2, ctx->GetS32(15) + ctx->GetS32(2)); // 0x00181E88: addu $v0, $t7, $v0
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // 0x00181E8C: addu $v0, $v0, $v1
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00181E90: addu $a0, $v0, $zero
                ctx->SetS32(3, ctx->GetS32(2) + 4); // 0x00181E94: addiu $v1, $v0, 0x0004
                bool __do_cond_l4;
                do
                {
                    ctx->SetS32(2, (int) (sbyte) Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // 0x00181E98: lb $v0, 0x0000($a0)
                    bool __branch_l12 = !(ctx->GetU64(2) == ctx->GetU64(14));
                    ctx->SetS32(5, ctx->GetS32(5) + 1); // 0x00181E9C: addiu $a1, $a1, 0x0001
                    if (!__branch_l12)
                    {
                        // t1 keeps the start of the matched list, and later ids are fetched by
                        // index (a3 * 2 bytes).
                        ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0)); // 0x00181EA0: addu $t1, $v1, $zero
                        ctx->SetS32(5, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(9))); // 0x00181EA4: lh $a1, 0x0000($t1)
                        bool __branch_l5 = ctx->GetU64(5) == ctx->GetU64(6); // 0x00181EB0: beq $a1, $a2
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00181EB8: addu $v1, $zero, $zero
                        if (__branch_l5)
                        {
                            break;
                        }
                        ctx->SetS32(10, -1); // 0x00181EC4: addiu $t2, $zero, -0x1
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))); // 0x00181ED0: lw $v0, 0x0000($t0)
                        while (true)
                        {
                            ctx->SetS32(7, ctx->GetS32(3) + 1); // 0x00181ED4: addiu $a3, $v1, 0x0001
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00181ED8: addu $a0, $zero, $zero
                            // With an empty output list the search is skipped. a0 stays 0, equal
                            // to the count, so the id is appended.
                            bool __branch_l8 = ctx->GetS64(2) <= 0; // 0x00181EDC: blez $v0
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00181EE4: addu $a2, $v0, $zero
                            if (!__branch_l8)
                            {
                                // Slot 0 is checked on its own. On a match its weight gains f2 and
                                // control jumps to L3, where a0 = 0 differs from the count, so
                                // nothing is appended.
                                ctx->SetS32(2, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(11))); // 0x00181EEC: lh $v0, 0x0000($t3)
                                if (!(ctx->GetU64(2) == ctx->GetU64(5)))
                                { // bne $v0, $a1
                                    ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $a0, $a0, 0x0001
                                }
                                else
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4)); // lwc1 $f0, 0x0004($t3)
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
                                    int __skip_l2 = 1;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetFpuBits(0)); // swc1 $f0, 0x0004($t3)
                                    if (__skip_l2 != 0)
                                    { // b
                                        goto L3;
                                    }
                                }
                                while (true)
                                {
                                    // Linear search through the rest of the output. When the id is
                                    // absent, a0 ends equal to the count.
                                    ctx->SetU64(2, (ulong) (ctx->GetS64(4) < ctx->GetS64(6) ? 1 : 0)); // 0x00181F00: slt $v0, $a0, $a2
                                    bool __do_cond_l2 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int) ctx->GetU32(4) << 3); // 0x00181F04: sll $v0, $a0, 3
                                    if (__do_cond_l2)
                                    { // beq $v0, $zero
                                        goto L3;
                                    }
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(11)); // 0x00181F10: addu $v0, $v0, $t3
                                    ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // 0x00181F18: lh $v1, 0x0000($v0)
                                    if (ctx->GetU64(3) == ctx->GetU64(5))
                                    { // 0x00181F20: beq $v1, $a1
                                        break;
                                    }
                                    ctx->SetS32(4, ctx->GetS32(4) + 1); // 0x00181F14: addiu $a0, $a0, 0x0001
                                }
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // 0x00181F28: lwc1 $f0, 0x0004($v0)
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // 0x00181F2C: add.s $f0, $f0, $f2
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0)); // 0x00181F30: swc1 $f0, 0x0004($v0)
                            }
                            L3: ;
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))); // 0x00181F3C: lw $v0, 0x0000($t0)
                            // Appends only when the search ran off the end. A repeated id merges
                            // into the existing entry by summing weights instead of adding a row.
                            bool __do_cond_l3 = !(ctx->GetU64(4) == ctx->GetU64(2)); // beq $a0, $v0
                            // a3 counts ids consumed from this list. Reaching 4 moves on to the
                            // next corner without reading a terminator.
                            ctx->SetU64(2, (ulong) (ctx->GetS64(7) < (long) 4 ? 1 : 0)); // 0x00181F44: slti $v0, $a3, 0x0004
                            if (!__do_cond_l3)
                            {
                                ctx->SetS32(2, (int) ctx->GetU32(4) << 3); // 0x00181F4C: sll $v0, $a0, 3
                                ctx->SetS32(3, ctx->GetS32(4) + 1); // 0x00181F50: addiu $v1, $a0, 0x0001
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(11)); // 0x00181F54: addu $v0, $v0, $t3
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3)); // 0x00181F58: sw $v1, 0x0000($t0)
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort) ctx->GetU32(5)); // 0x00181F60: sh $a1, 0x0000($v0)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4, ctx->GetFpuBits(2)); // 0x00181F68: swc1 $f2, 0x0004($v0)
                                ctx->SetU64(2, (ulong) (ctx->GetS64(7) < (long) 4 ? 1 : 0)); // slti $v0, $a3, 0x0004
                            }
                            bool __branch_l6 = ctx->GetU64(2) == ctx->GetU64(0); // 0x00181F6C: beqz $v0
                            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0)); // addu $v1, $a3, $zero
                            if (__branch_l6)
                            {
                                goto L4;
                            }
                            ctx->SetS32(2, (int) ctx->GetU32(7) << 1); // 0x00181F70: sll $v0, $a3, 1
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9)); // 0x00181F74: addu $v0, $v0, $t1
                            // A -1 id ends the list early, and the next corner follows.
                            ctx->SetS32(5, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // 0x00181F78: lh $a1, 0x0000($v0)
                            if (ctx->GetU64(5) == ctx->GetU64(10))
                            { // beq $a1, $t2
                                break;
                            }
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))); // 0x00181F88: lw $v0, 0x0000($t0)
                        }
                        int __skip_l3 = 1;
                        ctx->SetS32(2, 0x08DC); // 0x00181F8C: ori $v0, $zero, 0x08dc
                        if (__skip_l3 != 0)
                        { // b
                            goto L5;
                        }
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8); // addiu $v1, $v1, 0x0008
                    ctx->SetU64(2, (ulong) (ctx->GetS64(5) < (long) 4 ? 1 : 0)); // slti $v0, $a1, 0x0004
                    __do_cond_l4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $a0, $a0, 0x0001
                } while (__do_cond_l4);
                L4: ;
                ctx->SetS32(2, 0x08DC); // ori $v0, $zero, 0x08dc
                L5: ;
                // The third corner is cell (x, y+1): 0x7CDC for row x plus one record (0x24). It
                // is blended with weight f3.
                ctx->SetS32(3, 0x24); // 0x00181FA0: ori $v1, $zero, 0x0024
                var __mul64_l6 = (long) ctx->GetS32(13) * (long) ctx->GetS32(2); // 0x00181FA8: mult $t5, $v0
                ctx->LO = (ulong) (int) __mul64_l6; // 0x00181FA8: mult $t5, $v0
                ctx->HI = (ulong) (int) (__mul64_l6 >> 32); // 0x00181FA8: mult $t5, $v0
                ctx->SetS32(2, (int) __mul64_l6); // 0x00181FAC: mflo $v0
                var __mul64_l7 = (long) ctx->GetS32(12) * (long) ctx->GetS32(3); // 0x00181FB0: mult $t4, $v1
                ctx->LO = (ulong) (int) __mul64_l7; // 0x00181FB0: mult $t4, $v1
                ctx->HI = (ulong) (int) (__mul64_l7 >> 32); // 0x00181FB0: mult $t4, $v1
                ctx->SetS32(3, (int) __mul64_l7); // 0x00181FB4: mflo $v1
                ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0)); // addu $t1, $sp, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00181FC4: addu $a1, $zero, $zero
                ctx->SetS32(7, -1); // addiu $a3, $zero, -0x1
                ctx->SetS32(2, ctx->GetS32(2) + 0x7CDC); // 0x00181FC8: addiu $v0, $v0, 0x7cdc
                ctx->SetS32(3, ctx->GetS32(3) + 0x24); // 0x00181FCC: addiu $v1, $v1, 0x0024
                ctx->SetS32(2, ctx->GetS32(15) + ctx->GetS32(2)); // 0x00181FD4: addu $v0, $t7, $v0
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // 0x00181FD8: addu $v0, $v0, $v1
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00181FDC: addu $a0, $v0, $zero
                ctx->SetS32(3, ctx->GetS32(2) + 4); // 0x00181FE0: addiu $v1, $v0, 0x0004
                bool __do_cond_l5;
                do
                {
                    ctx->SetS32(2, (int) (sbyte) Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // 0x00181FE4: lb $v0, 0x0000($a0)
                    if (!(ctx->GetU64(2) == ctx->GetU64(14)))
                    { // bne $v0, $t6
                        ctx->SetS32(5, ctx->GetS32(5) + 1); // 0x00181FE8: addiu $a1, $a1, 0x0001
                    }
                    else
                    {
                        // Same tag search and merge as the second corner, but with a2 holding the
                        // id, a1 the search index and a3 the count.
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // 0x00182028: addu $a0, $v1, $zero
                        ctx->SetS32(6, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))); // 0x0018202C: lh $a2, 0x0000($a0)
                        bool __branch_l9 = ctx->GetU64(6) == ctx->GetU64(7); // 0x00182038: beq $a2, $a3
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00182040: addu $v1, $zero, $zero
                        if (__branch_l9)
                        {
                            // An empty matched list here ends the routine, since this is the last
                            // corner.
                            break;
                        }
                        ctx->SetS32(10, -1); // 0x0018204C: addiu $t2, $zero, -0x1
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))); // 0x00182058: lw $v0, 0x0000($t1)
                        while (true)
                        {
                            ctx->SetS32(8, ctx->GetS32(3) + 1); // 0x0018205C: addiu $t0, $v1, 0x0001
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00182060: addu $a1, $zero, $zero
                            bool __branch_l10 = ctx->GetS64(2) <= 0; // 0x00182064: blez $v0
                            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0)); // 0x0018206C: addu $a3, $v0, $zero
                            if (!__branch_l10)
                            {
                                ctx->SetS32(2, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(11))); // 0x00182074: lh $v0, 0x0000($t3)
                                if (!(ctx->GetU64(2) == ctx->GetU64(6)))
                                { // 0x00182090: bne $v0, $a2
                                    ctx->SetS32(5, ctx->GetS32(5) + 1); // 0x00182094: addiu $a1, $a1, 0x0001
                                }
                                else
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4)); // lwc1 $f0, 0x0004($t3)
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // add.s $f0, $f0, $f3
                                    int __skip_l4 = 1;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetFpuBits(0)); // swc1 $f0, 0x0004($t3)
                                    if (__skip_l4 != 0)
                                    { // b
                                        goto L6;
                                    }
                                }
                                while (true)
                                {
                                    ctx->SetU64(2, (ulong) (ctx->GetS64(5) < ctx->GetS64(7) ? 1 : 0)); // 0x00182098: slt $v0, $a1, $a3
                                    bool __do_cond_l6 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int) ctx->GetU32(5) << 3); // 0x0018209C: sll $v0, $a1, 3
                                    if (__do_cond_l6)
                                    { // 0x001820A0: beq $v0, $zero
                                        goto L6;
                                    }
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(11)); // 0x001820A4: addu $v0, $v0, $t3
                                    ctx->SetS32(3, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // 0x001820A8: lh $v1, 0x0000($v0)
                                    if (ctx->GetU64(3) == ctx->GetU64(6))
                                    { // 0x001820B0: beq $v1, $a2
                                        break;
                                    }
                                    ctx->SetS32(5, ctx->GetS32(5) + 1); // 0x001820AC: addiu $a1, $a1, 0x0001
                                }
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // 0x001820B8: lwc1 $f0, 0x0004($v0)
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // 0x001820BC: add.s $f0, $f0, $f3
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0)); // 0x001820C0: swc1 $f0, 0x0004($v0)
                            }
                            L6: ;
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))); // 0x001820CC: lw $v0, 0x0000($t1)
                            bool __do_cond_l7 = !(ctx->GetU64(5) == ctx->GetU64(2)); // beq $a1, $v0
                            ctx->SetU64(2, (ulong) (ctx->GetS64(8) < (long) 4 ? 1 : 0)); // 0x001820D4: slti $v0, $t0, 0x0004
                            if (!__do_cond_l7)
                            {
                                ctx->SetS32(2, (int) ctx->GetU32(5) << 3); // 0x001820DC: sll $v0, $a1, 3
                                ctx->SetS32(3, ctx->GetS32(5) + 1); // 0x001820E0: addiu $v1, $a1, 0x0001
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(11)); // 0x001820E4: addu $v0, $v0, $t3
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(3)); // 0x001820E8: sw $v1, 0x0000($t1)
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort) ctx->GetU32(6)); // 0x001820F0: sh $a2, 0x0000($v0)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4, ctx->GetFpuBits(3)); // 0x001820F8: swc1 $f3, 0x0004($v0)
                                ctx->SetU64(2, (ulong) (ctx->GetS64(8) < (long) 4 ? 1 : 0)); // slti $v0, $t0, 0x0004
                            }
                            bool __branch_l11 = ctx->GetU64(2) == ctx->GetU64(0); // 0x00182100: beqz $v0
                            ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0)); // 0x00182104: addu $v1, $t0, $zero
                            if (__branch_l11)
                            {
                                goto L7;
                            }
                            ctx->SetS32(2, (int) ctx->GetU32(8) << 1); // 0x00182108: sll $v0, $t0, 1
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // 0x0018210C: addu $v0, $v0, $a0
                            ctx->SetS32(6, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // 0x00182110: lh $a2, 0x0000($v0)
                            if (ctx->GetU64(6) == ctx->GetU64(10))
                            { // 0x00182118: beq $a2, $t2
                                break;
                            }
                            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))); // 0x00182114: lw $v0, 0x0000($t1)
                        }
                        // The third corner's list is finished, so the routine leaves the tag scan
                        // and returns.
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8); // addiu $v1, $v1, 0x0008
                    ctx->SetU64(2, (ulong) (ctx->GetS64(5) < (long) 4 ? 1 : 0)); // slti $v0, $a1, 0x0004
                    __do_cond_l5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $a0, $a0, 0x0001
                } while (__do_cond_l5);
            }
        }

        // Every path joins here. The frame is released, so the count kept at sp+0 is dropped on
        // return.
        L7: ;
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
