using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_002B86C0 at 0x002B86C0
    // Calls: 0x27CA40, 0x27D850, 0x3BD250, 0x3BFC60, 0x261C50, 0x3045D8, 0x27DA00, 0x27DB58, 0x27DCC8, 0x27E130, 0x27DE40, 0x27DFB0, 0x27D910, 0x3448A8, 0x3BFF60, 0x27CA60
    public static unsafe void sub_002B86C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true, nothing in this body runs, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002B86C0, ctx, ram)) return;
        // The frame is 368 bytes and stays 16-aligned, which the sq/lq saves at 192..320 need.
        // Every sp-relative offset below assumes this size.
        ctx->SetS32(29, ctx->GetS32(29) + -368);  // addiu sp sp -368
        // sq keeps the full 128 bits of each saved register, and lq restores them at the end. A
        // 64-bit save would lose the upper halves.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(17));  // sq s1, 304(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(30));  // sq fp, 192(sp)
        ctx->SetS32(17, ctx->GetS32(29) + 16);  // addiu s1 sp 0x10
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));  // move fp a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(16));  // sq s0, 320(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(18));  // sq s2, 288(sp)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(19));  // sq s3, 272(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(20));  // sq s4, 256(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(21));  // sq s5, 240(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(22));  // sq s6, 224(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(23));  // sq s7, 208(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));  // sd ra, 176(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360, ctx->GetFpuBits(23));  // swc1 $f23, 360(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352, ctx->GetFpuBits(22));  // swc1 $f22, 352(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 344, ctx->GetFpuBits(21));  // swc1 $f21, 344(sp)
        // ra holds the guest address just past the delay slot. Callees return through it, so each
        // value must match its own jal.
        ctx->SetU64(31, 2852620);  // jal 0x27ca40
        // In each call group, the line between the ra write and the call is the delay slot. It
        // runs before the callee, so an a0 or a1 set there is an argument and must stay ahead of
        // the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336, ctx->GetFpuBits(20));  // swc1 $f20, 336(sp)
        sub_0027CA40(ctx, ram);  // jal
        // f20 = 0.0 (bits from the zero register) and f21 = 640.0 (0x44200000). Both stay live
        // across the calls below.
        ctx->SetFpuBits(20, ctx->GetU32(0));  // mtc1 zero $f20
        ctx->SetS32(1, 1142947840);  // lui at 0x4420
        ctx->SetFpuBits(21, ctx->GetU32(1));  // mtc1 at $f21
        ctx->SetU64(31, 2852640);  // jal 0x27d850
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027D850(ctx, ram);  // jal
        // f22 = 14.0 (0x41600000), which is passed later as f12 to sub_003045D8. f0 = 0.5.
        ctx->SetS32(1, 1096810496);  // lui at 0x4160
        ctx->SetFpuBits(22, ctx->GetU32(1));  // mtc1 at $f22
        ctx->SetS32(1, 1056964608);  // lui at 0x3f00
        ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 at $f0
        // lui plus a sign-extended addiu: 0x004D0000 + (-6752) = 0x004CE5A0. Every later lui
        // 0x4d/addiu pair works the same way, e.g. 0x004D0000 - 8008 = 0x004CE0B8.
        ctx->SetS32(20, 5046272);  // lui s4 0x4d
        ctx->SetS32(20, ctx->GetS32(20) + -6752);  // addiu s4 s4 0xe5a0
        ctx->SetS32(19, ctx->GetS32(29) + 112);  // addiu s3 sp 112
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(0));  // swc1 $f0, 112(sp)
        // s5 is sp+48, so sp+52, 60, 84, 92 and 104 are s5+4, +12, +36, +44 and +56 of the block
        // handed to sub_003045D8 and sub_003448A8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(20));  // sw s4, 104(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));  // sw zero, 48(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4(s3)
        // The ldl/ldr pair reads the doubleword at sp+112..119, here {0.5, 0.5}. The sdl/sdr pair
        // writes it to sp+52..59, which is not 8-aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119);  // ldl v0, 119(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112);  // ldr v0, 112(sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 59);  // sdl v0, 59(sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 52);  // sdr v0, 52(sp)
        // The same copy, with {0.0, 0.0}, fills sp+92..99.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));  // swc1 $f20, 112(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(20));  // swc1 $f20, 116(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119);  // ldl a2, 119(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112);  // ldr a2, 112(sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 99);  // sdl a2, 99(sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 92);  // sdr a2, 92(sp)
        ctx->SetU64(31, 2852732);  // jal 0x3bd250
        sub_003BD250(ctx, ram);  // jal
        // f23 = 270.0 (0x43870000). It becomes f12 for the second sub_0027E130 call of each entry.
        ctx->SetS32(1, 1132920832);  // lui at 0x4387
        ctx->SetFpuBits(23, ctx->GetU32(1));  // mtc1 at $f23
        // The result of sub_003BD250 (v0) is passed as a0, with a1 = a2 = 16 and a3 = t0 = 0.
        ctx->SetS32(5, 16);  // addiu a1 zero 0x10
        ctx->SetS32(6, 16);  // addiu a2 zero 0x10
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move a3 zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move t0 zero
        ctx->SetU64(31, 2852764);  // jal 0x3bfc60
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move a0 v0
        sub_003BFC60(ctx, ram);  // jal
        // f0 = 1.0. It fills sp+112..124 (the s3 block).
        ctx->SetS32(1, 1065353216);  // lui at 0x3f80
        ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 at $f0
        ctx->SetS32(21, ctx->GetS32(29) + 48);  // addiu s5 sp 48
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(20));  // swc1 $f20, 84(sp)
        ctx->SetS32(22, ctx->GetS32(29) + 144);  // addiu s6 sp 144
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(0));  // swc1 $f0, 112(sp)
        ctx->SetS32(23, ctx->GetS32(29) + 128);  // addiu s7 sp 128
        // The result of sub_003BFC60 is kept at sp+60. At the end it is reloaded into s0 and
        // passed as a1 to sub_003BFF60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(2));  // sw v0, 60(sp)
        // fp holds the incoming a0. The two entries read fp+160 and fp+164 respectively.
        ctx->SetS32(4, ctx->GetS32(30) + 160);  // addiu a0 fp 160
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12(s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4(s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetFpuBits(0));  // swc1 $f0, 8(s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20));  // swc1 $f20, 128(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(20));  // swc1 $f20, 132(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(21));  // swc1 $f21, 144(sp)
        ctx->SetU64(31, 2852832);  // jal 0x261c50
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(20));  // swc1 $f20, 148(sp)
        sub_00261C50(ctx, ram);  // jal
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));  // move a3 s3
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));  // move a2 s6
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));  // move t1 v0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move t0 zero
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));  // mov.s $f12 $f22
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));  // move a1 s7
        ctx->SetU64(31, 2852864);  // jal 0x3045d8
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));  // move a0 s5
        sub_003045D8(ctx, ram);  // jal
        // This reads s5+36 back after sub_003045D8 returns. The 0.0 stored there earlier is used
        // only if the callee leaves that word unchanged.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));  // lwc1 $f0, 84(sp)
        ctx->SetS32(2, 159);  // addiu v0 zero 0x9f
        ctx->SetS32(1, 1102053376);  // lui at 0x41b0
        ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 at $f1
        ctx->SetS32(3, 160);  // addiu v1 zero 0xa0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));  // swc1 $f0, 0(sp)
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);  // sub.s $f0 $f0 $f1
        ctx->SetS32(5, ctx->GetS32(5) + -8008);  // addiu a1 a1 0xe0b8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));  // cvt.w.s $f1 $f0
        ctx->SetS32(6, (int)ctx->GetFpuBits(1));  // mfc1 a2 $f1
        // slt compares signed, and movz replaces a2 with 160 when a2 is not above 159. The
        // truncated value is therefore raised to at least 160: 78 becomes 160, while 183 is kept.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(6) ? 1 : 0));  // slt v0 v0 a2
        if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(3)); }  // movz a2 v1 v0
        // These four steps compute s0 = a2 - a2/2, with the division truncating toward zero. The
        // shift at the jal below doubles s0, so s0 is a2 rounded up to even. For example, 183
        // gives 183 - 91 = 92, doubled to 184.
        ctx->SetS32(16, (int)ctx->GetU32(6) >>> 31);  // srl s0 a2 31
        ctx->SetS32(16, ctx->GetS32(6) + ctx->GetS32(16));  // addu s0 a2 s0
        ctx->SetS32(16, ctx->GetS32(16) >> 1);  // sra s0 s0 1
        ctx->SetS32(16, ctx->GetS32(6) - ctx->GetS32(16));  // subu s0 a2 s0
        ctx->SetU64(31, 2852944);  // jal 0x27da00
        // This sits in the jal delay slot, so it runs before sub_0027DA00 is called. s0 is a saved
        // register, and the positions computed after the call rely on it.
        ctx->SetS32(16, (int)ctx->GetU32(16) << 1);  // sll s0 s0 0x1
        sub_0027DA00(ctx, ram);  // jal
        ctx->SetS32(18, ctx->GetS32(16) + 8);  // addiu s2 s0 8
        ctx->SetS32(5, ctx->GetS32(16) + 46);  // addiu a1 s0 46
        // For s0 = 184, a1 = 320 - ((184 + 46) >> 1) = 320 - 115 = 205. The shift is logical,
        // which is only correct because s0 is at least 160.
        ctx->SetS32(2, 320);  // addiu v0 zero 0x140
        ctx->SetS32(5, (int)ctx->GetU32(5) >>> 1);  // srl a1 a1 1
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2852972);  // jal 0x27db58
        ctx->SetS32(5, ctx->GetS32(2) - ctx->GetS32(5));  // subu a1 v0 a1
        sub_0027DB58(ctx, ram);  // jal
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2852984);  // jal 0x27dcc8
        ctx->SetS32(5, 340);  // addiu a1 zero 0x154
        sub_0027DCC8(ctx, ram);  // jal
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853000);  // jal 0x27da00
        ctx->SetS32(5, ctx->GetS32(5) + -8128);  // addiu a1 a1 0xe040
        sub_0027DA00(ctx, ram);  // jal
        // f12 is the float argument of sub_0027E130: 0.0 here and 270.0 further down.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));  // mov.s $f12 $f20
        ctx->SetU64(31, 2853012);  // jal 0x27e130
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027E130(ctx, ram);  // jal
        // With s2 = s0 + 8 = 192, this a1 becomes 96 + 19 = 115.
        ctx->SetS32(5, (int)ctx->GetU32(18) >>> 1);  // srl a1 s2 1
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853028);  // jal 0x27db58
        ctx->SetS32(5, ctx->GetS32(5) + 19);  // addiu a1 a1 19
        sub_0027DB58(ctx, ram);  // jal
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // move a1 s2
        ctx->SetU64(31, 2853040);  // jal 0x27de40
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027DE40(ctx, ram);  // jal
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));  // mov.s $f12 $f23
        ctx->SetU64(31, 2853052);  // jal 0x27e130
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027E130(ctx, ram);  // jal
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853068);  // jal 0x27da00
        ctx->SetS32(5, ctx->GetS32(5) + -8112);  // addiu a1 a1 0xe050
        sub_0027DA00(ctx, ram);  // jal
        ctx->SetS32(5, ctx->GetS32(16) + 36);  // addiu a1 s0 36
        ctx->SetU64(31, 2853080);  // jal 0x27db58
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027DB58(ctx, ram);  // jal
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853096);  // jal 0x27da00
        ctx->SetS32(5, ctx->GetS32(5) + -8168);  // addiu a1 a1 0xe018
        sub_0027DA00(ctx, ram);  // jal
        ctx->SetS32(5, ctx->GetS32(16) + 38);  // addiu a1 s0 38
        ctx->SetU64(31, 2853108);  // jal 0x27dfb0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027DFB0(ctx, ram);  // jal
        // This rebuilds sp+128 = {0.0, 0.0} and sp+144 = {640.0, 0.0} through scratch at sp+160.
        // These are the values set before the first sub_003045D8 call, so the second call gets the
        // same a1/a2 inputs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(20));  // swc1 $f20, 160(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(20));  // swc1 $f20, 164(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 167);  // ldl v1, 167(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 160);  // ldr v1, 160(sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135);  // sdl v1, 135(sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128);  // sdr v1, 128(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(21));  // swc1 $f21, 160(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(20));  // swc1 $f20, 164(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 167);  // ldl v0, 167(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 160);  // ldr v0, 160(sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 151);  // sdl v0, 151(sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 144);  // sdr v0, 144(sp)
        ctx->SetU64(31, 2853164);  // jal 0x261c50
        ctx->SetS32(4, ctx->GetS32(30) + 164);  // addiu a0 fp 164
        sub_00261C50(ctx, ram);  // jal
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));  // move a3 s3
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));  // move a2 s6
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));  // move t1 v0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move t0 zero
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));  // mov.s $f12 $f22
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));  // move a1 s7
        ctx->SetU64(31, 2853196);  // jal 0x3045d8
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));  // move a0 s5
        sub_003045D8(ctx, ram);  // jal
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));  // lwc1 $f1, 84(sp)
        ctx->SetS32(2, 47);  // addiu v0 zero 0x2f
        ctx->SetS32(1, 1108344832);  // lui at 0x4210
        ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 at $f0
        ctx->SetS32(3, 48);  // addiu v1 zero 0x30
        ctx->SetS32(1, 1105199104);  // lui at 0x41E0
        ctx->SetFpuBits(2, ctx->GetU32(1));  // mtc1 at $f2
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        // f0 = value + 36.0 - 28.0, done as two separate Ps2Float steps. For a value of 100.0 this
        // gives 108.
        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);  // add.s $f0 $f1 $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));  // swc1 $f1, 0(sp)
        ctx->SetS32(5, ctx->GetS32(5) + -8032);  // addiu a1 a1 0xe0a0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);  // sub.s $f0 $f0 $f2
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));  // cvt.w.s $f1 $f0
        ctx->SetS32(6, (int)ctx->GetFpuBits(1));  // mfc1 a2 $f1
        // Here the floor is 48: any result of 47 or less becomes 48, so 108 stays 108 and s0 =
        // 108.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(6) ? 1 : 0));  // slt v0 v0 a2
        if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(3)); }  // movz a2 v1 v0
        ctx->SetS32(16, (int)ctx->GetU32(6) >>> 31);  // srl s0 a2 31
        ctx->SetS32(16, ctx->GetS32(6) + ctx->GetS32(16));  // addu s0 a2 s0
        ctx->SetS32(16, ctx->GetS32(16) >> 1);  // sra s0 s0 1
        ctx->SetS32(16, ctx->GetS32(6) - ctx->GetS32(16));  // subu s0 a2 s0
        ctx->SetU64(31, 2853288);  // jal 0x27da00
        ctx->SetS32(16, (int)ctx->GetU32(16) << 1);  // sll s0 s0 0x1
        sub_0027DA00(ctx, ram);  // jal
        ctx->SetS32(18, ctx->GetS32(16) + 8);  // addiu s2 s0 8
        // For s0 = 108, a1 = 320 - ((108 + 52) >> 1) = 240. Further down, (s2 >> 1) + 22 gives 80
        // and s0 + 41 gives 149.
        ctx->SetS32(5, ctx->GetS32(16) + 52);  // addiu a1 s0 52
        ctx->SetS32(2, 320);  // addiu v0 zero 0x140
        ctx->SetS32(5, (int)ctx->GetU32(5) >>> 1);  // srl a1 a1 1
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853316);  // jal 0x27db58
        ctx->SetS32(5, ctx->GetS32(2) - ctx->GetS32(5));  // subu a1 v0 a1
        sub_0027DB58(ctx, ram);  // jal
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853328);  // jal 0x27dcc8
        ctx->SetS32(5, 382);  // addiu a1 zero 0x17e
        sub_0027DCC8(ctx, ram);  // jal
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853344);  // jal 0x27da00
        ctx->SetS32(5, ctx->GetS32(5) + -8080);  // addiu a1 a1 0xe070
        sub_0027DA00(ctx, ram);  // jal
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));  // mov.s $f12 $f20
        ctx->SetU64(31, 2853356);  // jal 0x27e130
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027E130(ctx, ram);  // jal
        ctx->SetS32(5, (int)ctx->GetU32(18) >>> 1);  // srl a1 s2 1
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853372);  // jal 0x27db58
        ctx->SetS32(5, ctx->GetS32(5) + 22);  // addiu a1 a1 22
        sub_0027DB58(ctx, ram);  // jal
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // move a1 s2
        ctx->SetU64(31, 2853384);  // jal 0x27de40
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027DE40(ctx, ram);  // jal
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));  // mov.s $f12 $f23
        ctx->SetU64(31, 2853396);  // jal 0x27e130
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027E130(ctx, ram);  // jal
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853412);  // jal 0x27da00
        ctx->SetS32(5, ctx->GetS32(5) + -8064);  // addiu a1 a1 0xe080
        sub_0027DA00(ctx, ram);  // jal
        ctx->SetS32(5, ctx->GetS32(16) + 41);  // addiu a1 s0 41
        ctx->SetU64(31, 2853424);  // jal 0x27db58
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027DB58(ctx, ram);  // jal
        ctx->SetS32(5, 5046272);  // lui a1 0x4d
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853440);  // jal 0x27da00
        ctx->SetS32(5, ctx->GetS32(5) + -8184);  // addiu a1 a1 0xe008
        sub_0027DA00(ctx, ram);  // jal
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move a1 s0
        ctx->SetU64(31, 2853452);  // jal 0x27dfb0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027DFB0(ctx, ram);  // jal
        ctx->SetU64(31, 2853460);  // jal 0x27d910
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        sub_0027D910(ctx, ram);  // jal
        // s5+56 is rewritten with s4 before sub_003448A8, so it holds 0x004CE5A0 at that call
        // whatever happened to it in between.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(20));  // sw s4, 104(sp)
        ctx->SetU64(31, 2853472);  // jal 0x3448a8
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));  // move a0 s5
        sub_003448A8(ctx, ram);  // jal
        ctx->SetU64(31, 2853480);  // jal 0x3bd250
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));  // lw s0, 60(sp)
        sub_003BD250(ctx, ram);  // jal
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move a0 v0
        ctx->SetU64(31, 2853492);  // jal 0x3bff60
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move a1 s0
        sub_003BFF60(ctx, ram);  // jal
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move a0 s1
        ctx->SetU64(31, 2853504);  // jal 0x27ca60
        ctx->SetS32(5, 2);  // addiu a1 zero 0x2
        sub_0027CA60(ctx, ram);  // jal
        // Registers are restored from the same offsets they were saved to. The sp adjustment comes
        // last because every load is sp-relative.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));  // lq s0, 320(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));  // lq s1, 304(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));  // lq s2, 288(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));  // lq s3, 272(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));  // lq s4, 256(sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));  // lq s5, 240(sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));  // lq s6, 224(sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));  // lq s7, 208(sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));  // lq fp, 192(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));  // ld ra, 176(sp)
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360));  // lwc1 $f23, 360(sp)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352));  // lwc1 $f22, 352(sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 344));  // lwc1 $f21, 344(sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336));  // lwc1 $f20, 336(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 368);  // addiu sp sp 368
        // Control goes back through the restored guest ra, not a C# return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }
}
