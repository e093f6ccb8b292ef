using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Source: 0x00302D98
    public static unsafe void sub_00302D98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry, return before the prologue, so no frame is
        // pushed and no register is saved.
        if (RuntimeDispatcher.CheckEntry(0x00302D98, ctx, ram)) return;
        // This opens a 112-byte frame. Bytes 0..15 are a scratch copy of four floats, 16 holds
        // r31, 32..95 hold r16..r19 as 128-bit values, and 96/104 hold f20/f21. The epilogue reads
        // the same offsets and adds 112 back, so any change to the layout must change both.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // sq $r16, 80($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // sq $r17, 64($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // move $r16, $r4
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $r18, 48($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // move $r17, $r5
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $r19, 32($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // move $r18, $r6
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // sd $r31, 16($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)ctx->GetU64(31));
        // swc1 $f21, 104($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(21));
        // swc1 $f20, 96($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(20));
        // lw $r2, 0($r16)
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        // The condition is taken from r2 before the next line. The move into r19 is the branch
        // delay slot and runs on both paths.
        bool cond_0x00302DC8 = (ctx->GetU64(2) == ctx->GetU64(0));
        // move $r19, $r7
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // Field 0 of the r16 record is nonzero: call sub_00440560 with f12 = the float at +36, f13
        // = 1.0, r5 = 1, and r4 = the pointer read at 0x004A_0000 - 22744.
        if (!cond_0x00302DC8) {
            // lui $r2, 0x004A_0000
            ctx->SetS32(2, 0x004A_0000);
            // lwc1 $f12, 36($r16)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            // lw $r4, -22744($r2)
            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
            // lui $r1, 0x3F80_0000
            ctx->SetS32(1, 0x3F80_0000);
            // mtc1 $r1, $f13
            ctx->SetFpuBits(13, ctx->GetU32(1));
            // jal 0x00440560
            ctx->SetU64(31, 0x00302DEC);
            // a1 is set after r31 but before the call because it is the delay slot of the jal. The
            // callee must see r5 = 1.
            ctx->SetS32(5, 1);
            sub_00440560(ctx, ram);
        }
        // lw $r2, 32($r16)
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // The word at +32 gates all remaining work. When it is zero, r16 is restored here (the
        // branch's delay slot) and control falls straight to the shared epilogue.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            // lq $r16, 80($r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        } else {
            // lw $r2, 4($r16)
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // lw $r2, 12($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            } else {
                // lw $r2, 64($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
                // lwc1 $f0, 0($r2)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                // swc1 $f0, 0($r29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                // lwc1 $f1, 4($r2)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                // swc1 $f1, 4($r29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                // lwc1 $f0, 8($r2)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                // swc1 $f0, 8($r29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
                // lwc1 $f2, 12($r2)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                // The null test on r18 is evaluated before the store at offset 12. That store is
                // the branch delay slot and always runs.
                bool cond_0x00302E54 = (ctx->GetU64(18) == ctx->GetU64(0));
                // swc1 $f2, 12($r29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(2));
                // With r18 null, the four floats copied from the pointer at +64 go to the shared
                // block unchanged.
                if (!cond_0x00302E54) {
                    // The r19 test is read before r3 is loaded, because that load is the delay
                    // slot. The load is repeated inside the branch, so r3 holds 0x004A_0000 on
                    // every path into the copy below.
                    bool cond_noSecondScale = (ctx->GetU64(19) == ctx->GetU64(0));
                    // lui $r3, 0x004A_0000
                    ctx->SetS32(3, 0x004A_0000);
                    // With both r18 and r19 non-null, component 12 becomes src[12] * r18[12] +
                    // r19[12]. Example: 0.5 * 2.0 + 0.25 = 1.25. Components 0, 4 and 8 are not
                    // scaled.
                    if (!cond_noSecondScale) {
                        // lwc1 $f0, 12($r18)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                        // lwc1 $f1, 12($r19)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                        // mul.s $f0, $f2, $f0
                        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        // add.s $f0, $f0, $f1
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        // swc1 $f0, 12($r29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
                        // lui $r3, 0x004A_0000
                        ctx->SetS32(3, 0x004A_0000);
                    }
                } else {
                    // lui $r3, 0x004A_0000
                    ctx->SetS32(3, 0x004A_0000);
                }
                // lwc1 $f0, 0($r29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                // lw $r2, -22744($r3)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-22744)));
                // swc1 $f0, 96($r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96, ctx->GetFpuBits(0));
                // addiu $r2, $r2, 96
                ctx->SetS32(2, ctx->GetS32(2) + 96);
                // lwc1 $f0, 4($r29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                // swc1 $f0, 4($r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                // lwc1 $f1, 8($r29)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                // swc1 $f1, 8($r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
                // lwc1 $f0, 12($r29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                // swc1 $f0, 12($r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                // lw $r2, 12($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            }
            // This stage tests field 12 and uses the four-float record at +48 as times t0..t3. The
            // chain below needs every time nonzero and t0 < t1 < t2 < t3 (strict), or the stage
            // does nothing. The strict order keeps both divisions below from dividing by zero. A
            // NaN fails every comparison here and also skips the stage.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // lw $r2, 8($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            } else {
                // lw $r2, 48($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                // mtc1 $r0, $f2
                ctx->SetFpuBits(2, ctx->GetU32(0));
                // lwc1 $f4, 0($r2)
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                // c.eq.s $f4, $f2
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[2]);
                // An exact 0.0 in any slot counts as unset and skips the stage.
                if (ctx->Cop1Condition) {
                    // lw $r2, 8($r16)
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                } else {
                    // lwc1 $f1, 4($r2)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    // c.eq.s $f1, $f2
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);
                    if (ctx->Cop1Condition) {
                        // lw $r2, 8($r16)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    } else {
                        // lwc1 $f0, 8($r2)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        // c.eq.s $f0, $f2
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);
                        if (ctx->Cop1Condition) {
                            // lw $r2, 8($r16)
                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        } else {
                            // lwc1 $f3, 12($r2)
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                            // c.eq.s $f3, $f2
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[2]);
                            if (ctx->Cop1Condition) {
                                // lw $r2, 8($r16)
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            } else {
                                // c.lt.s $f4, $f1
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
                                // Equal neighbouring times fail c.lt, so t0 == t1 also skips the
                                // stage.
                                if (!ctx->Cop1Condition) {
                                    // lw $r2, 8($r16)
                                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                } else {
                                    // c.lt.s $f1, $f0
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                    if (!ctx->Cop1Condition) {
                                        // lw $r2, 8($r16)
                                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                    } else {
                                        // c.lt.s $f0, $f3
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                                        // r2 is set to 0x004A_0000 before the branch (delay slot).
                                        // The t3-ordering result is kept in this flag first.
                                        bool cond_0x00302EF8 = !ctx->Cop1Condition;
                                        // lui $r2, 0x004A_0000
                                        ctx->SetS32(2, 0x004A_0000);
                                        if (!cond_0x00302EF8) {
                                            // lui $r5, 0x0058_0000
                                            ctx->SetS32(5, 0x0058_0000);
                                            // lw $r6, 1656($r2)
                                            ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                                            // subu $r5, $r5, 19736
                                            ctx->SetS32(5, ctx->GetS32(5) + -19736);
                                            // lw $r2, 0($r6)
                                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                                            // lh $r4, 40($r2)
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                                            // lw $r3, 44($r2)
                                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                                            // The jump target is copied from r3 before r4 is
                                            // rewritten. The original reads the target register
                                            // before its delay-slot instruction runs, and this
                                            // local keeps that order.
                                            uint target_0x00302F18 = ctx->GetU32(3);
                                            // jal $r3
                                            ctx->SetU64(31, 0x00302F28);
                                            // This runs in the delay slot of the indirect call. r4
                                            // becomes the object pointer read through 0x004A_0000
                                            // + 1656 plus the signed 16-bit offset at +40 of the
                                            // object's table, so the callee receives the adjusted
                                            // object. r5 holds the fixed address built from
                                            // 0x0058_0000 - 19736. The call returns a float in f0,
                                            // which the code below treats as the current time.
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target_0x00302F18, ctx, ram);
                                            // lw $r2, 48($r16)
                                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                                            // mov.s $f12, $f0
                                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                                            // jal 0x0035DC08
                                            ctx->SetU64(31, 0x00302F38);
                                            // lwc1 $f13, 12($r2)
                                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                            // The time from the indirect call goes in as f12 with
                                            // f13 = t3. The f0 result is what is compared against
                                            // t0..t3 below.
                                            sub_0035DC08(ctx, ram);
                                            // lw $r2, 48($r16)
                                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                                            // mov.s $f12, $f0
                                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                                            // lwc1 $f0, 0($r2)
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                                            // c.lt.s $f12, $f0
                                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                                            // Taken when the result is not below t0. The other
                                            // branch, the result below t0, applies the full value
                                            // from +36.
                                            if (!ctx->Cop1Condition) {
                                                // lwc1 $f2, 4($r2)
                                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                                                // c.lt.s $f12, $f2
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
                                                // r5 = 1 is loaded before this branch as its delay
                                                // slot, so both sub_00440560 calls below get r5 = 1.
                                                bool cond_pastSecond = !ctx->Cop1Condition;
                                                // addiu $r5, $r0, 1
                                                ctx->SetS32(5, 0 + 1);
                                                // Between t0 and t1 the value eases from field 36
                                                // toward field 52: v36 - ((t - t0) / (t1 - t0)) *
                                                // (v36 - v52). Example: t0 = 1, t1 = 3, t = 2, v36 =
                                                // 1.0, v52 = 0.2 gives 1.0 - 0.5 * 0.8 = 0.6.
                                                if (!cond_pastSecond) {
                                                    // sub.s $f2, $f2, $f0
                                                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                                    // lwc1 $f1, 36($r16)
                                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                                                    // sub.s $f12, $f12, $f0
                                                    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
                                                    // lui $r2, 0x004A_0000
                                                    ctx->SetS32(2, 0x004A_0000);
                                                    // lwc1 $f0, 52($r16)
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
                                                    // lui $r1, 0x3F80_0000
                                                    ctx->SetS32(1, 0x3F80_0000);
                                                    // mtc1 $r1, $f13
                                                    ctx->SetFpuBits(13, ctx->GetU32(1));
                                                    // div.s $f12, $f12, $f2
                                                    ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[2]);
                                                    // lw $r4, -22744($r2)
                                                    ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                                                    // sub.s $f0, $f1, $f0
                                                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                                    // mul.s $f12, $f12, $f0
                                                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                                                    // jal 0x00440560
                                                    ctx->SetU64(31, 0x00302FBC);
                                                    // sub.s $f12, $f1, $f12
                                                    ctx->F[12] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
                                                    // The final subtraction into f12 is the jal's delay
                                                    // slot, so it is done before the call.
                                                    sub_00440560(ctx, ram);
                                                } else {
                                                    // lwc1 $f3, 8($r2)
                                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                                                    // c.le.s $f3, $f12
                                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[12]);
                                                    // From t1 up to t2 no call is made, and the value
                                                    // last set holds. At or after t2 the value eases
                                                    // from v52 back toward v36: v52 + ((t - t2) / (t3 -
                                                    // t2)) * (v36 - v52). Example: t2 = 5, t3 = 7, t = 6
                                                    // gives 0.2 + 0.5 * 0.8 = 0.6.
                                                    if (ctx->Cop1Condition) {
                                                        // lwc1 $f1, 12($r2)
                                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                                        // sub.s $f12, $f12, $f3
                                                        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[3]);
                                                        // lwc1 $f2, 52($r16)
                                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
                                                        // lui $r2, 0x004A_0000
                                                        ctx->SetS32(2, 0x004A_0000);
                                                        // sub.s $f1, $f1, $f3
                                                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                                                        // lwc1 $f0, 36($r16)
                                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                                                        // lw $r4, -22744($r2)
                                                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                                                        // sub.s $f0, $f0, $f2
                                                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                                        // lui $r1, 0x3F80_0000
                                                        ctx->SetS32(1, 0x3F80_0000);
                                                        // mtc1 $r1, $f13
                                                        ctx->SetFpuBits(13, ctx->GetU32(1));
                                                        // div.s $f12, $f12, $f1
                                                        ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[1]);
                                                        // mul.s $f12, $f12, $f0
                                                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                                                        // jal 0x00440560
                                                        ctx->SetU64(31, 0x00303010);
                                                        // add.s $f12, $f2, $f12
                                                        ctx->F[12] = Ps2Float.Add(ctx->F[2], ctx->F[12]);
                                                        // f12 = v52 + ramp is set in the delay slot before
                                                        // the call.
                                                        sub_00440560(ctx, ram);
                                                    }
                                                }
                                            } else {
                                                // lui $r2, 0x004A_0000
                                                ctx->SetS32(2, 0x004A_0000);
                                                // lwc1 $f12, 36($r16)
                                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                                                // lw $r4, -22744($r2)
                                                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                                                // lui $r1, 0x3F80_0000
                                                ctx->SetS32(1, 0x3F80_0000);
                                                // mtc1 $r1, $f13
                                                ctx->SetFpuBits(13, ctx->GetU32(1));
                                                // jal 0x00440560
                                                ctx->SetU64(31, 0x00302F70);
                                                // Below t0 the full value at +36 is passed with r5 =
                                                // 1 in the jal's delay slot, the same call as at
                                                // entry.
                                                ctx->SetS32(5, 1);
                                                sub_00440560(ctx, ram);
                                            }
                                        }
                                        // lw $r2, 8($r16)
                                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This stage tests field 8 and uses the record at +44 with the same nonzero,
            // strictly-increasing t0..t3 rules. It only rewrites component 12 of the shared
            // four-float block; the other components are read and written back unchanged.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // lw $r2, 16($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            } else {
                // lw $r2, 44($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                // mtc1 $r0, $f2
                ctx->SetFpuBits(2, ctx->GetU32(0));
                // lwc1 $f4, 0($r2)
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                // c.eq.s $f4, $f2
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[2]);
                if (ctx->Cop1Condition) {
                    // lw $r2, 16($r16)
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                } else {
                    // lwc1 $f1, 4($r2)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    // c.eq.s $f1, $f2
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);
                    if (ctx->Cop1Condition) {
                        // lw $r2, 16($r16)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    } else {
                        // lwc1 $f0, 8($r2)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        // c.eq.s $f0, $f2
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);
                        if (ctx->Cop1Condition) {
                            // lw $r2, 16($r16)
                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                        } else {
                            // lwc1 $f3, 12($r2)
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                            // c.eq.s $f3, $f2
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[2]);
                            if (ctx->Cop1Condition) {
                                // lw $r2, 16($r16)
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                            } else {
                                // c.lt.s $f4, $f1
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
                                if (!ctx->Cop1Condition) {
                                    // lw $r2, 16($r16)
                                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                                } else {
                                    // c.lt.s $f1, $f0
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                    if (!ctx->Cop1Condition) {
                                        // lw $r2, 16($r16)
                                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                                    } else {
                                        // c.lt.s $f0, $f3
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                                        // r2 is set to 0x004A_0000 in the delay slot before the
                                        // branch.
                                        bool cond_0x003030E4 = !ctx->Cop1Condition;
                                        // lui $r2, 0x004A_0000
                                        ctx->SetS32(2, 0x004A_0000);
                                        if (!cond_0x003030E4) {
                                            // lui $r5, 0x0058_0000
                                            ctx->SetS32(5, 0x0058_0000);
                                            // lw $r6, 1656($r2)
                                            ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                                            // subu $r5, $r5, 19736
                                            ctx->SetS32(5, ctx->GetS32(5) + -19736);
                                            // lw $r2, 0($r6)
                                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                                            // lh $r4, 40($r2)
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                                            // lw $r3, 44($r2)
                                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                                            uint target_0x003030B4 = ctx->GetU32(3);
                                            // jal $r3
                                            ctx->SetU64(31, 0x003030C4);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target_0x003030B4, ctx, ram);
                                            // lw $r2, 44($r16)
                                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                                            // mov.s $f12, $f0
                                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                                            // jal 0x0035DC08
                                            ctx->SetU64(31, 0x003030D4);
                                            // lwc1 $f13, 12($r2)
                                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                            // f5 holds this call's result for all the comparisons
                                            // below, because f0 is reused as scratch.
                                            sub_0035DC08(ctx, ram);
                                            // lw $r4, 44($r16)
                                            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                                            // mov.s $f5, $f0
                                            ctx->SetFpuBits(5, ctx->GetFpuBits(0));
                                            // lwc1 $f0, 8($r4)
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                            // c.le.s $f0, $f5
                                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[5]);
                                            // The branches below test from the latest interval
                                            // backward: t2 first, then t1, then t0.
                                            bool cond_0x00303158 = !ctx->Cop1Condition;
                                            // lui $r2, 0x004A_0000
                                            ctx->SetS32(2, 0x004A_0000);
                                            bool writeBack = true;
                                            // At or after t2, component 12 = ((t - t2) / (t3 -
                                            // t2)) * K1 + K2. K1 and K2 are the two constants
                                            // built with lui/ori into f4 and f3. At t = t2 this
                                            // gives K2, the same value the t1..t2 branch writes.
                                            if (!cond_0x00303158) {
                                                // lui $r1, 0x3F51_0000
                                                ctx->SetS32(1, 0x3F51_0000);
                                                // ori $r1, $r1, 60293
                                                ctx->SetU64(1, ctx->GetU64(1) | 60293);
                                                // mtc1 $r1, $f4
                                                ctx->SetFpuBits(4, (uint)ctx->GetU32(1));
                                                // lw $r3, -22744($r2)
                                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                                                // lui $r1, 0x3E38_0000
                                                ctx->SetS32(1, 0x3E38_0000);
                                                // ori $r1, $r1, 20972
                                                ctx->SetU64(1, ctx->GetU64(1) | 20972);
                                                // mtc1 $r1, $f3
                                                ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
                                                // lwc1 $f2, 96($r3)
                                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 96));
                                                // addiu $r2, $r3, 96
                                                ctx->SetS32(2, ctx->GetS32(3) + 96);
                                                // swc1 $f2, 0($r29)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                                                // lwc1 $f0, 4($r2)
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                                                // swc1 $f0, 4($r29)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                                                // lwc1 $f1, 8($r2)
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                                                // swc1 $f1, 8($r29)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
                                                // lwc1 $f0, 12($r2)
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                                // swc1 $f0, 12($r29)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
                                                // lwc1 $f0, 8($r4)
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                                // lwc1 $f1, 12($r4)
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                                                // sub.s $f1, $f1, $f0
                                                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                                // sub.s $f0, $f5, $f0
                                                ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                                                // div.s $f0, $f0, $f1
                                                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                                                // mul.s $f0, $f0, $f4
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                                                // add.s $f0, $f0, $f3
                                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                                                // swc1 $f0, 12($r29)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
                                                // swc1 $f2, 96($r3)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 96, ctx->GetFpuBits(2));
                                            } else {
                                                // lwc1 $f0, 4($r4)
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                                // c.le.s $f0, $f5
                                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[5]);
                                                // The shared block pointer is loaded into r3 in the
                                                // delay slot, before this branch.
                                                bool cond_0x003031DC = !ctx->Cop1Condition;
                                                // lw $r3, -22744($r2)
                                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                                                // From t1 up to t2, component 12 is the constant K2
                                                // in f3. The slot write for 12 comes before 8 here;
                                                // both reach the block through the writeBack copy.
                                                if (!cond_0x003031DC) {
                                                    // lui $r1, 0x3E38_0000
                                                    ctx->SetS32(1, 0x3E38_0000);
                                                    // ori $r1, $r1, 20972
                                                    ctx->SetU64(1, ctx->GetU64(1) | 20972);
                                                    // mtc1 $r1, $f3
                                                    ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
                                                    // lwc1 $f2, 96($r3)
                                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 96));
                                                    // addiu $r2, $r3, 96
                                                    ctx->SetS32(2, ctx->GetS32(3) + 96);
                                                    // swc1 $f2, 0($r29)
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                                                    // lwc1 $f0, 4($r2)
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                                                    // swc1 $f0, 4($r29)
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                                                    // lwc1 $f1, 8($r2)
                                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                                                    // swc1 $f3, 12($r29)
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
                                                    // swc1 $f1, 8($r29)
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
                                                    // swc1 $f2, 96($r3)
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 96, ctx->GetFpuBits(2));
                                                } else {
                                                    // lwc1 $f0, 0($r4)
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                                                    // c.le.s $f0, $f5
                                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[5]);
                                                    // A result below t0 leaves the shared block
                                                    // untouched.
                                                    bool cond_belowStart = !ctx->Cop1Condition;
                                                    // lui $r2, 0x004A_0000
                                                    ctx->SetS32(2, 0x004A_0000);
                                                    // From t0 up to t1 (the else branch), component 12 =
                                                    // 1.0 - ((t - t0) / (t1 - t0)) * K1, falling from
                                                    // 1.0 at t0 to 1.0 - K1 at t1.
                                                    if (cond_belowStart) {
                                                        writeBack = false;
                                                    } else {
                                                        // lui $r1, 0x3F51_0000
                                                        ctx->SetS32(1, 0x3F51_0000);
                                                        // ori $r1, $r1, 60293
                                                        ctx->SetU64(1, ctx->GetU64(1) | 60293);
                                                        // mtc1 $r1, $f4
                                                        ctx->SetFpuBits(4, (uint)ctx->GetU32(1));
                                                        // lw $r3, -22744($r2)
                                                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                                                        // lui $r1, 0x3F80_0000
                                                        ctx->SetS32(1, 0x3F80_0000);
                                                        // mtc1 $r1, $f2
                                                        ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
                                                        // lwc1 $f3, 96($r3)
                                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 96));
                                                        // addiu $r2, $r3, 96
                                                        ctx->SetS32(2, ctx->GetS32(3) + 96);
                                                        // swc1 $f3, 0($r29)
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
                                                        // lwc1 $f0, 4($r2)
                                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                                                        // swc1 $f0, 4($r29)
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                                                        // lwc1 $f1, 8($r2)
                                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                                                        // swc1 $f1, 8($r29)
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
                                                        // lwc1 $f0, 12($r2)
                                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                                        // swc1 $f0, 12($r29)
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
                                                        // lwc1 $f0, 0($r4)
                                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                                                        // lwc1 $f1, 4($r4)
                                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                                        // sub.s $f1, $f1, $f0
                                                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                                        // sub.s $f0, $f5, $f0
                                                        ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                                                        // div.s $f0, $f0, $f1
                                                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                                                        // mul.s $f0, $f0, $f4
                                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                                                        // sub.s $f2, $f2, $f0
                                                        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                                        // swc1 $f2, 12($r29)
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(2));
                                                        // swc1 $f3, 96($r3)
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 96, ctx->GetFpuBits(3));
                                                    }
                                                }
                                            }
                                            // Component 0 was already stored directly at block +
                                            // 96 inside each branch. This copies the other three
                                            // floats from the stack scratch.
                                            if (writeBack) {
                                                // lwc1 $f0, 4($r29)
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                                // swc1 $f0, 4($r2)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                                                // lwc1 $f1, 8($r29)
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                                                // swc1 $f1, 8($r2)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
                                                // lwc1 $f0, 12($r29)
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                                                // swc1 $f0, 12($r2)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                                            }
                                        }
                                        // lw $r2, 16($r16)
                                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This stage tests field 16, which is also the mode index. Mode 0 therefore skips the
            // switch even though the table has an entry for index 0.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // lw $r2, 104($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
            } else {
                // With no matrix pointer in r17 the mode switch is skipped. Field 104 is still
                // loaded afterwards.
                bool cond_noMatrix = (ctx->GetU64(17) == ctx->GetU64(0));
                // lui $r2, 0x004A_0000
                ctx->SetS32(2, 0x004A_0000);
                if (!cond_noMatrix) {
                    // lui $r5, 0x0058_0000
                    ctx->SetS32(5, 0x0058_0000);
                    // lw $r6, 1656($r2)
                    ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                    // subu $r5, $r5, 19736
                    ctx->SetS32(5, ctx->GetS32(5) + -19736);
                    // lw $r2, 0($r6)
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    // lh $r4, 40($r2)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                    // lw $r3, 44($r2)
                    ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                    uint target_0x00303250 = ctx->GetU32(3);
                    // jal $r3
                    ctx->SetU64(31, 0x00303260);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target_0x00303250, ctx, ram);
                    // mov.s $f20, $f0
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    // lwc1 $f1, 40($r16)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                    // mtc1 $r0, $f0
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    // c.eq.s $f1, $f0
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    // A start time of exactly 0.0 at +40 counts as unset and is replaced by the
                    // current time. f20 is callee-saved and kept in the prologue, which lets it
                    // hold the time across the calls below.
                    if (ctx->Cop1Condition) {
                        // swc1 $f20, 40($r16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetFpuBits(20));
                    }
                    // lw $r3, 16($r16)
                    ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    // sltiu $r2, $r3, 5
                    ctx->SetU64(2, ctx->GetU64(3) < 5 ? 1UL : 0UL);
                    // The compare is unsigned, so a negative mode is also out of range. Only 0..4
                    // index the table at 0x004D_0000 + 28224, with 4-byte entries. Example: mode 3
                    // reads offset 12.
                    bool cond_modeOutOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
                    // lui $r2, 0x004D_0000
                    ctx->SetS32(2, 0x004D_0000);
                    if (!cond_modeOutOfRange) {
                        // sll $r3, $r3, 2
                        ctx->SetS32(3, (int)(uint)ctx->GetU32(3) << 2);
                        // addiu $r2, $r2, 28224
                        ctx->SetS32(2, ctx->GetS32(2) + 28224);
                        // addu $r3, $r3, $r2
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        // lw $r4, 0($r3)
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                        // The table holds code addresses. Each known address becomes a case, and
                        // any other value is handed to the dispatcher.
                        uint r4_jumptable = ctx->GetU32(4);
                        switch (r4_jumptable) {
                        // The elapsed time (f20 - start) times field 56 is passed to sub_0035D7F0
                        // in f12. Its result times field 60 is the level.
                        case 0x003032A8:
                            // lwc1 $f0, 40($r16)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                            // lwc1 $f12, 56($r16)
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                            // sub.s $f1, $f20, $f0
                            ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                            // jal 0x0035D7F0
                            ctx->SetU64(31, 0x003032BC);
                            // The multiply is the jal's delay slot, so f12 is final before the
                            // call.
                            ctx->F[12] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
                            // After the call, the 64-byte matrix at r17 is saved as four 128-bit
                            // words to the fixed block at 0x0051_0000 + 14624. The case at
                            // 0x00303434 copies it back.
                            sub_0035D7F0(ctx, ram);
                            // lq $r2, 0($r17)
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17)));
                            // lui $r4, 0x0051_0000
                            ctx->SetS32(4, 0x0051_0000);
                            // lwc1 $f1, 60($r16)
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                            // addiu $r4, $r4, 14624
                            ctx->SetS32(4, ctx->GetS32(4) + 14624);
                            // sq $r2, 0($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                            // addiu $r5, $r0, 2
                            ctx->SetS32(5, 0 + 2);
                            // mul.s $f20, $f0, $f1
                            ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            // addiu $r6, $r0, 8
                            ctx->SetS32(6, 0 + 8);
                            // lq $r2, 16($r17)
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 16));
                            // sq $r2, 16($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(2));
                            // lq $r3, 32($r17)
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 32));
                            // sq $r3, 32($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(3));
                            // lq $r2, 48($r17)
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 48));
                            // sq $r2, 48($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(2));
                            // lw $r2, 16($r16)
                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                            bool cond_0x0030326C = !(ctx->GetU64(2) == ctx->GetU64(5));
                            // lw $r3, 68($r16)
                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                            // Byte 0 of the control record at +68 gets 8, or 7 when the mode is 2.
                            // r6 was set to 8 before this test, and only the equal case overwrites
                            // it.
                            if (!cond_0x0030326C) {
                                // addiu $r6, $r0, 7
                                ctx->SetS32(6, 0 + 7);
                            }
                            // lui $r1, 0x46FF_0000
                            ctx->SetS32(1, 0x46FF_0000);
                            // ori $r1, $r1, 65024
                            ctx->SetU64(1, ctx->GetU64(1) | 65024);
                            // mtc1 $r1, $f0
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                            // sb $r6, 0($r3)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(6));
                            // mul.s $f0, $f20, $f0
                            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                            // lw $r3, 68($r16)
                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                            // cvt.w.s $f1, $f0
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            // mfc1 $r2, $f1
                            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                            // sh $r2, 2($r3)
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 2, (ushort)ctx->GetU32(2));
                            // Halfword 2 gets the level times the lui/ori constant, truncated to
                            // an int; only its low 16 bits are stored.
                            break;
                        case 0x0030332C:
                            // lw $r2, 68($r16)
                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                            // A null control record pointer at +68 skips this case.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            // lwc1 $f12, 40($r16)
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                            // lwc1 $f13, 60($r16)
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                            // jal 0x0035DC08
                            ctx->SetU64(31, 0x00303348);
                            // sub.s $f12, $f20, $f12
                            ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
                            // f12 = elapsed time and f13 = field 60. The f0 result is compared
                            // with field 56 below.
                            sub_0035DC08(ctx, ram);
                            // lq $r3, 0($r17)
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17)));
                            // lui $r4, 0x0051_0000
                            ctx->SetS32(4, 0x0051_0000);
                            // addiu $r4, $r4, 14624
                            ctx->SetS32(4, ctx->GetS32(4) + 14624);
                            // mov.s $f1, $f0
                            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                            // sq $r3, 0($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(3));
                            // lq $r2, 16($r17)
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 16));
                            // sq $r2, 16($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(2));
                            // lq $r3, 32($r17)
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 32));
                            // sq $r3, 32($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(3));
                            // lq $r2, 48($r17)
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 48));
                            // sq $r2, 48($r4)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(2));
                            // lwc1 $f0, 56($r16)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                            // c.lt.s $f1, $f0
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                            // A result not below field 56 clears byte 0 and halfword 2 of the
                            // control record.
                            if (!ctx->Cop1Condition) {
                                // lw $r2, 68($r16)
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                                // sb $r0, 0($r2)
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                                // lw $r3, 68($r16)
                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                                // sh $r0, 2($r3)
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 2, (ushort)ctx->GetU32(0));
                            } else {
                                // div.s $f0, $f1, $f0
                                ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                                // lui $r1, 0x4049_0000
                                ctx->SetS32(1, 0x4049_0000);
                                // ori $r1, $r1, 4059
                                ctx->SetU64(1, ctx->GetU64(1) | 4059);
                                // mtc1 $r1, $f12
                                ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
                                // lui $r1, 0x40C9_0000
                                ctx->SetS32(1, 0x40C9_0000);
                                // ori $r1, $r1, 4059
                                ctx->SetU64(1, ctx->GetU64(1) | 4059);
                                // mtc1 $r1, $f21
                                ctx->SetFpuBits(21, (uint)ctx->GetU32(1));
                                // jal 0x0035D600
                                ctx->SetU64(31, 0x003033B4);
                                // The phase (result / field 56) times the constant in f12 is
                                // computed in the delay slot. f21 is loaded with a second constant
                                // that survives the calls, and the prologue saved f21 for that
                                // reason.
                                ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                                // The result x is mapped by -x * 0.5 + 0.5, so 1 gives 0, -1 gives
                                // 1, and 0.2 gives 0.4. The product with f21 becomes the level.
                                sub_0035D600(ctx, ram);
                                // neg.s $f0, $f0
                                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                                // lui $r1, 0x3F00_0000
                                ctx->SetS32(1, 0x3F00_0000);
                                // mtc1 $r1, $f1
                                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                                // lwc1 $f12, 40($r16)
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                                // lwc1 $f13, 60($r16)
                                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                                // mul.s $f0, $f0, $f1
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                // sub.s $f12, $f20, $f12
                                ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
                                // add.s $f13, $f13, $f13
                                ctx->F[13] = Ps2Float.Add(ctx->F[13], ctx->F[13]);
                                // add.s $f0, $f0, $f1
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                // jal 0x0035DC08
                                ctx->SetU64(31, 0x003033E0);
                                // f20 is set in the delay slot and read after the call, so the
                                // callee must leave f20 intact.
                                ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                // The second call gets the elapsed time with f13 = 2 * field 60.
                                // When the result reaches field 60 or more, the level is mirrored
                                // as f21 - f20.
                                sub_0035DC08(ctx, ram);
                                // lwc1 $f1, 60($r16)
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                                // c.le.s $f1, $f0
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                                // This covers the second half of the doubled span.
                                if (ctx->Cop1Condition) {
                                    // sub.s $f20, $f21, $f20
                                    ctx->F[20] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
                                }
                                // lui $r1, 0x46FF_0000
                                ctx->SetS32(1, 0x46FF_0000);
                                // ori $r1, $r1, 65024
                                ctx->SetU64(1, ctx->GetU64(1) | 65024);
                                // mtc1 $r1, $f0
                                ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                                // addiu $r4, $r0, 7
                                ctx->SetS32(4, 0 + 7);
                                // lw $r2, 68($r16)
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                                // mul.s $f0, $f20, $f0
                                ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                // sb $r4, 0($r2)
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(4));
                                // cvt.w.s $f1, $f0
                                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                // mfc1 $r3, $f1
                                ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                                // lw $r2, 68($r16)
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                                // sh $r3, 2($r2)
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2, (ushort)ctx->GetU32(3));
                            }
                            break;
                        // This restores the matrix at r17 from the fixed block saved by the two
                        // cases above.
                        case 0x00303434:
                            // lui $r4, 0x0051_0000
                            ctx->SetS32(4, 0x0051_0000);
                            // addiu $r4, $r4, 14624
                            ctx->SetS32(4, ctx->GetS32(4) + 14624);
                            // lq $r2, 0($r4)
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4)));
                            // sq $r2, 0($r17)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17), ctx->GetVec(2));
                            // lq $r3, 16($r4)
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16));
                            // sq $r3, 16($r17)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 16, ctx->GetVec(3));
                            // lq $r2, 32($r4)
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32));
                            // sq $r2, 32($r17)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 32, ctx->GetVec(2));
                            // lq $r3, 48($r4)
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48));
                            // sq $r3, 48($r17)
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48, ctx->GetVec(3));
                            break;
                        // This table target continues straight to the shared tail, so nothing is
                        // done here.
                        case 0x0030345C:
                            break;
                        default:
                            // An address the switch does not know is passed to the dispatcher, and
                            // this method returns at once without its own epilogue.
                            RuntimeDispatcher.JumpIndirect(r4_jumptable, ctx, ram);
                            return;
                        }
                    }
                }
                // lw $r2, 104($r16)
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
            }
            // lw $r4, 8($r2)
            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            // The pointer at +104 is dereferenced without a null test, so it must be valid
            // whenever this point is reached.
            bool cond_0x00303434 = (ctx->GetU64(4) == ctx->GetU64(0));
            // addiu $r17, $r0, 1
            ctx->SetS32(17, 0 + 1);
            // r17 defaults to 1 (set in the delay slot). It is replaced by sub_003DFC40's r2
            // result only when the word at +8 of that object is nonzero. Later cases use r17 as a
            // count, and the triangle case divides by r17 * 2.
            if (!cond_0x00303434) {
                // jal 0x003DFC40
                ctx->SetU64(31, 0x00303474);
                sub_003DFC40(ctx, ram);
                // move $r17, $r2
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // lw $r2, 68($r16)
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
            // A null control record ends the work. r16 is restored here instead of at the shared
            // tail.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // lq $r16, 80($r29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            } else {
                // lbu $r2, 0($r2)
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0));
                // addiu $r4, $r2, -1
                ctx->SetS32(4, ctx->GetS32(2) + -1);
                // sltiu $r3, $r4, 8
                ctx->SetU64(3, ctx->GetU64(4) < 8 ? 1UL : 0UL);
                // The kind is byte 0 minus 1, compared unsigned. Byte 0 = 0 wraps to a large value
                // and is out of range, so only kinds 1..8 index the second table at 0x004D_0000 +
                // 28256.
                bool cond_kindOutOfRange = (ctx->GetU64(3) == ctx->GetU64(0));
                // lui $r2, 0x004D_0000
                ctx->SetS32(2, 0x004D_0000);
                if (!cond_kindOutOfRange) {
                    // sll $r3, $r4, 2
                    ctx->SetS32(3, (int)(uint)ctx->GetU32(4) << 2);
                    // addiu $r2, $r2, 28256
                    ctx->SetS32(2, ctx->GetS32(2) + 28256);
                    // addu $r3, $r3, $r2
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // lw $r4, 0($r3)
                    ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    uint r4_jumptable2 = ctx->GetU32(4);
                    switch (r4_jumptable2) {
                    // Byte 1 is updated no more often than once per 1.0 / byte 3 of elapsed time
                    // since the stamp at +72.
                    case 0x003034B0:
                        // lui $r2, 0x004A_0000
                        ctx->SetS32(2, 0x004A_0000);
                        // lui $r5, 0x0058_0000
                        ctx->SetS32(5, 0x0058_0000);
                        // lw $r6, 1656($r2)
                        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                        // subu $r5, $r5, 19736
                        ctx->SetS32(5, ctx->GetS32(5) + -19736);
                        // lw $r2, 0($r6)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                        // lh $r4, 40($r2)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                        // lw $r3, 44($r2)
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                        uint target_0x003034C4 = ctx->GetU32(3);
                        // jal $r3
                        ctx->SetU64(31, 0x003034D4);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_0x003034C4, ctx, ram);
                        // lw $r2, 68($r16)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                        // mov.s $f3, $f0
                        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
                        // lui $r1, 0x3F80_0000
                        ctx->SetS32(1, 0x3F80_0000);
                        // mtc1 $r1, $f13
                        ctx->SetFpuBits(13, ctx->GetU32(1));
                        // lbu $r3, 3($r2)
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 3));
                        // lwc1 $f1, 72($r16)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                        // mtc1 $r3, $f0
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        // cvt.s.w $f0, $f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // sub.s $f1, $f3, $f1
                        ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                        // div.s $f0, $f13, $f0
                        ctx->F[0] = Ps2Float.Div(ctx->F[13], ctx->F[0]);
                        // c.lt.s $f0, $f1
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        bool cond_0x00303594 = !ctx->Cop1Condition;
                        // mov.s $f12, $f3
                        ctx->SetFpuBits(12, ctx->GetFpuBits(3));
                        // When the interval has passed, the stamp at +72 is refreshed in the jal's
                        // delay slot, before the call. The call gets f12 = time and f13 = 1.0.
                        if (!cond_0x00303594) {
                            // jal 0x0035DC08
                            ctx->SetU64(31, 0x00303518);
                            // swc1 $f3, 72($r16)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(3));
                            // The result times the constant in f1 is truncated and stored as byte
                            // 1; only the low 8 bits are kept.
                            sub_0035DC08(ctx, ram);
                            // lui $r1, 0x4380_0000
                            ctx->SetS32(1, 0x4380_0000);
                            // mtc1 $r1, $f1
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            // lw $r3, 68($r16)
                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                            // mul.s $f0, $f0, $f1
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            // cvt.w.s $f1, $f0
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            // mfc1 $r2, $f1
                            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                            // sb $r2, 1($r3)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1, (byte)ctx->GetU32(2));
                        }
                        break;
                    // Byte 1 is the elapsed time since the stamp times the constant in f12, passed
                    // through sub_0035DC08 with the constant in f13, then truncated.
                    case 0x00303538:
                        // lui $r2, 0x004A_0000
                        ctx->SetS32(2, 0x004A_0000);
                        // lui $r5, 0x0058_0000
                        ctx->SetS32(5, 0x0058_0000);
                        // lw $r6, 1656($r2)
                        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                        // subu $r5, $r5, 19736
                        ctx->SetS32(5, ctx->GetS32(5) + -19736);
                        // lw $r2, 0($r6)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                        // lh $r4, 40($r2)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                        // lw $r3, 44($r2)
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                        uint target_0x0030354C = ctx->GetU32(3);
                        // jal $r3
                        ctx->SetU64(31, 0x0030355C);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_0x0030354C, ctx, ram);
                        // lwc1 $f1, 72($r16)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                        // lui $r1, 0x440C_0000
                        ctx->SetS32(1, 0x440C_0000);
                        // mtc1 $r1, $f12
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        // sub.s $f0, $f0, $f1
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        // lui $r1, 0x4380_0000
                        ctx->SetS32(1, 0x4380_0000);
                        // mtc1 $r1, $f13
                        ctx->SetFpuBits(13, ctx->GetU32(1));
                        // jal 0x0035DC08
                        ctx->SetU64(31, 0x0030357C);
                        // The scaled elapsed time is formed in the delay slot so f12 is ready for
                        // the call.
                        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                        sub_0035DC08(ctx, ram);
                        // cvt.w.s $f1, $f0
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                        // mfc1 $r3, $f1
                        ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                        // lw $r2, 68($r16)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                        // sb $r3, 1($r2)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1, (byte)ctx->GetU32(3));
                        break;
                    // Byte 3 follows a triangle wave of period r17 * 2 over the scaled elapsed
                    // time, capped at 127.
                    case 0x00303590:
                        // lui $r2, 0x004A_0000
                        ctx->SetS32(2, 0x004A_0000);
                        // lui $r5, 0x0058_0000
                        ctx->SetS32(5, 0x0058_0000);
                        // lw $r6, 1656($r2)
                        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                        // subu $r5, $r5, 19736
                        ctx->SetS32(5, ctx->GetS32(5) + -19736);
                        // lw $r2, 0($r6)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                        // lh $r4, 40($r2)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                        // lw $r3, 44($r2)
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                        uint target_0x003035A4 = ctx->GetU32(3);
                        // jal $r3
                        ctx->SetU64(31, 0x003035B4);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_0x003035A4, ctx, ram);
                        // lwc1 $f1, 72($r16)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                        // sll $r6, $r17, 1
                        ctx->SetS32(6, (int)ctx->GetU32(17) << 1);
                        // lui $r1, 0x4170_0000
                        ctx->SetS32(1, 0x4170_0000);
                        // mtc1 $r1, $f2
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        // addiu $r4, $r17, -1
                        ctx->SetS32(4, ctx->GetS32(17) + -1);
                        // sub.s $f0, $f0, $f1
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        // r6 is r17 * 2, so it is zero only when r17 is zero. The trap is raised
                        // here, before the multiply and the divide, keeping the processor's order.
                        // The division below still defines a result for a zero divisor.
                        if (ctx->GetU64(6) == ctx->GetU64(0)) {
                            // break 7
                            RuntimeDispatcher.Break(ctx, ram, 7u);
                        }
                        // mul.s $f0, $f0, $f2
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        // cvt.w.s $f1, $f0
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                        // mfc1 $r2, $f1
                        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                        // div $r2, $r6
                        int dividend = ctx->GetS32(2);
                        int divisor = ctx->GetS32(6);
                        // The emulated divide does not trap on a zero divisor. This branch sets LO
                        // to -1 for a non-negative dividend or 1 for a negative one, and sets HI
                        // to the dividend. C# integer division by zero throws, so this case has to
                        // be caught before the general division below.
                        if (divisor == 0) {
                            ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                            ctx->HI = (ulong)dividend;
                        } else if (dividend == int.MinValue && divisor == -1) {
                            // int.MinValue / -1 throws OverflowException in C# even in an
                            // unchecked context. It is handled separately: LO becomes int.MinValue
                            // sign-extended to 64 bits and HI becomes 0.
                            ctx->LO = 0xFFFF_FFFF_8000_0000UL;
                            ctx->HI = 0UL;
                        } else {
                            // Casting an int to ulong sign-extends it, so a negative 32-bit
                            // quotient fills the upper half of the 64-bit LO. C# % takes the sign
                            // of the dividend (-13 % 8 = -5), so a negative scaled elapsed time
                            // gives a negative HI.
                            ctx->LO = (ulong)(dividend / divisor);
                            ctx->HI = (ulong)(dividend % divisor);
                        }
                        // mfhi $r3
                        ctx->SetU64(3, ctx->HI);
                        // move $r5, $r3
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                        // slt $r4, $r4, $r5
                        ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(5) ? 1UL : 0UL);
                        // This folds the remainder into a triangle that rises from 0 to r17 and
                        // falls back. The remainder runs from 0 to r6 - 1; above r17 - 1 it
                        // becomes r6 - (rem + 1). Example with r17 = 4: r6 = 8, and a scaled count
                        // of 13 gives rem 5; since 3 < 5, the result is 8 - 6 = 2.
                        bool cond_notPastHalf = (ctx->GetU64(4) == ctx->GetU64(0));
                        // addiu $r2, $r5, 1
                        ctx->SetS32(2, ctx->GetS32(5) + 1);
                        // r2 = rem + 1 is computed before this test because it sits in the branch
                        // delay slot. It is only used when the fold applies.
                        if (!cond_notPastHalf) {
                            // subu $r5, $r6, $r2
                            ctx->SetS32(5, ctx->GetS32(6) - ctx->GetS32(2));
                        }
                        // lw $r4, 68($r16)
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                        // slti $r3, $r5, 128
                        ctx->SetU64(3, ctx->GetS64(5) < 128 ? 1UL : 0UL);
                        // addiu $r2, $r0, 127
                        ctx->SetS32(2, 0 + 127);
                        // movn $r2, $r5, $r3
                        if (ctx->GetU64(3) != 0) ctx->SetU64(2, ctx->GetU64(5));
                        // sb $r2, 3($r4)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 3, (byte)ctx->GetU32(2));
                        break;
                    // The scaled elapsed time becomes a 16-bit value split across bytes 2 and 3.
                    // Example: 300 stores 44 in byte 2 and 1 in byte 3. The shift is arithmetic,
                    // so a negative value puts its sign bits in byte 3.
                    case 0x00303600:
                        // lui $r2, 0x004A_0000
                        ctx->SetS32(2, 0x004A_0000);
                        // lui $r5, 0x0058_0000
                        ctx->SetS32(5, 0x0058_0000);
                        // lw $r6, 1656($r2)
                        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                        // subu $r5, $r5, 19736
                        ctx->SetS32(5, ctx->GetS32(5) + -19736);
                        // lw $r2, 0($r6)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                        // lh $r4, 40($r2)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                        // lw $r3, 44($r2)
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                        uint target_0x00303614 = ctx->GetU32(3);
                        // jal $r3
                        ctx->SetU64(31, 0x00303624);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_0x00303614, ctx, ram);
                        // lwc1 $f1, 72($r16)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                        // lui $r1, 0x4270_0000
                        ctx->SetS32(1, 0x4270_0000);
                        // mtc1 $r1, $f2
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        // sub.s $f0, $f0, $f1
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        // lw $r3, 68($r16)
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                        // mul.s $f3, $f0, $f2
                        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        // cvt.w.s $f0, $f3
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                        // mfc1 $r2, $f0
                        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                        // sb $r2, 2($r3)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 2, (byte)ctx->GetU32(2));
                        // sra $r2, $r2, 8
                        ctx->SetS32(2, ctx->GetS32(2) >> 8);
                        // lw $r3, 68($r16)
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                        // sb $r2, 3($r3)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 3, (byte)ctx->GetU32(2));
                        break;
                    // The count is the elapsed time times the rate from byte 1 (scaled by the
                    // constant in f2), truncated.
                    case 0x00303658:
                        // lui $r2, 0x004A_0000
                        ctx->SetS32(2, 0x004A_0000);
                        // lui $r5, 0x0058_0000
                        ctx->SetS32(5, 0x0058_0000);
                        // lw $r6, 1656($r2)
                        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
                        // subu $r5, $r5, 19736
                        ctx->SetS32(5, ctx->GetS32(5) + -19736);
                        // lw $r2, 0($r6)
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                        // lh $r4, 40($r2)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                        // lw $r3, 44($r2)
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                        uint target_0x0030366C = ctx->GetU32(3);
                        // jal $r3
                        ctx->SetU64(31, 0x0030367C);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_0x0030366C, ctx, ram);
                        // lw $r4, 68($r16)
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                        // mov.s $f3, $f0
                        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
                        // lwc1 $f1, 72($r16)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                        // lbu $r3, 1($r4)
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
                        // lui $r1, 0x3D20_0000
                        ctx->SetS32(1, 0x3D20_0000);
                        // mtc1 $r1, $f2
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        // sub.s $f1, $f3, $f1
                        ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                        // mtc1 $r3, $f0
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        // cvt.s.w $f0, $f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // lbu $r2, 2($r4)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2));
                        // addu $r2, $r17, $r2
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        // mul.s $f0, $f0, $f2
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        // mul.s $f1, $f1, $f0
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        // cvt.w.s $f0, $f1
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                        // mfc1 $r5, $f0
                        ctx->SetS32(5, (int)ctx->GetFpuBits(0));
                        // slt $r2, $r5, $r2
                        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
                        // Once the count reaches r17 + byte 2, the stamp at +72 moves to now and
                        // the count restarts at 0. Example: r17 = 1, byte 2 = 20 gives a limit of
                        // 21; a count of 10 is stored as 10, while 25 resets to 0.
                        bool cond_0x003038C8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // slti $r3, $r5, 128
                        ctx->SetU64(3, ctx->GetS64(5) < 128 ? 1UL : 0UL);
                        // The slti result was computed in the delay slot from the old count. It is
                        // recomputed after r5 is zeroed so the cap test matches the stored value.
                        if (!cond_0x003038C8) {
                            // swc1 $f3, 72($r16)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(3));
                            // daddu $r5, $r0, $r0
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            // lw $r4, 68($r16)
                            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                            // slti $r3, $r5, 128
                            ctx->SetU64(3, ctx->GetS64(5) < 128 ? 1UL : 0UL);
                        }
                        // addiu $r2, $r0, 127
                        ctx->SetS32(2, 0 + 127);
                        // movn $r2, $r5, $r3
                        if (ctx->GetU64(3) != 0) ctx->SetU64(2, ctx->GetU64(5));
                        // sb $r2, 3($r4)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 3, (byte)ctx->GetU32(2));
                        break;
                    case 0x003036E4:
                        // This target needs no work and joins the shared tail.
                        break;
                    default:
                        // As with the first table, an unknown target leaves through the dispatcher
                        // without running the epilogue.
                        RuntimeDispatcher.JumpIndirect(r4_jumptable2, ctx, ram);
                        return;
                    }
                }
                // lq $r16, 80($r29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
        }
        // lq $r17, 64($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq $r18, 48($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $r19, 32($r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld $r31, 16($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // lwc1 $f21, 104($r29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
        // lwc1 $f20, 96($r29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        // addiu $r29, $r29, 112
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // r31 was reloaded from the frame, so the dispatcher sees the caller's return address even
        // though calls in the body overwrote the register.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
