#nullable disable
#pragma warning disable CS1591

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Each method runs the routine at the address in its name against the registers in ctx and the
    /// memory in ram.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// a0 is the object, and zero skips all work. a1 must be nonzero. t0 is the output base,
        /// and segments are written from t0+128. Callee-saved registers and sp come back unchanged.
        /// </summary>
        public static unsafe void sub_00119E28(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes the entry, return happens before the frame is allocated,
            // so sp is left unchanged.
            if (RuntimeDispatcher.CheckEntry(0x00119E28u, ctx, ram)) return;
            // This allocates a 304-byte frame, which must be matched by the +304 before OnReturn.
            // The s registers are saved with 128-bit stores so their full width comes back at
            // exit. f20..f28 are saved because the loop overwrites them.
            ctx->SetS32(29, ctx->GetS32(29) + -304);

            // sq $s0, 208($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000D0u, ctx->GetVec(16));

            // sq $s5, 128($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080u, ctx->GetVec(21));

            // daddu $s0, $a0, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

            // sq $s1, 192($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000C0u, ctx->GetVec(17));

            // daddu $s5, $t0, $0
            ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));

            // sq $s2, 176($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000B0u, ctx->GetVec(18));

            // sq $s3, 160($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0u, ctx->GetVec(19));

            // sq $s4, 144($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090u, ctx->GetVec(20));

            // sq $s6, 112($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(22));

            // sq $s7, 96($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(23));

            // sd $ra, 80($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetU64(31));

            // swc1 $f28, 288($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000120u, ctx->GetFpuBits(28));

            // swc1 $f27, 280($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000118u, ctx->GetFpuBits(27));

            // swc1 $f26, 272($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000110u, ctx->GetFpuBits(26));

            // swc1 $f25, 264($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000108u, ctx->GetFpuBits(25));

            // swc1 $f24, 256($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000100u, ctx->GetFpuBits(24));

            // swc1 $f23, 248($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F8u, ctx->GetFpuBits(23));

            // swc1 $f22, 240($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0u, ctx->GetFpuBits(22));

            // swc1 $f21, 232($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000E8u, ctx->GetFpuBits(21));

            // beq $s0, $0
            bool _b = ctx->GetU64(16) == ctx->GetU64(0);
            // swc1 $f20, 224($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000E0u, ctx->GetFpuBits(20));
            // The f20 store above sits in the branch delay slot and runs either way. A zero a0
            // skips all work, but the saved registers are still restored.
            if (!_b)
            {
                // beq $a1, $0
                bool __b = ctx->GetU64(5) == ctx->GetU64(0);
                // lui $s1, 0x49
                ctx->SetS32(17, 4784128);
                // a1 is only tested for zero; it is replaced before any other use. s1 = 0x490000,
                // set in the delay slot, is the base for the shared word at 0x491EE0.
                if (!__b)
                {
                    // lw $v0, 7904($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00001EE0u));

                    // bnel $v0, $0
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // lw $a0, 7904($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00001EE0u));
                    }
                    else
                    {
                        // jal $003bd250
                        ctx->SetU64(31, 1154716UL);
                        // Each ra value is the address just past the call's delay slot; here that
                        // is 0x119E28 + 0x74.
                        sub_003BD250(ctx, ram);

                        // addiu $a2, $0, 16
                        ctx->SetS32(6, 16);

                        // daddu $a3, $0, $0
                        ctx->SetU64(7, 0UL + ctx->GetU64(0));

                        // daddu $t0, $0, $0
                        ctx->SetU64(8, 0UL + ctx->GetU64(0));

                        // daddu $a0, $v0, $0
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

                        // jal $003bfc60
                        ctx->SetU64(31, 1154740UL);

                        // addiu $a1, $0, 8452
                        ctx->SetS32(5, 8452);
                        // a1 = 8452 is set in the delay slot, after ra, so it is in place when the
                        // call starts. t0 is zeroed for this call, which is why the caller's t0
                        // was copied into s5 on entry.
                        sub_003BFC60(ctx, ram);

                        // jal $00118b90
                        ctx->SetU64(31, 1154748UL);

                        // daddu $a0, $v0, $0
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // Only a nonzero word at 0x491EE0 skips the creation path, so if
                        // sub_00118B90 returns 0 the creation is tried again on the next call. The
                        // stored word is then reloaded into a0, so both paths reach sub_00124430
                        // with the same helper.
                        sub_00118B90(ctx, ram);

                        // sw $v0, 7904($s1)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00001EE0u, ctx->GetU32(2));

                        // lw $a0, 7904($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00001EE0u));
                    }

                    // jal $00124430
                    ctx->SetU64(31, 1154764UL);

                    // lw $a1, 964($s0)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000003C4u));
                    // The result is kept in s7, a register this routine saves and restores,
                    // because every pass reads its inputs from s7+92 and s7+96 across many later
                    // calls.
                    sub_00124430(ctx, ram);

                    // lw $a0, 748($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000002ECu));

                    // daddu $s7, $v0, $0
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));

                    // beq $a0, $0
                    bool _d = ctx->GetU64(4) == ctx->GetU64(0);
                    // daddu $s4, $0, $0
                    ctx->SetU64(20, 0UL + ctx->GetU64(0));
                    // s4 was cleared in the delay slot before this test, so a null pointer at
                    // s0+748 leaves a count of 0. Otherwise the count is the word at offset 24 of
                    // that object.
                    if (!_d)
                    {
                        // lw $s4, 24($a0)
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000018u));
                    }
                    // addiu $s3, $0, 2
                    ctx->SetS32(19, 2);

                    // slt $v0, $s3, $s4
                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(20) ? 1 : 0));

                    // beq $v0, $0
                    bool _e = ctx->GetU64(2) == ctx->GetU64(0);
                    // addiu $s2, $s4, -1
                    ctx->SetS32(18, ctx->GetS32(20) + -1);
                    // The loop is entered only when the count in s4 exceeds 2. s3 climbs from 2,
                    // so the loop makes s4 - 2 passes: a count of 5 gives passes at s3 = 2, 3 and
                    // 4. A count of 2 or less submits nothing. s2 = s4 - 1 is set in the delay
                    // slot whether or not the loop runs.
                    if (!_e)
                    {
                        // addiu $s1, $s5, 128
                        ctx->SetS32(17, ctx->GetS32(21) + 128);

                        // srl $v0, $s2, 1
                        ctx->SetS32(2, (int)ctx->GetU32(18) >>> 1);

                        // andi $s6, $s2, 1
                        ctx->SetU64(22, ctx->GetU64(18) & unchecked(1ul));

                        // or $s6, $s6, $v0
                        ctx->SetU64(22, ctx->GetU64(22) | ctx->GetU64(2));

                        // addiu $s0, $sp, 40
                        ctx->SetS32(16, ctx->GetS32(29) + 40);

                        // addiu $s5, $sp, 64
                        ctx->SetS32(21, ctx->GetS32(29) + 64);

                        // sb $0, 40($sp)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00000028u, (byte)ctx->GetU32(0));

                        // s1 walks the destination in 64-byte steps. s0 and s5 point at sp+40 and
                        // sp+64 inside this frame.
                        while (true)
                        {
                            // sb $0, 1($s0)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x00000001u, (byte)ctx->GetU32(0));

                            // sb $0, 2($s0)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x00000002u, (byte)ctx->GetU32(0));

                            // sb $0, 3($s0)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x00000003u, (byte)ctx->GetU32(0));

                            // sb $0, 4($s0)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x00000004u, (byte)ctx->GetU32(0));

                            // bltz $s2
                            bool _f = ctx->GetS64(18) < 0L;
                            // sb $0, 5($s0)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x00000005u, (byte)ctx->GetU32(0));
                            // s2 is converted as an unsigned 32-bit value. When its sign bit is
                            // set, it is halved with the low bit folded back in (s6) so rounding
                            // is kept, then doubled after conversion. s2 does not change inside
                            // the loop, so f1 and f25 = 2.0 / f1 are the same on every pass: a
                            // count of 5 gives s2 = 4 and f25 = 0.5.
                            if (!_f)
                            {
                                // mtc1 $s2, $f1
                                ctx->SetFpuBits(1, ctx->GetU32(18));

                                // cvt.s.w $f1, $f1
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));

                                // lwc1 $f21, 92($s7)
                                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x0000005Cu));
                            }
                            else
                            {
                                // mtc1 $s6, $f1
                                ctx->SetFpuBits(1, ctx->GetU32(22));

                                // cvt.s.w $f1, $f1
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));

                                // add.s $f1, $f1, $f1
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);

                                // lwc1 $f21, 92($s7)
                                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x0000005Cu));
                            }

                            // lui $at, 0x4000
                            ctx->SetS32(1, 1073741824);

                            // mtc1 $at, $f0
                            ctx->SetFpuBits(0, ctx->GetU32(1));

                            // lui $at, 0x4080
                            ctx->SetS32(1, 1082130432);

                            // mtc1 $at, $f28
                            ctx->SetFpuBits(28, ctx->GetU32(1));

                            // div.s $f25, $f0, $f1
                            ctx->F[25] = Ps2Float.Div(ctx->F[0], ctx->F[1]);

                            // lui $at, 0x40a0
                            ctx->SetS32(1, 1084227584);

                            // mtc1 $at, $f27
                            ctx->SetFpuBits(27, ctx->GetU32(1));

                            // jal $0035d600
                            ctx->SetU64(31, 1154940UL);

                            // mov.s $f12, $f21
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            // f0, f28 and f27 hold 2.0, 4.0 and 5.0, and f23 holds 1.0; they are
                            // reloaded on every pass.
                            sub_0035D600(ctx, ram);

                            // lui $at, 0x3f80
                            ctx->SetS32(1, 1065353216);

                            // mtc1 $at, $f23
                            ctx->SetFpuBits(23, ctx->GetU32(1));

                            // mov.s $f20, $f0
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));

                            // jal $0035d600
                            ctx->SetU64(31, 1154960UL);

                            // mov.s $f12, $f21
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            // Both calls to sub_0035D600 receive the same f12 (f21). The first
                            // result was moved to f20 because f0 is overwritten by the second
                            // call.
                            sub_0035D600(ctx, ram);

                            // lui $at, 0x402c
                            ctx->SetS32(1, 1078525952);

                            // ori $at, $at, 0xfdc
                            ctx->SetU64(1, ctx->GetU64(1) | 4060UL);

                            // mtc1 $at, $f26
                            ctx->SetFpuBits(26, ctx->GetU32(1));

                            // mul.s $f0, $f0, $f28
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[28]);

                            // mtc1 $0, $f22
                            ctx->SetFpuBits(22, ctx->GetU32(0));

                            // jal $0035e250
                            ctx->SetU64(31, 1154988UL);

                            // sub.s $f12, $f27, $f0
                            ctx->F[12] = Ps2Float.Sub(ctx->F[27], ctx->F[0]);
                            // f12 = 5.0 - 4.0 times the second result of sub_0035D600.
                            sub_0035E250(ctx, ram);

                            // add.s $f20, $f20, $f20
                            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[20]);

                            // sub.s $f20, $f23, $f20
                            ctx->F[20] = Ps2Float.Sub(ctx->F[23], ctx->F[20]);

                            // div.s $f12, $f20, $f0
                            ctx->F[12] = Ps2Float.Div(ctx->F[20], ctx->F[0]);

                            // jal $0035d8e0
                            ctx->SetU64(31, 1155008UL);
                            // f12 = (1.0 - 2.0 times the first result) divided by the result of
                            // sub_0035E250. The factor is f26 minus what sub_0035D8E0 returns.
                            sub_0035D8E0(ctx, ram);

                            // sub.s $f0, $f26, $f0
                            ctx->F[0] = Ps2Float.Sub(ctx->F[26], ctx->F[0]);

                            // c.lt.s $f21, $f22
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[22]);
                            // f22 was zeroed earlier, so the condition is set only when the value
                            // at s7+92 is negative. The abs and optional neg give the factor the
                            // sign of that input. f24 = f25 times the factor, and it must survive
                            // the second sequence's calls.
                            bool _h = !(ctx->Cop1Condition);

                            // abs.s $f0, $f0
                            ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                            if (!_h)
                            {

                                // neg.s $f0, $f0
                                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                            }
                            // lwc1 $f21, 96($s7)
                            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000060u));

                            // mul.s $f24, $f25, $f0
                            ctx->F[24] = Ps2Float.Mul(ctx->F[25], ctx->F[0]);

                            // jal $0035d600
                            ctx->SetU64(31, 1155048UL);

                            // mov.s $f12, $f21
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            sub_0035D600(ctx, ram);

                            // mov.s $f20, $f0
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));

                            // jal $0035d600
                            ctx->SetU64(31, 1155060UL);

                            // mov.s $f12, $f21
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            sub_0035D600(ctx, ram);

                            // mul.s $f0, $f0, $f28
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[28]);

                            // jal $0035e250
                            ctx->SetU64(31, 1155072UL);

                            // sub.s $f12, $f27, $f0
                            ctx->F[12] = Ps2Float.Sub(ctx->F[27], ctx->F[0]);
                            sub_0035E250(ctx, ram);

                            // add.s $f20, $f20, $f20
                            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[20]);

                            // sub.s $f20, $f23, $f20
                            ctx->F[20] = Ps2Float.Sub(ctx->F[23], ctx->F[20]);

                            // div.s $f12, $f20, $f0
                            ctx->F[12] = Ps2Float.Div(ctx->F[20], ctx->F[0]);

                            // jal $0035d8e0
                            ctx->SetU64(31, 1155092UL);
                            sub_0035D8E0(ctx, ram);

                            // sub.s $f0, $f26, $f0
                            ctx->F[0] = Ps2Float.Sub(ctx->F[26], ctx->F[0]);

                            // c.lt.s $f21, $f22
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[22]);
                            // These are the same steps for the value at s7+96, and the result is
                            // scaled by f25 into f12.
                            bool _i = !(ctx->Cop1Condition);

                            // abs.s $f0, $f0
                            ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                            if (!_i)
                            {

                                // neg.s $f0, $f0
                                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                            }
                            // mul.s $f12, $f25, $f0
                            ctx->F[12] = Ps2Float.Mul(ctx->F[25], ctx->F[0]);

                            // daddu $a0, $sp, $0
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                            // neg.s $f13, $f24
                            ctx->F[13] = Ps2Float.Neg(ctx->F[24]);

                            // addiu $s3, $s3, 1
                            ctx->SetS32(19, ctx->GetS32(19) + 1);

                            // mov.s $f14, $f12
                            ctx->SetFpuBits(14, ctx->GetFpuBits(12));

                            // jal $003cb2d8
                            ctx->SetU64(31, 1155144UL);

                            // neg.s $f12, $f12
                            ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                            // The sign flip of f12 runs in the call's delay slot, after f14 was
                            // copied, so sub_003CB2D8 receives f12 = -v, f13 = -f24 and f14 = +v,
                            // where v is the second factor; a0 points at the frame base as its
                            // output area.
                            sub_003CB2D8(ctx, ram);

                            // swc1 $f22, 64($sp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetFpuBits(22));

                            // daddu $a0, $s1, $0
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                            // swc1 $f22, 72($sp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000048u, ctx->GetFpuBits(22));

                            // mov.s $f12, $f23
                            ctx->SetFpuBits(12, ctx->GetFpuBits(23));

                            // swc1 $f22, 68($sp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetFpuBits(22));

                            // daddu $a1, $sp, $0
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                            // ldl $v0, 71($sp)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000047u);

                            // ldr $v0, 64($sp)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000040u);

                            // lw $v1, 72($sp)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000048u));

                            // sdl $v0, 23($sp)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000017u);

                            // sdr $v0, 16($sp)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000010u);

                            // sw $v1, 24($sp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000018u, ctx->GetU32(3));

                            // addiu $s1, $s1, 64
                            ctx->SetS32(17, ctx->GetS32(17) + 64);

                            // swc1 $f23, 8($s5)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x00000008u, ctx->GetFpuBits(23));

                            // swc1 $f23, 4($s5)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x00000004u, ctx->GetFpuBits(23));

                            // swc1 $f23, 64($sp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetFpuBits(23));

                            // ldl $v0, 71($sp)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000047u);

                            // ldr $v0, 64($sp)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000040u);

                            // lw $v1, 72($sp)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000048u));

                            // sdl $v0, 35($sp)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000023u);

                            // sdr $v0, 28($sp)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0000001Cu);

                            // sw $v1, 36($sp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024u, ctx->GetU32(3));

                            // lw $v0, 60($sp)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000003Cu));

                            // ori $v0, $v0, 1
                            ctx->SetU64(2, ctx->GetU64(2) | 1UL);

                            // jal $003f0148
                            ctx->SetU64(31, 1155248UL);

                            // sw $v0, 60($sp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000003Cu, ctx->GetU32(2));
                            // a0 was copied from s1 before the 64-byte advance, so the first pass
                            // submits to t0+128, the next to t0+192, and so on; a1 is the frame
                            // base and f12 holds 1.0. Before this call, sp+16..27 receives three
                            // 0.0 words and sp+28..39 three 1.0 words, both staged through sp+64
                            // and copied with the unaligned ldl/ldr and sdl/sdr pairs. Only bit 0
                            // of the word at sp+60 is set; its other bits are kept.
                            sub_003F0148(ctx, ram);

                            // slt $v0, $s3, $s4
                            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(20) ? 1 : 0));

                            // bnel $v0, $0
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // The clear of the byte at sp+40 sits in the bnel delay slot and
                                // runs only when the loop continues, so it comes after the break.
                                // The first pass gets its clear before the loop. Bytes sp+41..45
                                // are cleared at the top of each pass.
                                break;
                            }

                            // sb $0, 40($sp)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00000028u, (byte)ctx->GetU32(0));
                        }
                    }
                }
            }
            // lq $s0, 208($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000D0u));

            // lq $s1, 192($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0u));

            // lq $s2, 176($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0u));

            // lq $s3, 160($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0u));

            // lq $s4, 144($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));

            // lq $s5, 128($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u));

            // lq $s6, 112($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));

            // lq $s7, 96($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));

            // ld $ra, 80($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000050u));

            // lwc1 $f28, 288($sp)
            ctx->SetFpuBits(28, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000120u));

            // lwc1 $f27, 280($sp)
            ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000118u));

            // lwc1 $f26, 272($sp)
            ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000110u));

            // lwc1 $f25, 264($sp)
            ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000108u));

            // lwc1 $f24, 256($sp)
            ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000100u));

            // lwc1 $f23, 248($sp)
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F8u));

            // lwc1 $f22, 240($sp)
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0u));

            // lwc1 $f21, 232($sp)
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000E8u));

            // lwc1 $f20, 224($sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000E0u));

            // jr $ra
            // daddiu $sp, $sp, 304
            ctx->SetS32(29, ctx->GetS32(29) + 304);
            // sp is restored in the jr delay slot before control returns to the dispatcher with
            // the reloaded ra.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
