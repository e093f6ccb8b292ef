using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Entry at 0x00352218 that fills the two inputs sub_00352224 expects. f3 comes from offset
    /// 0xA0 of the r5 record. r3 comes from the word at 0x004A0000 - 452 = 0x0049FE3C, because the
    /// offset is sign-extended.
    /// </summary>
    public static unsafe void sub_00352218(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including the fall-through
        // below.
        if (RuntimeDispatcher.CheckEntry(0x00352218u, ctx, ram)) return;
        // 00352218 lui r2, 0x004a (4849664)
        ctx->SetS32(2, unchecked((int)0x004A_0000));
        // 0035221C lwc1 $f3, 160(r5) (0x000000A0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x000000A0u));
        // 00352220 lw r3, -452(r2) (0xFFFFFE3C)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFE3Cu)));
        // 0x00352224 is the next instruction, so this is straight-line fall-through rather than a
        // call. r31 is left alone, so the shared tail returns to this routine's caller.
        sub_00352224(ctx, ram);
        // No OnReturn here, because sub_00352224 already issues it with the same r31.
        return;
    }

    /// <summary>
    /// Writes the point (A.x - B.x, A.y - f3) + unit(D) * f12 to r4+0 and r4+4. A is
    /// r3[0x280..0x284], D is r3[0x290..0x294], and B.x is offset 0x9C of the r5 record. Entered
    /// directly, the caller must already have set r3 and f3. Example: A=(10,5), B.x=4, f3=1,
    /// D=(3,4), f12=10 gives length 5, unit (0.6,0.8) and result (12,12). If the length of D
    /// compares equal to 0, D is used unscaled instead of being divided, so with D=(0,0) the result
    /// is just the difference. The reciprocal is formed once and then multiplied, which rounds
    /// twice, so two direct divisions could change the low bits. r2 returns r4.
    /// </summary>
    public static unsafe void sub_00352224(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00352224u, ctx, ram)) return;
        // 00352224 addiu r29, r29, -64 (0xFFFFFFC0)
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0));
        // 00352228 lwc1 $f2, 156(r5) (0x0000009C)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0000009C));
        // 0035222C lwc1 $f1, 640(r3) (0x00000280)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000280));
        // 00352230 lwc1 $f0, 644(r3) (0x00000284)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000284));
        // 00352234 sub.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        // 00352238 sub.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        // 0035223C swc1 $f1, 0(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
        // 00352240 swc1 $f0, 4(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        // 00352244 lwc1 $f3, 660(r3) (0x00000294)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000294));
        // 00352248 lwc1 $f2, 656(r3) (0x00000290)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000290));
        // 0035224C mul.s $f1, $f3, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // 00352250 swc1 $f3, 20(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
        // 00352254 swc1 $f2, 16(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
        // 00352258 mul.s $f0, $f2, $f2
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        // 0035225C add.s $f1, $f0, $f1
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 00352260 sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // 00352264 mtc1 $0, $f0
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // 00352268 c.eq.s $f1, $f0
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        // 0035226C bc1f 0x352298
        if (ctx->Cop1Condition)
        {
            // 00352274 lwc1 $f1, 20(r29)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        }
        else
        {
            // 00352270 lui r1, 0x3f80 (1065353216)
            ctx->SetS32(1, unchecked((int)0x3F80_0000));
            // 00352274 mtc1 $1, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // 00352278 div.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // 0035227C mul.s $f1, $f3, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // 00352280 mul.s $f0, $f2, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            // 00352284 swc1 $f1, 20(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            // 00352288 swc1 $f0, 16(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            // 00352294 lwc1 $f1, 20(r29)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        }
        // 0035228C or r2, r4, r0 (rsp=0x0)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 00352290 lwc1 $f0, 16(r29)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // 00352298 mul.s $f1, $f1, $f12
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
        // 0035229C lwc1 $f2, 4(r29)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // 003522A0 mul.s $f0, $f0, $f12
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        // 003522A4 lwc1 $f3, 0(r29)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        // 003522A8 add.s $f2, $f2, $f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // 003522AC swc1 $f1, 52(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        // 003522B0 add.s $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        // 003522B4 swc1 $f0, 48(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        // 003522B8 swc1 $f2, 4(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(2));
        // 003522BC swc1 $f3, 0(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetFpuBits(3));
        // 003522C0 swc1 $f3, 32(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
        // 003522C4 swc1 $f2, 36(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
        // 003522C8 addiu r29, r29, 64 (64)
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // sp was restored by the +64 just above. The only memory writes that outlive this routine
        // are the two words at r4.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Initialises the record at r4, keeping it in r16 and returning it in r2. It zeroes scalar
    /// fields and sets some floats to 1.0f (0x3F800000), 0.5f or about 0.3f. Each embedded
    /// sub-object at offsets 80, 120, 132, 168, 240, 268, 1080, 1096, 1100, 1144, 1148 and 1200 is
    /// passed to sub_001E3128, as is every 8-byte entry from 272 to 1071. It then calls
    /// sub_003567C8 and sub_0047C480. r16–r19 hold this routine's state across the calls, so they
    /// are saved in 128-bit slots on entry and restored before returning.
    /// </summary>
    public static unsafe void sub_003522E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003522E8u, ctx, ram)) return;
        // 003522E8 addiu r29, r29, -96 (0xFFFFFFA0)
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0));
        // 003522EC sq $16, 80(r29) (0x00000050)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(16));
        // 003522F0 or r16, r4, r0 (rsp=0x0)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 003522F4 sq $17, 64(r29) (0x00000040)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(17));
        // 003522F8 sq $18, 48(r29) (0x00000030)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(18));
        // 003522FC addiu r4, r16, 80 (80)
        ctx->SetS32(4, ctx->GetS32(16) + 80);
        // 00352300 sq $19, 32(r29) (0x00000020)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(19));
        // 00352304 addiu r18, r0, 99 (0x0063)
        ctx->SetS32(18, unchecked((int)0x00000063));
        // 00352308 sd $31, 16(r29) (0x00000010)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(31));
        // 0035230C addiu r17, r16, 272 (272)
        ctx->SetS32(17, ctx->GetS32(16) + 272);
        // 00352310 sw r0, 0(r16) (0x00000000)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000u, ctx->GetU32(0));
        // 00352314 addiu r19, r0, -1 (0xFFFF)
        ctx->SetS32(19, unchecked((int)0xFFFFFFFF));
        // 00352318 sw r0, 4(r16) (0x00000004)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(0));
        // 0035231C sw r0, 8(r16) (0x00000008)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008u, ctx->GetU32(0));
        // 00352320 sw r0, 12(r16) (0x0000000C)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000Cu, ctx->GetU32(0));
        // 00352324 sw r0, 16(r16) (0x00000010)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010u, ctx->GetU32(0));
        // 00352328 sw r0, 20(r16) (0x00000014)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000014u, ctx->GetU32(0));
        // 0035232C sw r0, 24(r16) (0x00000018)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000018u, ctx->GetU32(0));
        // 00352330 jal 0x1e3128
        ctx->SetU64(31, 3482424uL);
        // 00352334 sw r0, 76(r16) (0x0000004C)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000004Cu, ctx->GetU32(0));
        // The instruction after each jal is its delay slot, so it is emitted ahead of the call and
        // the callee already sees that store or r4 update. r31 holds the jal address + 8, here
        // 0x00352338. Every delay-slot line in this routine must stay before its call.
        sub_001E3128(ctx, ram);
        // 00352338 sh r0, 84(r16) (0x00000054)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x00000054u, unchecked((ushort)ctx->GetU32(0)));
        // 0035233C addiu r4, r16, 120 (120)
        ctx->SetS32(4, ctx->GetS32(16) + 120);
        // 00352340 sh r0, 86(r16) (0x00000056)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x00000056u, unchecked((ushort)ctx->GetU32(0)));
        // 00352344 sh r0, 88(r16) (0x00000058)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x00000058u, unchecked((ushort)ctx->GetU32(0)));
        // 00352348 sh r0, 90(r16) (0x0000005A)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x0000005Au, unchecked((ushort)ctx->GetU32(0)));
        // 0035234C sw r0, 96(r16) (0x00000060)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000060u, ctx->GetU32(0));
        // 00352350 sw r0, 100(r16) (0x00000064)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000064u, ctx->GetU32(0));
        // 00352354 sw r0, 104(r16) (0x00000068)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000068u, ctx->GetU32(0));
        // 00352358 sw r0, 108(r16) (0x0000006C)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000006Cu, ctx->GetU32(0));
        // 0035235C sw r0, 112(r16) (0x00000070)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000070u, ctx->GetU32(0));
        // 00352360 jal 0x1e3128
        ctx->SetU64(31, 3482472uL);
        // 00352364 sw r0, 116(r16) (0x00000074)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000074u, ctx->GetU32(0));
        // r4 = record + 120, and the delay slot has cleared offset 116 first.
        sub_001E3128(ctx, ram);
        // 00352368 sw r0, 124(r16) (0x0000007C)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000007Cu, ctx->GetU32(0));
        // 0035236C addiu r4, r16, 132 (132)
        ctx->SetS32(4, ctx->GetS32(16) + 132);
        // 00352370 jal 0x1e3128
        ctx->SetU64(31, 3482488uL);
        // 00352374 sw r0, 128(r16) (0x00000080)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000080u, ctx->GetU32(0));
        // r4 = record + 132, and offsets 124 and 128 are cleared before the call.
        sub_001E3128(ctx, ram);
        // 00352378 sw r0, 148(r16) (0x00000094)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000094u, ctx->GetU32(0));
        // 0035237C addiu r4, r16, 168 (168)
        ctx->SetS32(4, ctx->GetS32(16) + 168);
        // 00352380 sw r0, 152(r16) (0x00000098)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000098u, ctx->GetU32(0));
        // 00352384 sw r0, 156(r16) (0x0000009C)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000009Cu, ctx->GetU32(0));
        // 00352388 sw r0, 160(r16) (0x000000A0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000A0u, ctx->GetU32(0));
        // 0035238C jal 0x1e3128
        ctx->SetU64(31, 3482516uL);
        // 00352390 sw r0, 164(r16) (0x000000A4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000A4u, ctx->GetU32(0));
        // r4 = record + 168. f0 is loaded with 1.0f only after this call, so nothing the callee
        // leaves in f0 matters.
        sub_001E3128(ctx, ram);
        // 00352394 lui r1, 0x3f80 (1065353216)
        ctx->SetS32(1, unchecked((int)0x3F80_0000));
        // 00352398 mtc1 $1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0035239C addiu r2, r16, 224 (224)
        ctx->SetS32(2, ctx->GetS32(16) + 224);
        // 003523A0 sw r0, 172(r16) (0x000000AC)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000ACu, ctx->GetU32(0));
        // 003523A4 addiu r4, r16, 240 (240)
        ctx->SetS32(4, ctx->GetS32(16) + 240);
        // 003523A8 swc1 $f0, 184(r16) (0x000000B8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000B8u, ctx->GetFpuBits(0));
        // 003523AC swc1 $f0, 188(r16) (0x000000BC)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000BCu, ctx->GetFpuBits(0));
        // 003523B0 sw r0, 192(r16) (0x000000C0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C0u, ctx->GetU32(0));
        // 003523B4 sw r0, 196(r16) (0x000000C4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C4u, ctx->GetU32(0));
        // 003523B8 sw r0, 200(r16) (0x000000C8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C8u, ctx->GetU32(0));
        // 003523BC sw r0, 204(r16) (0x000000CC)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000CCu, ctx->GetU32(0));
        // 003523C0 sw r0, 208(r16) (0x000000D0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000D0u, ctx->GetU32(0));
        // 003523C4 sw r0, 212(r16) (0x000000D4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000D4u, ctx->GetU32(0));
        // 003523C8 sw r0, 216(r16) (0x000000D8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000D8u, ctx->GetU32(0));
        // 003523CC swc1 $f0, 4(r2) (0x00000004)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004u, ctx->GetFpuBits(0));
        // 003523D0 swc1 $f0, 12(r2) (0x0000000C)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0000000Cu, ctx->GetFpuBits(0));
        // 003523D4 swc1 $f0, 8(r2) (0x00000008)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetFpuBits(0));
        // 003523D8 jal 0x1e3128
        ctx->SetU64(31, 3482592uL);
        // 003523DC swc1 $f0, 224(r16) (0x000000E0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000E0u, ctx->GetFpuBits(0));
        // r4 = record + 240. The delay slot writes 1.0f to offset 224, completing the run of 1.0f
        // at 224–239; offsets 184 and 188 get it too.
        sub_001E3128(ctx, ram);
        // 003523E0 sw r0, 260(r16) (0x00000104)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000104u, ctx->GetU32(0));
        // 003523E4 addiu r4, r16, 268 (268)
        ctx->SetS32(4, ctx->GetS32(16) + 268);
        // 003523E8 jal 0x1e3128
        ctx->SetU64(31, 3482608uL);
        // 003523EC sw r0, 264(r16) (0x00000108)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000108u, ctx->GetU32(0));
        // r4 = record + 268, with offset 264 cleared in the delay slot.
        sub_001E3128(ctx, ram);
        // Walks 100 entries of 8 bytes at record + 272. r18 starts at 99 and the loop ends once it
        // reaches r19 = -1, which takes 100 decrements and leaves r17 at record + 1072.
        bool b;
        // r17 += 8 sits in the branch delay slot, so it runs on every pass after the compare,
        // including the last one.
        do
        {
            // 003523F0 or r4, r17, r0 (rsp=0x0)
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 003523F4 jal 0x1e3128
            ctx->SetU64(31, 3482620uL);
            // 003523F8 addiu r18, r18, -1 (0xFFFFFFFF)
            ctx->SetS32(18, ctx->GetS32(18) + unchecked((int)0xFFFFFFFF));
            // r18 was decremented in the delay slot before this call, so the callee must preserve
            // r17 and r18 for the count to hold. Each entry then gets bytes 4–7 cleared.
            sub_001E3128(ctx, ram);
            // 003523FC sh r0, 4(r17) (0x00000004)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x00000004u, unchecked((ushort)ctx->GetU32(0)));
            // 00352400 sb r0, 6(r17) (0x00000006)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x00000006u, unchecked((byte)ctx->GetU32(0)));
            // 00352404 sb r0, 7(r17) (0x00000007)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x00000007u, unchecked((byte)ctx->GetU32(0)));
            // 00352408 bne $18, $19, 0x3523f0
            b = ctx->GetU64(18) != ctx->GetU64(19);
            // 0035240C addiu r17, r17, 8 (8)
            ctx->SetS32(17, ctx->GetS32(17) + 8);
        } while (b);
        // 00352410 sw r0, 1072(r16) (0x00000430)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000430u, ctx->GetU32(0));
        // 00352414 addiu r4, r16, 1080 (1080)
        ctx->SetS32(4, ctx->GetS32(16) + 1080);
        // 00352418 sw r0, 1076(r16) (0x00000434)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000434u, ctx->GetU32(0));
        // 0035241C addiu r17, r16, 272 (272)
        ctx->SetS32(17, ctx->GetS32(16) + 272);
        // 00352420 jal 0x1e3128
        ctx->SetU64(31, 3482664uL);
        // 00352424 addiu r18, r16, 1244 (1244)
        ctx->SetS32(18, ctx->GetS32(16) + 1244);
        // r4 = record + 1080. r17 has been reset to record + 272, and r18 now holds record + 1244;
        // both are the addresses cleared at the end and must survive the calls in between.
        sub_001E3128(ctx, ram);
        // 00352428 sw r0, 1084(r16) (0x0000043C)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000043Cu, ctx->GetU32(0));
        // 0035242C addiu r4, r16, 1096 (1096)
        ctx->SetS32(4, ctx->GetS32(16) + 1096);
        // 00352430 sw r0, 1088(r16) (0x00000440)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000440u, ctx->GetU32(0));
        // 00352434 jal 0x1e3128
        ctx->SetU64(31, 3482684uL);
        // 00352438 sw r0, 1092(r16) (0x00000444)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000444u, ctx->GetU32(0));
        // r4 = record + 1096, and offset 1092 is cleared in the delay slot.
        sub_001E3128(ctx, ram);
        // 0035243C jal 0x1e3128
        ctx->SetU64(31, 3482692uL);
        // 00352440 addiu r4, r16, 1100 (1100)
        ctx->SetS32(4, ctx->GetS32(16) + 1100);
        // r4 = record + 1100 is set in the delay slot, so two calls run back to back with no field
        // cleared between them.
        sub_001E3128(ctx, ram);
        // 00352444 sw r0, 1104(r16) (0x00000450)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000450u, ctx->GetU32(0));
        // 00352448 addiu r2, r16, 1112 (1112)
        ctx->SetS32(2, ctx->GetS32(16) + 1112);
        // 0035244C sw r0, 1108(r16) (0x00000454)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000454u, ctx->GetU32(0));
        // 00352450 addiu r3, r16, 1124 (1124)
        ctx->SetS32(3, ctx->GetS32(16) + 1124);
        // 00352454 sw r0, 4(r2) (0x00000004)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004u, ctx->GetU32(0));
        // 00352458 addiu r4, r16, 1144 (1144)
        ctx->SetS32(4, ctx->GetS32(16) + 1144);
        // 0035245C sw r0, 8(r2) (0x00000008)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetU32(0));
        // 00352460 sw r0, 1112(r16) (0x00000458)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000458u, ctx->GetU32(0));
        // 00352464 sw r0, 4(r3) (0x00000004)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetU32(0));
        // 00352468 sw r0, 8(r3) (0x00000008)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetU32(0));
        // 0035246C sw r0, 1124(r16) (0x00000464)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000464u, ctx->GetU32(0));
        // 00352470 sw r0, 1136(r16) (0x00000470)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000470u, ctx->GetU32(0));
        // 00352474 jal 0x1e3128
        ctx->SetU64(31, 3482748uL);
        // 00352478 sw r0, 1140(r16) (0x00000474)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000474u, ctx->GetU32(0));
        // r4 = record + 1144 was set before the clears, and offset 1140 is cleared in the delay
        // slot.
        sub_001E3128(ctx, ram);
        // 0035247C jal 0x1e3128
        ctx->SetU64(31, 3482756uL);
        // 00352480 addiu r4, r16, 1148 (1148)
        ctx->SetS32(4, ctx->GetS32(16) + 1148);
        // r4 = record + 1148.
        sub_001E3128(ctx, ram);
        // 00352484 sw r0, 1152(r16) (0x00000480)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000480u, ctx->GetU32(0));
        // 00352488 addiu r2, r16, 1160 (1160)
        ctx->SetS32(2, ctx->GetS32(16) + 1160);
        // 0035248C sw r0, 1156(r16) (0x00000484)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000484u, ctx->GetU32(0));
        // 00352490 addiu r3, r16, 1172 (1172)
        ctx->SetS32(3, ctx->GetS32(16) + 1172);
        // 00352494 sw r0, 4(r2) (0x00000004)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004u, ctx->GetU32(0));
        // 00352498 addiu r5, r16, 1188 (1188)
        ctx->SetS32(5, ctx->GetS32(16) + 1188);
        // 0035249C sw r0, 8(r2) (0x00000008)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetU32(0));
        // 003524A0 addiu r4, r16, 1200 (1200)
        ctx->SetS32(4, ctx->GetS32(16) + 1200);
        // 003524A4 sw r0, 1160(r16) (0x00000488)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000488u, ctx->GetU32(0));
        // 003524A8 sw r0, 4(r3) (0x00000004)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetU32(0));
        // 003524AC sw r0, 8(r3) (0x00000008)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetU32(0));
        // 003524B0 sw r0, 1172(r16) (0x00000494)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000494u, ctx->GetU32(0));
        // 003524B4 sw r0, 1184(r16) (0x000004A0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004A0u, ctx->GetU32(0));
        // 003524B8 sw r0, 4(r5) (0x00000004)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000004u, ctx->GetU32(0));
        // 003524BC sw r0, 8(r5) (0x00000008)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000008u, ctx->GetU32(0));
        // 003524C0 jal 0x1e3128
        ctx->SetU64(31, 3482824uL);
        // 003524C4 sw r0, 1188(r16) (0x000004A4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004A4u, ctx->GetU32(0));
        // r4 = record + 1200, and the delay slot clears 1188. r5 = record + 1188 serves as the
        // base for the stores to 1192 and 1196.
        sub_001E3128(ctx, ram);
        // r2 = record + 1204, the base for clearing 1204, 1208 and 1212.
        ctx->SetS32(2, ctx->GetS32(16) + 1204);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004B4u, ctx->GetU32(0));
        // r3 is the upper half of the global address 0x004B6708 read below.
        ctx->SetS32(3, unchecked((int)0x004B_0000));
        // f0 = 0.5f (0x3F000000). f1 = 0x3E99999A, the single-precision value nearest 0.3, built
        // from its two halves. They go to offsets 0x4CC and 0x4D0.
        ctx->SetS32(1, unchecked((int)0x3F00_0000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, unchecked((int)0x3E99_0000));
        ctx->SetU64(1, ctx->GetU64(1) | 0x999AuL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004u, ctx->GetU32(0));
        // The count is a signed 16-bit halfword, so raw values of 0x8000 and above read as
        // negative.
        ctx->SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00006708u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004CCu, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004D0u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004C4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004C8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004D4u, ctx->GetU32(0));
        // A count of zero or less skips the clear loop. The do-while below would otherwise run at
        // least once and decrement past zero.
        bool c = ctx->GetS64(3) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000004D8u, ctx->GetU32(0));
        if (!c)
        {
            // Clears n consecutive words from record + 28; for n = 3 that is offsets 28, 32 and
            // 36.
            ctx->SetS32(2, ctx->GetS32(16) + 28);
            bool d;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(0));
                // The decrement comes after the store and before the test, so exactly n words are
                // written.
                ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFFFFFF));
                d = ctx->GetU64(3) != ctx->GetU64(0);
                // r2 advances after the compare, matching the branch's delay-slot order.
                ctx->SetS32(2, ctx->GetS32(2) + 4);
            } while (d);
        }
        // 00352530 jal 0x3567c8
        ctx->SetU64(31, 3482936uL);
        // 00352534 or r4, r16, r0 (rsp=0x0)
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // r4 = record, set in the delay slot.
        sub_003567C8(ctx, ram);
        // 00352538 or r4, r17, r0 (rsp=0x0)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 0035253C or r5, r0, r0 (rsp=0x0)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 00352540 jal 0x47c480
        ctx->SetU64(31, 3482952uL);
        // 00352544 addiu r6, r0, 800 (800)
        ctx->SetS32(6, 800);
        // r4 = r17 = record + 272, r5 = 0 and r6 = 800, which is the same 100 × 8-byte table the
        // loop walked (272 + 800 = 1072).
        sub_0047C480(ctx, ram);
        // 00352548 or r4, r18, r0 (rsp=0x0)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 0035254C or r5, r0, r0 (rsp=0x0)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 00352550 jal 0x47c480
        ctx->SetU64(31, 3482968uL);
        // 00352554 addiu r6, r0, 20 (20)
        ctx->SetS32(6, 20);
        // r4 = record + 1244, r5 = 0 and r6 = 20, covering offsets 1244–1263.
        sub_0047C480(ctx, ram);
        // 00352558 or r2, r16, r0 (rsp=0x0)
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 0035255C lq $17, 64(r29) (0x00000040)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        // 00352560 lq $16, 80(r29) (0x00000050)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        // 00352564 lq $18, 48(r29) (0x00000030)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
        // 00352568 lq $19, 32(r29) (0x00000020)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        // 0035256C ld r31, 16(r29) (0x00000010)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        // 00352574 addiu r29, r29, 96 (96)
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000060);
        // r2 took the record pointer from r16 before r16 was reloaded from the stack. Moving that
        // copy below the restores would return the caller's r16 instead.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
