using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0031A9C8(CpuContext* ctx, byte* ram)
        {
            // When this returns true, nothing below runs: no frame, no saves, no OnReturn.
            if (RuntimeDispatcher.CheckEntry(0x0031A9C8, ctx, ram)) return;

            ref FpuRegFile f = ref ctx->F;
            // The frame is 336 bytes. The saves use offsets 160..323, and each restore below must
            // read from the same offset it was saved to.
            ctx->SetS32(29, ctx->GetS32(29) + -336);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0u, ctx->GetVec(20)); // sq $s4,240($sp)
            // $zero always reads 0, so the add equals the MIPS or. The caller's $a0 is the object
            // and is kept in $s4 for the whole routine.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0)); // or $s4,$a0,$zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetVec(18)); // sq $s2,272($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetVec(19)); // sq $s3,256($sp)
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // or $s2,$a2,$zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0u, ctx->GetVec(21)); // sq $s5,224($sp)
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0)); // or $s3,$a3,$zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0u, ctx->GetVec(22)); // sq $s6,208($sp)
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0)); // or $s5,$a1,$zero
            ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0)); // or $s6,$t0,$zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetVec(16)); // sq $s0,304($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetVec(17)); // sq $s1,288($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetFpuBits(20)); // swc1 $f20,320($sp)
            // $s0 = object + 904. This sub-block is the first argument to sub_00248AC0 and
            // sub_00248C08.
            ctx->SetS32(16, ctx->GetS32(20) + 0x388); // addiu $s0,$s4,904
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(23)); // sq $s7,192($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(30)); // sq $fp,176($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetU64(31)); // sd $ra,160($sp)
            // The MIPS delay slot is kept: the instruction listed after each jal runs before the
            // call. So $s1 is already 1 when sub_0017E4B8 is entered. Moving such a line below the
            // call changes what the callee sees.
            ctx->SetU64(31, (ulong)(int)0x0031aa18); // jal $0x0017e4b8
            ctx->SetS32(17, 1); // addiu $s1,$zero,1
            sub_0017E4B8(ctx, ram);
            // The all-zero bit pattern is +0.0f. $f20 stays 0.0 for the zero float stores below,
            // which is why its caller value was saved first.
            ctx->SetFpuBits(20, ctx->GetU32(0)); // mtc1 $zero,$f20
            // 0x004E0000 - 0x4410 = 0x004DBBF0 goes to +24, and 0x004E0000 - 0x43C8 = 0x004DBC38
            // goes to +0.
            ctx->SetS32(2, 5111808); // lui $v0,$004e
            ctx->SetS32(3, 5111808); // lui $v1,$004e
            ctx->SetS32(3, ctx->GetS32(3) + -0x43c8); // addiu $v1,$v1,-17352
            ctx->SetS32(2, ctx->GetS32(2) + -0x4410); // addiu $v0,$v0,-17424
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x0u, ctx->GetU32(3)); // sw $v1,0($s4)
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or $a0,$s0,$zero
            ctx->SetU64(31, (ulong)(int)0x0031aa3c); // jal $0x00248ac0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x18u, ctx->GetU32(2)); // sw $v0,24($s4)
            sub_00248AC0(ctx, ram);
            // 255 is stored at 912 and, in the delay slot, at 908. Both stores happen before
            // sub_00248C08 runs.
            ctx->SetS32(2, 255); // addiu $v0,$zero,255
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0xCu, ctx->GetU32(0)); // sw $zero,12($s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x28u, ctx->GetU32(17)); // sw $s1,40($s4)
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or $a0,$s0,$zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x400u, ctx->GetU32(0)); // sw $zero,1024($s4)
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // or $a1,$s6,$zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x380u, ctx->GetU32(18)); // sw $s2,896($s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x384u, ctx->GetU32(19)); // sw $s3,900($s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x390u, ctx->GetU32(2)); // sw $v0,912($s4)
            ctx->SetU64(31, (ulong)(int)0x0031aa68); // jal $0x00248c08
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x38Cu, ctx->GetU32(2)); // sw $v0,908($s4)
            sub_00248C08(ctx, ram);
            // Field 40 is stored as 1 again after sub_00248C08, so it reads 1 from here on.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x28u, ctx->GetU32(17)); // sw $s1,40($s4)
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // or $a1,$s6,$zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3B0u, ctx->GetU32(0)); // sw $zero,944($s4)
            // The arguments are reordered for sub_0031B718: the object, then the caller's $t0,
            // $a1, $a2, $a3, and sp+144 in $t1.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // or $a0,$s4,$zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x40Cu, ctx->GetU32(0)); // sw $zero,1036($s4)
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0)); // or $a2,$s5,$zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x414u, ctx->GetU32(0)); // sw $zero,1044($s4)
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0)); // or $a3,$s2,$zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetFpuBits(20)); // swc1 $f20,144($sp)
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0)); // or $t0,$s3,$zero
            ctx->SetU64(31, (ulong)(int)0x0031aa98); // jal $0x0031b718
            ctx->SetS32(9, ctx->GetS32(29) + 0x90); // addiu $t1,$sp,144
            sub_0031B718(ctx, ram);
            // Everything from here on runs only when field 948 is nonzero after sub_0031B718. When
            // it is zero, the object is returned with just the fields set above.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x3B4u)); // lw $a1,948($s4)
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // or $a3,$zero,$zero
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // or $t0,$zero,$zero
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or $a2,$zero,$zero
                ctx->SetU64(31, (ulong)(int)0x0031aab4); // jal $0x001940b0
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // or $a0,$s4,$zero
                sub_001940B0(ctx, ram);
                ctx->SetU64(31, (ulong)(int)0x0031aabc); // jal $0x0031a900
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // or $a0,$s4,$zero
                sub_0031A900(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // or $a0,$s5,$zero
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // or $a1,$s2,$zero
                ctx->SetU64(31, (ulong)(int)0x0031aacc); // jal $0x001e2c90
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // or $a2,$s3,$zero
                sub_001E2C90(ctx, ram);
                ctx->SetU64(31, (ulong)(int)0x0031aad4); // jal $0x003492a0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or $a0,$v0,$zero
                sub_003492A0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // or $a1,$v0,$zero
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, (ulong)(int)0x0031aae4); // jal $0x00348218
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // or $a0,$s4,$zero
                    sub_00348218(ctx, ram);
                }
                ctx->SetU64(31, (ulong)(int)0x0031aaec); // jal $0x001e2c70
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // or $a0,$s5,$zero
                sub_001E2C70(ctx, ram);
                // The result of sub_001E2C70 picks one of two value sets for fields 956..968. Here
                // 956 and 960 get bits 0xBF3504F3, about -0.7071, and 964 and 968 get 0.0.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(1, -1087045632); // lui $at,$bf35
                    ctx->SetU64(1, ctx->GetU64(1) | 1267ul); // ori $at,$at,1267
                    ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3C4u, ctx->GetFpuBits(20)); // swc1 $f20,964($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3BCu, ctx->GetFpuBits(0)); // swc1 $f0,956($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3C0u, ctx->GetFpuBits(0)); // swc1 $f0,960($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3C8u, ctx->GetFpuBits(20)); // swc1 $f20,968($s4)
                }
                else
                {
                    // 0x3F800000 is 1.0f and 0xBF000000 is -0.5f. This path gives 960 = 1.0, 968 =
                    // -0.5, and 956 = 964 = 0.0.
                    ctx->SetS32(1, 1065353216); // lui $at,$3f80
                    ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0
                    ctx->SetS32(1, -1090519040); // lui $at,$bf00
                    ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at,$f1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3C0u, ctx->GetFpuBits(0)); // swc1 $f0,960($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3C4u, ctx->GetFpuBits(20)); // swc1 $f20,964($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3C8u, ctx->GetFpuBits(1)); // swc1 $f1,968($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3BCu, ctx->GetFpuBits(20)); // swc1 $f20,956($s4)
                }
                // sub_001E2C70 is called again with the same argument, and its new result picks
                // the values for fields 972..984.
                ctx->SetU64(31, (ulong)(int)0x0031ab3c); // jal $0x001e2c70
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // or $a0,$s5,$zero
                sub_001E2C70(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0xBF000000 is -0.5f and 0x3EE66666 is about 0.45f. So 972 and 984 get -0.5,
                    // and 976 and 980 get about 0.45.
                    ctx->SetS32(1, -1090519040); // lui $at,$bf00
                    ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0
                    ctx->SetS32(1, 1055260672); // lui $at,$3ee6
                    ctx->SetU64(1, ctx->GetU64(1) | 26214ul); // ori $at,$at,26214
                    ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at,$f1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3D8u, ctx->GetFpuBits(0)); // swc1 $f0,984($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3D4u, ctx->GetFpuBits(1)); // swc1 $f1,980($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3CCu, ctx->GetFpuBits(0)); // swc1 $f0,972($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3D0u, ctx->GetFpuBits(1)); // swc1 $f1,976($s4)
                }
                else
                {
                    // 0xBEE66666 is about -0.45f and 0x3F000000 is 0.5f. This path gives 972 =
                    // -0.5, 980 = 0.5, and 976 = 984 = about -0.45.
                    ctx->SetS32(1, -1092222976); // lui $at,$bee6
                    ctx->SetU64(1, ctx->GetU64(1) | 26214ul); // ori $at,$at,26214
                    ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0
                    ctx->SetS32(1, -1090519040); // lui $at,$bf00
                    ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at,$f1
                    ctx->SetS32(1, 1056964608); // lui $at,$3f00
                    ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $at,$f2
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3CCu, ctx->GetFpuBits(1)); // swc1 $f1,972($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3D4u, ctx->GetFpuBits(2)); // swc1 $f2,980($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3D8u, ctx->GetFpuBits(0)); // swc1 $f0,984($s4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x3D0u, ctx->GetFpuBits(0)); // swc1 $f0,976($s4)
                }
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $a0,$sp,$zero
                ctx->SetU64(31, (ulong)(int)0x0031aba4); // jal $0x003db680
                ctx->SetS32(16, 5308416); // lui $s0,$0051
                sub_003DB680(ctx, ram);
                ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0)); // or $s7,$s0,$zero
                // Both bytes are sign-extended, so 0xFF becomes -1 before the int-to-float
                // conversion.
                ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22))); // lb $a0,0($s6)
                ctx->SetS32(16, ctx->GetS32(16) + 0x4d30); // addiu $s0,$s0,19760
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 0x1u)); // lb $v0,1($s6)
                ctx->SetS32(17, ctx->GetS32(29) + 0x40); // addiu $s1,$sp,64
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x178u)); // lw $v1,376($s0)
                ctx->SetFpuBits(0, ctx->GetU32(4)); // mtc1 $a0,$f0
                f[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w $f0,$f0
                ctx->SetFpuBits(1, ctx->GetU32(2)); // mtc1 $v0,$f1
                f[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w $f1,$f1
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $a0,$sp,$zero
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x34u)); // lwc1 $f2,52($v1)
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // or $a1,$s1,$zero
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x38u)); // lwc1 $f3,56($v1)
                // $fp keeps sp+64 for the last sub_00248BE0 call.
                ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0)); // or $fp,$s1,$zero
                f[0] = Ps2Float.Add(f[0], f[2]); // add.s $f0,$f0,$f2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48u, ctx->GetU32(0)); // sw $zero,72($sp)
                f[1] = Ps2Float.Add(f[1], f[3]); // add.s $f1,$f1,$f3
                ctx->SetS32(19, 5308416); // lui $s3,$0051
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); // or $s5,$zero,$zero
                // The sums are stored crossed. Byte 0 plus the float at +52 goes to sp+68, and
                // byte 1 plus the float at +56 goes to sp+64. For example, bytes 3 and -2 with
                // floats 10.0 and 20.0 give sp+64 = 18.0 and sp+68 = 13.0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44u, ctx->GetFpuBits(0)); // swc1 $f0,68($sp)
                ctx->SetU64(31, (ulong)(int)0x0031ac08); // jal $0x003db6d0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetFpuBits(1)); // swc1 $f1,64($sp)
                sub_003DB6D0(ctx, ram);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x90u)); // lwc1 $f12,144($sp)
                ctx->SetU64(31, (ulong)(int)0x0031ac14); // jal $0x003dbc28
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $a0,$sp,$zero
                sub_003DBC28(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // or $a1,$sp,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ac20); // jal $0x0031ad98
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // or $a0,$s4,$zero
                sub_0031AD98(ctx, ram);
                ctx->SetU64(31, (ulong)(int)0x0031ac28); // jal $0x00248ac0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $a0,$s1,$zero
                sub_00248AC0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 0x50); // addiu $s0,$sp,80
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or $a0,$s0,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ac38); // jal $0x00248ac0
                ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0)); // or $s6,$s0,$zero
                sub_00248AC0(ctx, ram);
                ctx->SetS32(7, 1); // addiu $a3,$zero,1
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // or $a2,$s0,$zero
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // or $a1,$s1,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ac4c); // jal $0x0031b508
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // or $a0,$s4,$zero
                sub_0031B508(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(29) + 96); // addiu $s2,$sp,96
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // or $a1,$s1,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ac5c); // jal $0x00248d78
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $a0,$s2,$zero
                sub_00248D78(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(29) + 112); // addiu $s1,$sp,112
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or $a1,$s0,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ac6c); // jal $0x00248d78
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $a0,$s1,$zero
                sub_00248D78(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) - 22880u)); // lw $a0,-22880($s3)
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // or $a1,$s2,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ac7c); // jal $0x001ca2f8
                ctx->SetS32(6, 1); // addiu $a2,$zero,1
                sub_001CA2F8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) - 22880u)); // lw $a0,-22880($s3)
                ctx->SetS32(6, 1); // addiu $a2,$zero,1
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // or $a1,$s1,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ac90); // jal $0x001ca2f8
                // This store sits in the delay slot, so the first sub_001CA2F8 result is saved as
                // a 16-bit value at 952 before the second call overwrites $v0.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 0x3B8u, (ushort)ctx->GetU32(2)); // sh $v0,952($s4)
                sub_001CA2F8(ctx, ram);
                // The halfword at 952 is sign-extended before being stored as a word at +64, so
                // 0xFFFF is stored as -1.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 0x3B8u)); // lh $a0,952($s4)
                // $v1 = 0x00340000 + 0x7ED0 = 0x00347ED0. It is stored at +52 and also used as the
                // indirect call target.
                ctx->SetS32(3, 3407872); // lui $v1,$0034
                ctx->SetS32(3, ctx->GetS32(3) + 0x7ed0); // addiu $v1,$v1,32464
                ctx->SetS32(6, ctx->GetS32(29) + 128); // addiu $a2,$sp,128
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 0x3BAu, (ushort)ctx->GetU32(2)); // sh $v0,954($s4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x40u, ctx->GetU32(4)); // sw $a0,64($s4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x34u, ctx->GetU32(3)); // sw $v1,52($s4)
                // For the indirect call, $a0 is the halfword at 952, $a1 is 0, and $a2/$a3 point
                // at the halfwords sp+128 and sp+130. The one at sp+128 is read afterwards.
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // or $a1,$zero,$zero
                    var target3 = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)(int)0x0031acbc); // jalr $v1
                    ctx->SetS32(7, ctx->GetS32(29) + 130); // addiu $a3,$sp,130
                    RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 128u)); // lh $v0,128($sp)
                }
                else
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x82u, (ushort)ctx->GetU32(0)); // sh $zero,130($sp)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x80u, (ushort)ctx->GetU32(0)); // sh $zero,128($sp)
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 128u)); // lh $v0,128($sp)
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // lwu reads the halfwords at 952 and 954 as one word. It is zero only when
                    // both are zero, and in that case $s5 takes field 364 directly.
                    ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x3B8u)); // lwu $v0,952($s4)
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 0x3B8u)); // lh $v0,952($s4)
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 0x3BAu)); // lh $v0,954($s4)
                        }
                        // sub_00324AD8 runs only when exactly one of the halfwords at 952 and 954
                        // is zero. When both are nonzero, or the halfword at sp+128 was nonzero,
                        // $s5 keeps the 0 set earlier.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, (ulong)(int)0x0031ad08); // jal $0x00324ad8
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x16Cu)); // lw $a0,364($s4)
                            sub_00324AD8(ctx, ram);
                            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); // or $s5,$v0,$zero
                        }
                    }
                    else
                    {
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x16Cu)); // lw $s5,364($s4)
                    }
                }
                // $a0 is set before the test. When $s5 is nonzero, the full argument becomes
                // 0x00590000 - 0x40C0 = 0x0058BF40.
                ctx->SetS32(4, 5832704); // lui $a0,$0059
                if (ctx->GetU64(21) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); // or $a1,$s5,$zero
                    ctx->SetS32(4, ctx->GetS32(4) + -0x40c0); // addiu $a0,$a0,-16576
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or $a2,$zero,$zero
                    ctx->SetU64(31, (ulong)(int)0x0031ad28); // jal $0x004127d8
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // or $a3,$zero,$zero
                    sub_004127D8(ctx, ram);
                    // Field 1036 gets the result only on this path. Otherwise it keeps the zero
                    // stored near the start.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x40Cu, ctx->GetU32(2)); // sw $v0,1036($s4)
                }
                // This rebuilds the same address, 0x00510000 + 0x4D30 = 0x00514D30, from $s7. The
                // pointer at +376 is read again because $v1 does not survive the calls in between.
                ctx->SetS32(2, (int)(ctx->GetS32(23) + 0x4d30)); // addiu $v0,$s7,19760
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x40Cu)); // lw $a2,1036($s4)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x178u)); // lw $v1,376($v0)
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); // or $a1,$s4,$zero
                // $a2 becomes 1 when field 1036 is nonzero and 0 otherwise.
                ctx->SetU64(6, ((ulong)ctx->GetU64(0) < (ulong)ctx->GetU64(6) ? 1UL : 0UL)); // sltu $a2,$zero,$a2
                ctx->SetU64(31, (ulong)(int)0x0031ad48); // jal $0x00196240
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu)); // lw $a0,28($v1)
                sub_00196240(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // or $a0,$s6,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ad54); // jal $0x00248be0
                ctx->SetS32(5, 2); // addiu $a1,$zero,2
                sub_00248BE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0)); // or $a0,$fp,$zero
                ctx->SetU64(31, (ulong)(int)0x0031ad60); // jal $0x00248be0
                ctx->SetS32(5, 2); // addiu $a1,$zero,2
                sub_00248BE0(ctx, ram);
            }
            // The object pointer is returned in $v0 on both paths.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0)); // or $v0,$s4,$zero
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130u)); // lq $s0,304($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120u)); // lq $s1,288($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x110u)); // lq $s2,272($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100u)); // lq $s3,256($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0u)); // lq $s4,240($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0u)); // lq $s5,224($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0u)); // lq $s6,208($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u)); // lq $s7,192($sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u)); // lq $fp,176($sp)
            // $ra is restored before $sp is, since the slot is addressed from the still-lowered
            // $sp.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xA0u)); // ld $ra,160($sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x140u)); // lwc1 $f20,320($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 336); // addiu $sp,$sp,336
            // OnReturn gets the return address that was restored from the stack, not the one set
            // by the last jal.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        }
    }
}
