using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.RuntimeDispatcher;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>Entry 0x00323B70</summary>
        public static unsafe void sub_00323B70(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true, none of the body runs, so neither sp nor any saved
            // register is touched.
            if (CheckEntry(0x323b70, ctx, ram)) return;
            // The frame is 432 bytes. Register saves occupy sp+256..416, and sp+0..255 is scratch
            // for the vectors built below. The epilogue must use the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -432);          // addiu sp,sp,-432
            ctx->SetS32(2, unchecked((int)(0x004a0000)));         // lui v0,0x4a
            // The 128-bit saves use offsets that are multiples of 16 in a frame of 432 = 27 * 16.
            // They stay 16-byte aligned whenever sp was aligned on entry.
            Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(18));    // sq s2,352(sp)
            // Adding register 0, which is always zero, copies the full 64-bit value.
            ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));        // move t2,a0
            Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(16));    // sq s0,384(sp)
            Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(19));    // sq s3,336(sp)
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));        // move s0,a2
            Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(21));    // sq s5,304(sp)
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));        // move s3,a1
            Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(22));    // sq s6,288(sp)
            ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));        // move s5,t1
            Write32(ctx, ram, ctx->GetU32(29) + 416, ctx->GetFpuBits(22));    // swc1 $f22,416(sp)
            ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));        // move s6,t0
            Write32(ctx, ram, ctx->GetU32(29) + 408, ctx->GetFpuBits(21));    // swc1 $f21,408(sp)
            // The float arguments are moved into $f21/$f22 because these registers are saved by
            // this routine. That lets them survive the CallIndirect calls and still be stored at
            // sp+104 and sp+108 later.
            ctx->SetFpuBits(22, ctx->GetFpuBits(13));    // mov.s $f22,$f13
            // The address wraps in 32 bits. 0x004A0000 + 4294966844 (0xFFFFFE3C) gives 0x0049FE3C,
            // that is, 0x4A0000 - 452.
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294966844));    // lw s2,-452(v0)
            ctx->SetFpuBits(21, ctx->GetFpuBits(12));    // mov.s $f21,$f12
            Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(17));    // sq s1,368(sp)
            Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(20));    // sq s4,320(sp)
            Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(23));    // sq s7,272(sp)
            Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31));    // sd ra,256(sp)
            // The null test on s2 is taken before the $f20 save, so that save runs on both paths
            // and the shared epilogue can always restore $f20.
            bool __cond_0 = !(ctx->GetU64(18) == ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(29) + 400, ctx->GetFpuBits(20));    // swc1 $f20,400(sp)
            if (!__cond_0)
            {
                // When the pointer loaded into s2 is zero, nothing is drawn and the routine
                // returns 0 in v0. The stack frame is still set up and torn down.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));        // move v0,zero
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(18) + 224);          // addiu v1,s2,224
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(18) + 224));    // lwc1 $f3,224(s2)
                ctx->SetFpuBits(7, Read32(ctx, ram, ctx->GetU32(3) + 4));    // lwc1 $f7,4(v1)
                ctx->SetS32(2, ctx->GetS32(18) + 240);          // addiu v0,s2,240
                ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(3) + 8));    // lwc1 $f6,8(v1)
                // The four floats at s2+224 are scaled by the first float argument, and the four
                // at s2+240 by the second. Their sum is stored at sp+16..28. Example: (1,2,3,1)
                // scaled by 2 plus (0,1,0,0) scaled by 3 gives (2,7,6,2).
                ctx->F[3] = Mul(ctx->F[3], ctx->F[21]);    // mul.s $f3,$f3,$f21
                ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(3) + 12));    // lwc1 $f5,12(v1)
                ctx->F[7] = Mul(ctx->F[7], ctx->F[21]);    // mul.s $f7,$f7,$f21
                ctx->F[6] = Mul(ctx->F[6], ctx->F[21]);    // mul.s $f6,$f6,$f21
                ctx->SetS32(4, ctx->GetS32(29) + 16);          // addiu a0,sp,16
                ctx->F[5] = Mul(ctx->F[5], ctx->F[21]);    // mul.s $f5,$f5,$f21
                Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(3));    // swc1 $f3,32(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(7));    // swc1 $f7,36(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(6));    // swc1 $f6,40(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(5));    // swc1 $f5,44(sp)
                ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(2) + 12));    // lwc1 $f4,12(v0)
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 4));    // lwc1 $f1,4(v0)
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(2) + 8));    // lwc1 $f2,8(v0)
                ctx->F[4] = Mul(ctx->F[4], ctx->F[22]);    // mul.s $f4,$f4,$f22
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(18) + 240));    // lwc1 $f0,240(s2)
                ctx->F[1] = Mul(ctx->F[1], ctx->F[22]);    // mul.s $f1,$f1,$f22
                ctx->F[2] = Mul(ctx->F[2], ctx->F[22]);    // mul.s $f2,$f2,$f22
                ctx->SetFpuBits(8, Read32(ctx, ram, ctx->GetU32(10) + 80));    // lwc1 $f8,80(t2)
                ctx->F[0] = Mul(ctx->F[0], ctx->F[22]);    // mul.s $f0,$f0,$f22
                Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(4));    // swc1 $f4,60(sp)
                ctx->F[7] = Add(ctx->F[7], ctx->F[1]);    // add.s $f7,$f7,$f1
                Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));    // swc1 $f1,52(sp)
                ctx->F[6] = Add(ctx->F[6], ctx->F[2]);    // add.s $f6,$f6,$f2
                Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(2));    // swc1 $f2,56(sp)
                ctx->F[3] = Add(ctx->F[3], ctx->F[0]);    // add.s $f3,$f3,$f0
                Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));    // swc1 $f0,48(sp)
                ctx->F[5] = Add(ctx->F[5], ctx->F[4]);    // add.s $f5,$f5,$f4
                Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(7));    // swc1 $f7,20(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(6));    // swc1 $f6,24(sp)
                // $f8 is the negated float at +80 of the first argument. The s2+224 vector scaled
                // by it lands at sp+32..44, and that is the copy moved to sp+16 below.
                ctx->F[8] = Neg(ctx->F[8]);    // neg.s $f8,$f8
                Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3));    // swc1 $f3,16(sp)
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));    // swc1 $f3,0(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(5));    // swc1 $f5,28(sp)
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(4) + 4));    // lwc1 $f0,4(a0)
                Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));    // swc1 $f0,4(sp)
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(4) + 8));    // lwc1 $f1,8(a0)
                Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));    // sw zero,24(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));    // swc1 $f1,8(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));    // sw zero,20(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));    // sw zero,16(sp)
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(18) + 224));    // lwc1 $f1,224(s2)
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(3) + 12));    // lwc1 $f3,12(v1)
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(3) + 4));    // lwc1 $f2,4(v1)
                ctx->F[1] = Mul(ctx->F[1], ctx->F[8]);    // mul.s $f1,$f1,$f8
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(3) + 8));    // lwc1 $f0,8(v1)
                ctx->F[3] = Mul(ctx->F[3], ctx->F[8]);    // mul.s $f3,$f3,$f8
                ctx->F[2] = Mul(ctx->F[2], ctx->F[8]);    // mul.s $f2,$f2,$f8
                ctx->F[0] = Mul(ctx->F[0], ctx->F[8]);    // mul.s $f0,$f0,$f8
                Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(1));    // swc1 $f1,32(sp)
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(7) + 20));    // lw a0,20(a3)
                Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(2));    // swc1 $f2,36(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));    // swc1 $f0,40(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(3));    // swc1 $f3,44(sp)
                // The ldl/ldr pair at 39 and 32, with the lw at 40, moves the 12 bytes at
                // sp+32..43 into sp+16..27. This replaces the summed vector with the -$f8-scaled
                // one, while sp+28 keeps its summed fourth float. The two partial loads must
                // target the same register and stay paired, or v0 ends up holding only half of the
                // 8 bytes.
                LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);    // ldl v0,39(sp)
                LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);    // ldr v0,32(sp)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 40));    // lw v1,40(sp)
                StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);    // sdl v0,23(sp)
                StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);    // sdr v0,16(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));    // sw v1,24(sp)
                // t0 becomes the object at a3+20 if that is non-zero. Otherwise it falls back to
                // the object at +20 of the pointer at a3+24, and to zero if that pointer is zero
                // too.
                bool __cond_2 = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));        // move t0,a0
                if (!__cond_2)
                {
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(7) + 24));    // lw a3,24(a3)
                    bool __cond_3 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));        // move t0,zero
                    if (!__cond_3)
                    {
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(7) + 20));    // lw t0,20(a3)
                    }
                }
                // This is the indirect call pattern used throughout. The object's table pointer
                // sits at +76. Each table entry is a signed 16-bit adjustment followed at +4 by a
                // code address, and a0 becomes the object plus that adjustment. Example: object
                // 0x100000 with adjustment 8 gives a0 = 0x100008.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 76));    // lw v0,76(t0)
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // move a1,s3
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // move a2,zero
                // $f20 is zeroed here and, being a saved register, is expected to stay zero across
                // the calls below. It supplies the zero fourth components at 44, 60, 188, 236 and
                // 244, and the $f12 argument.
                ctx->SetFpuBits(20, ctx->GetU32(0));    // mtc1 zero,$f20
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 16));    // lh a0,16(v0)
                ctx->SetS32(18, ctx->GetS32(18) + 160);          // addiu s2,s2,160
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));    // lw v1,20(v0)
                ctx->SetS32(17, ctx->GetS32(21) + 32);          // addiu s1,s5,32
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));          // addu a0,t0,a0
                uint __jumpTarget_0 = ctx->GetU32(3);    // jalr ra,v1
                // ra is set to the return address before the call, and the move into s4 on the
                // next line also runs before the call. s4 keeps s2+160 for later calls because it
                // is a saved register.
                ctx->SetU64(31, 0x323d18UL);
                ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));        // move s4,s2
                CallIndirect(__jumpTarget_0, ctx, ram);
                ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(16) + 8));    // lwc1 $f4,8(s0)
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));        // move a1,s2
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16)));    // lwc1 $f0,0(s0)
                ctx->SetS32(6, 1);                  // li a2,1
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 4));    // lwc1 $f1,4(s0)
                ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(29)));    // lwc1 $f6,0(sp)
                ctx->SetFpuBits(7, Read32(ctx, ram, ctx->GetU32(29) + 4));    // lwc1 $f7,4(sp)
                ctx->SetFpuBits(8, Read32(ctx, ram, ctx->GetU32(29) + 8));    // lwc1 $f8,8(sp)
                // The vector at a2 (s0) minus the sp+0 vector, plus the sp+16 offset, becomes the
                // end at sp+48. The same vector plus both becomes the end at sp+32. Example: a2 =
                // (10,0,0), sp+0 = (2,0,0), offset = (0,1,0) gives (8,1,0) and (12,1,0).
                ctx->F[2] = Sub(ctx->F[0], ctx->F[6]);    // sub.s $f2,$f0,$f6
                ctx->F[3] = Sub(ctx->F[1], ctx->F[7]);    // sub.s $f3,$f1,$f7
                ctx->SetFpuBits(9, Read32(ctx, ram, ctx->GetU32(29) + 16));    // lwc1 $f9,16(sp)
                ctx->F[5] = Sub(ctx->F[4], ctx->F[8]);    // sub.s $f5,$f4,$f8
                ctx->SetFpuBits(10, Read32(ctx, ram, ctx->GetU32(29) + 20));    // lwc1 $f10,20(sp)
                ctx->F[0] = Add(ctx->F[0], ctx->F[6]);    // add.s $f0,$f0,$f6
                ctx->SetFpuBits(11, Read32(ctx, ram, ctx->GetU32(29) + 24));    // lwc1 $f11,24(sp)
                ctx->F[1] = Add(ctx->F[1], ctx->F[7]);    // add.s $f1,$f1,$f7
                Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(20));    // swc1 $f20,44(sp)
                ctx->F[4] = Add(ctx->F[4], ctx->F[8]);    // add.s $f4,$f4,$f8
                Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(20));    // swc1 $f20,60(sp)
                ctx->F[2] = Add(ctx->F[2], ctx->F[9]);    // add.s $f2,$f2,$f9
                ctx->F[3] = Add(ctx->F[3], ctx->F[10]);    // add.s $f3,$f3,$f10
                // The s3 object's table sits at +96. It is reloaded before every call because a
                // called method may change it. Entries used here come in (adjustment, address)
                // pairs at 240/244, 256/260, 656/660, 664/668 and 672/676.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->F[5] = Add(ctx->F[5], ctx->F[11]);    // add.s $f5,$f5,$f11
                ctx->F[0] = Add(ctx->F[0], ctx->F[9]);    // add.s $f0,$f0,$f9
                Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(2));    // swc1 $f2,48(sp)
                ctx->F[1] = Add(ctx->F[1], ctx->F[10]);    // add.s $f1,$f1,$f10
                Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(3));    // swc1 $f3,52(sp)
                ctx->F[4] = Add(ctx->F[4], ctx->F[11]);    // add.s $f4,$f4,$f11
                Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(5));    // swc1 $f5,56(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));    // swc1 $f0,32(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));    // swc1 $f1,36(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(4));    // swc1 $f4,40(sp)
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 240));    // lh a0,240(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 244));    // lw v0,244(v1)
                uint __jumpTarget_1 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x323da8UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_1, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));    // mov.s $f12,$f20
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));        // move a1,s2
                ctx->SetS32(6, 2);                  // li a2,2
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 256));    // lh a0,256(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 260));    // lw v0,260(v1)
                uint __jumpTarget_2 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x323dc8UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_2, ctx, ram);
                // The call receives sp+64, zero and 160. That range ends at sp+223, just below the
                // 32-byte block at sp+224, so the two do not overlap.
                ctx->SetS32(16, ctx->GetS32(29) + 64);          // addiu s0,sp,64
                ctx->SetS32(6, 160);                // li a2,160
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // move a0,s0
                ctx->SetU64(31, 0x323ddcUL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));        // move a1,zero
                sub_0047C480(ctx, ram);
                ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));        // move s7,s0
                // Because s1 = s5+32, this load and the three from s1 read four consecutive floats
                // starting at s5+32.
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(21) + 32));    // lwc1 $f3,32(s5)
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));        // move a1,s0
                ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(17) + 12));    // lwc1 $f4,12(s1)
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 4));    // lwc1 $f0,4(s1)
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 8));    // lwc1 $f1,8(s1)
                // 0x3F800000 and 0xBF800000 are the single-precision bit patterns of 1.0 and -1.0.
                // They are loaded through an integer register because there is no float immediate.
                ctx->SetS32(1, unchecked((int)(0x3f800000)));         // li at,1065353216
                ctx->SetFpuBits(2, ctx->GetU32(1));    // mtc1 at,$f2
                ctx->SetS32(1, unchecked((int)(0xbf800000)));         // li at,-1082130432
                ctx->SetFpuBits(5, ctx->GetU32(1));    // mtc1 at,$f5
                // This fills selected slots of the sp+64 block. It places -1.0, 1.0 and the two
                // float arguments, and repeats the four floats from s5+32 at 112, 128, 144 and
                // 160. The same block is passed again later through s7 without being rebuilt.
                Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(3));    // swc1 $f3,160(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(5));    // swc1 $f5,72(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(0));    // swc1 $f0,164(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(1));    // swc1 $f1,168(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 172, ctx->GetFpuBits(4));    // swc1 $f4,172(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetFpuBits(2));    // swc1 $f2,184(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(5));    // swc1 $f5,64(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(2));    // swc1 $f2,96(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(2));    // swc1 $f2,80(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(3));    // swc1 $f3,112(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(0));    // swc1 $f0,116(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(1));    // swc1 $f1,120(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 124, ctx->GetFpuBits(4));    // swc1 $f4,124(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(3));    // swc1 $f3,128(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(0));    // swc1 $f0,132(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(1));    // swc1 $f1,136(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 140, ctx->GetFpuBits(4));    // swc1 $f4,140(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(3));    // swc1 $f3,144(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(0));    // swc1 $f0,148(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(1));    // swc1 $f1,152(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 156, ctx->GetFpuBits(4));    // swc1 $f4,156(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(2));    // swc1 $f2,176(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 180, ctx->GetFpuBits(2));    // swc1 $f2,180(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(21));    // swc1 $f21,104(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 108, ctx->GetFpuBits(22));    // swc1 $f22,108(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 188, ctx->GetFpuBits(20));    // swc1 $f20,188(sp)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v0,96(s3)
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 656));    // lh a0,656(v0)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 660));    // lw v1,660(v0)
                uint __jumpTarget_3 = ctx->GetU32(3);    // jalr ra,v1
                ctx->SetU64(31, 0x323e80UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_3, ctx, ram);
                // The midpoint of the two ends is stored at sp+224..232. Example: ends (12,1,0)
                // and (8,1,0) give (10,1,0).
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 48));    // lwc1 $f0,48(sp)
                ctx->SetS32(5, 1);                  // li a1,1
                ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(29) + 52));    // lwc1 $f5,52(sp)
                ctx->SetS32(6, 1);                  // li a2,1
                ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 32));    // lwc1 $f4,32(sp)
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 36));    // lwc1 $f2,36(sp)
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 40));    // lwc1 $f1,40(sp)
                ctx->F[4] = Add(ctx->F[4], ctx->F[0]);    // add.s $f4,$f4,$f0
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 56));    // lwc1 $f3,56(sp)
                ctx->F[2] = Add(ctx->F[2], ctx->F[5]);    // add.s $f2,$f2,$f5
                ctx->SetS32(1, unchecked((int)(0x3f000000)));         // li at,1056964608
                ctx->SetFpuBits(0, ctx->GetU32(1));    // mtc1 at,$f0
                ctx->F[1] = Add(ctx->F[1], ctx->F[3]);    // add.s $f1,$f1,$f3
                // The constant is built in two halves. ori zero-extends its immediate, so the
                // upper half from lui is kept and the bit pattern is 0x3F490FDB.
                ctx->SetS32(1, unchecked((int)(0x3f490000)));         // li at,1061748736
                ctx->SetU64(1, ctx->GetU64(1) | 0x0fdbUL);    // ori at,at,4059
                ctx->SetFpuBits(5, ctx->GetU32(1));    // mtc1 at,$f5
                ctx->F[4] = Mul(ctx->F[4], ctx->F[0]);    // mul.s $f4,$f4,$f0
                Write32(ctx, ram, ctx->GetU32(29) + 236, ctx->GetFpuBits(20));    // swc1 $f20,236(sp)
                ctx->F[2] = Mul(ctx->F[2], ctx->F[0]);    // mul.s $f2,$f2,$f0
                Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(5));    // swc1 $f5,240(sp)
                ctx->F[1] = Mul(ctx->F[1], ctx->F[0]);    // mul.s $f1,$f1,$f0
                Write32(ctx, ram, ctx->GetU32(29) + 244, ctx->GetFpuBits(20));    // swc1 $f20,244(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(4));    // swc1 $f4,224(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(2));    // swc1 $f2,228(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(1));    // swc1 $f1,232(sp)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 664));    // lh a0,664(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 668));    // lw v0,668(v1)
                uint __jumpTarget_4 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x323ef8UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_4, ctx, ram);
                // The block at sp+224 and the length 32 are passed along with the pointer returned
                // by the table call just made.
                ctx->SetS32(5, ctx->GetS32(29) + 224);          // addiu a1,sp,224
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));        // move a0,v0
                ctx->SetS32(6, 32);                 // li a2,32
                ctx->SetU64(31, 0x323f0cUL);
                // s0 now holds sp+224 instead of the a2 argument, whose last use was the reads at
                // 134-138. The second call with this block relies on it.
                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));        // move s0,a1
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->SetS32(5, 1);                  // li a1,1
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 672));    // lh a0,672(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 676));    // lw v0,676(v1)
                uint __jumpTarget_5 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x323f24UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_5, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));    // mov.s $f12,$f20
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));        // move a1,s2
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // move a2,zero
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 256));    // lh a0,256(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 260));    // lw v0,260(v1)
                uint __jumpTarget_6 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x323f44UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_6, ctx, ram);
                // This is the same fallback selection as above, applied to the t0 argument saved
                // in s6, with the result left in a3.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(22) + 20));    // lw a0,20(s6)
                bool __cond_4 = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));        // move a3,a0
                if (!__cond_4)
                {
                    ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(22) + 24));    // lw t0,24(s6)
                    bool __cond_5 = ctx->GetU64(8) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));        // move a3,zero
                    if (!__cond_5)
                    {
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(8) + 20));    // lw a3,20(t0)
                    }
                }
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 76));    // lw v1,76(a3)
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // move a1,s3
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // move a2,zero
                ctx->SetFpuBits(20, ctx->GetU32(0));    // mtc1 zero,$f20
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16));    // lh a0,16(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20));    // lw v0,20(v1)
                uint __jumpTarget_7 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x323f80UL);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));          // addu a0,a3,a0
                CallIndirect(__jumpTarget_7, ctx, ram);
                // The sp+16 offset is doubled and subtracted from both ends. Each end had that
                // offset added once, so now it carries it with the opposite sign. Example: with
                // offset (0,1,0), (12,1,0) becomes (12,-1,0).
                ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(29) + 16));    // lwc1 $f5,16(sp)
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));        // move a1,s4
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 20));    // lwc1 $f2,20(sp)
                ctx->SetS32(6, 1);                  // li a2,1
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 24));    // lwc1 $f3,24(sp)
                ctx->F[5] = Add(ctx->F[5], ctx->F[5]);    // add.s $f5,$f5,$f5
                ctx->F[2] = Add(ctx->F[2], ctx->F[2]);    // add.s $f2,$f2,$f2
                ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(29) + 32));    // lwc1 $f6,32(sp)
                ctx->F[3] = Add(ctx->F[3], ctx->F[3]);    // add.s $f3,$f3,$f3
                ctx->SetFpuBits(7, Read32(ctx, ram, ctx->GetU32(29) + 36));    // lwc1 $f7,36(sp)
                ctx->SetFpuBits(8, Read32(ctx, ram, ctx->GetU32(29) + 40));    // lwc1 $f8,40(sp)
                ctx->F[6] = Sub(ctx->F[6], ctx->F[5]);    // sub.s $f6,$f6,$f5
                ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 48));    // lwc1 $f4,48(sp)
                ctx->F[7] = Sub(ctx->F[7], ctx->F[2]);    // sub.s $f7,$f7,$f2
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 52));    // lwc1 $f1,52(sp)
                ctx->F[8] = Sub(ctx->F[8], ctx->F[3]);    // sub.s $f8,$f8,$f3
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 56));    // lwc1 $f0,56(sp)
                ctx->F[4] = Sub(ctx->F[4], ctx->F[5]);    // sub.s $f4,$f4,$f5
                ctx->F[1] = Sub(ctx->F[1], ctx->F[2]);    // sub.s $f1,$f1,$f2
                Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(6));    // swc1 $f6,32(sp)
                ctx->F[0] = Sub(ctx->F[0], ctx->F[3]);    // sub.s $f0,$f0,$f3
                Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(7));    // swc1 $f7,36(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(4));    // swc1 $f4,48(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));    // swc1 $f1,52(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(0));    // swc1 $f0,56(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(8));    // swc1 $f8,40(sp)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v0,96(s3)
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 240));    // lh a0,240(v0)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 244));    // lw v1,244(v0)
                uint __jumpTarget_8 = ctx->GetU32(3);    // jalr ra,v1
                ctx->SetU64(31, 0x323ffcUL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_8, ctx, ram);
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw a3,96(s3)
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));    // mov.s $f12,$f20
                ctx->SetS32(6, 2);                  // li a2,2
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));        // move a1,s4
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(7) + 256));    // lh a0,256(a3)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 260));    // lw v0,260(a3)
                uint __jumpTarget_9 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x32401cUL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_9, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                // s7 still holds sp+64, so the same prepared block is passed a second time.
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));        // move a1,s7
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 656));    // lh a0,656(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 660));    // lw v0,660(v1)
                uint __jumpTarget_10 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x324034UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_10, ctx, ram);
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 48));    // lwc1 $f0,48(sp)
                ctx->SetS32(5, 1);                  // li a1,1
                ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(29) + 52));    // lwc1 $f5,52(sp)
                ctx->SetS32(6, 1);                  // li a2,1
                ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 32));    // lwc1 $f4,32(sp)
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 36));    // lwc1 $f2,36(sp)
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 40));    // lwc1 $f1,40(sp)
                ctx->F[4] = Add(ctx->F[4], ctx->F[0]);    // add.s $f4,$f4,$f0
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 56));    // lwc1 $f3,56(sp)
                ctx->F[2] = Add(ctx->F[2], ctx->F[5]);    // add.s $f2,$f2,$f5
                ctx->SetS32(1, unchecked((int)(0x3f000000)));         // li at,1056964608
                ctx->SetFpuBits(0, ctx->GetU32(1));    // mtc1 at,$f0
                ctx->F[1] = Add(ctx->F[1], ctx->F[3]);    // add.s $f1,$f1,$f3
                ctx->SetS32(1, unchecked((int)(0x3f490000)));         // li at,1061748736
                ctx->SetU64(1, ctx->GetU64(1) | 0x0fdbUL);    // ori at,at,4059
                ctx->SetFpuBits(5, ctx->GetU32(1));    // mtc1 at,$f5
                ctx->F[4] = Mul(ctx->F[4], ctx->F[0]);    // mul.s $f4,$f4,$f0
                Write32(ctx, ram, ctx->GetU32(29) + 236, ctx->GetFpuBits(20));    // swc1 $f20,236(sp)
                ctx->F[2] = Mul(ctx->F[2], ctx->F[0]);    // mul.s $f2,$f2,$f0
                Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(5));    // swc1 $f5,240(sp)
                ctx->F[1] = Mul(ctx->F[1], ctx->F[0]);    // mul.s $f1,$f1,$f0
                Write32(ctx, ram, ctx->GetU32(29) + 244, ctx->GetFpuBits(20));    // swc1 $f20,244(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(4));    // swc1 $f4,224(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(2));    // swc1 $f2,228(sp)
                Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(1));    // swc1 $f1,232(sp)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 664));    // lh a0,664(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 668));    // lw v0,668(v1)
                uint __jumpTarget_11 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x3240acUL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_11, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));        // move a0,v0
                ctx->SetS32(6, 32);                 // li a2,32
                ctx->SetU64(31, 0x3240bcUL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));        // move a1,s0
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->SetS32(5, 1);                  // li a1,1
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 672));    // lh a0,672(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 676));    // lw v0,676(v1)
                uint __jumpTarget_12 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x3240d4UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_12, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96));    // lw v1,96(s3)
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));        // move a1,s4
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));    // mov.s $f12,$f20
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // move a2,zero
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 256));    // lh a0,256(v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 260));    // lw v0,260(v1)
                uint __jumpTarget_13 = ctx->GetU32(2);    // jalr ra,v0
                ctx->SetU64(31, 0x3240f4UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));          // addu a0,s3,a0
                CallIndirect(__jumpTarget_13, ctx, ram);
                // 1 is returned after the draw path completes, against 0 on the null path.
                ctx->SetS32(2, 1);  // li v0,1
            }

            // The restores mirror the saves made in the prologue, offset for offset. sp is moved
            // back only after them because every restore address is based on sp.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 384));       // lq s0,384(sp)
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 368));       // lq s1,368(sp)
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 352));       // lq s2,352(sp)
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 336));       // lq s3,336(sp)
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 320));       // lq s4,320(sp)
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 304));       // lq s5,304(sp)
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 288));       // lq s6,288(sp)
            ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 272));       // lq s7,272(sp)
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 256));       // ld ra,256(sp)
            ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 416));    // lwc1 $f22,416(sp)
            ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 408));    // lwc1 $f21,408(sp)
            ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 400));    // lwc1 $f20,400(sp)
            ctx->SetS32(29, ctx->GetS32(29) + 432);          // addiu sp,sp,432
            // Control returns through the ra value restored at sp+256, not the return addresses
            // set for the inner calls.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));    // jr ra
            return;

        }


    }
}
