/*
 * Runs one translated VU1 program directly on a Vu1State. It copies the VF and VI registers it
 * uses into locals and reads values from the input buffer at vu.Top and from fixed data-memory
 * quadwords. It writes three header quadwords at the output pointer kept in quadword 72. A loop
 * then turns each pair of input quadwords into six output quadwords by clamping two coordinate
 * pairs and converting them to fixed point. Afterwards it kicks the output block, advances the
 * stored pointer, and writes registers, the instruction count and a next Tpc back to vu.
 */
using System;
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Registers stay in locals for the whole run and reach vu only at the three returns or around
    /// ExecXgKick; VF[0] is read but never written back. c counts executed instructions and is
    /// added to TotalInstructionsExecuted on every exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_15E8(Vu1State vu)
    {
        // mem is the byte view of DataMem; each access below forms (quad index & 1023) << 4, so
        // indices wrap within 1024 sixteen-byte quadwords.
        ref byte mem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var acc = vu.ACC;
        int c = 0;
        var vf0 = vu.VF[0];
        var vf1 = vu.VF[1];
        var vf2 = vu.VF[2];
        var vf3 = vu.VF[3];
        var vf4 = vu.VF[4];
        var vf5 = vu.VF[5];
        var vf6 = vu.VF[6];
        var vf7 = vu.VF[7];
        ushort vi1 = vu.VI[1]; ushort vi2 = vu.VI[2]; ushort vi3 = vu.VI[3]; ushort vi4 = vu.VI[4]; ushort vi5 = vu.VI[5]; ushort vi6 = vu.VI[6];
        // vi5 is the input base: quadword 0 supplies the count read twice below, quadword 1 the
        // vf4 copied into every triplet, and quadwords from 2 on the pairs the loop reads.
        vi5 = vu.Top;
        vi3 = vu.LoadInt16((ushort)(vi5 & 1023), 8);
        vi4 = 6;
        vi2 = vu.LoadInt16(72, 1);
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 16));
        // Doubles the first count read, so 5 becomes 10; it is later OR-ed into the third header
        // quadword.
        vi3 += vi3;
        // Blend masks take lanes from the second operand, bit 0 for x through bit 3 for w: 0x1 x,
        // 0x2 y, 0x3 x and y, 0x6 y and z, 0xC z and w, 0xE y, z and w. The ConditionalSelect
        // branch gives the same result without SSE4.1. vf1.xy comes from quadword 37, and vf2.x
        // and vf2.y from quadwords 34 and 35; these are the add and scale operands of the loop.
        vf1 = Sse41.IsSupported
            ? Sse41.Blend(vf1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 592)), 0x3)
            : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 592)), vf1);
        vf2 = Sse41.IsSupported
            ? Sse41.Blend(vf2, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 544)), 0x1)
            : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 544)), vf2);
        vi6 = vu.LoadInt16(57, 4);
        vf2 = Sse41.IsSupported
            ? Sse41.Blend(vf2, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 560)), 0x2)
            : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 560)), vf2);
        // vf4 is fully reloaded from the input before the loop, so this y, z, w copy of quadword 0
        // only feeds the third header quadword.
        vf4 = Sse41.IsSupported
            ? Sse41.Blend(vf4, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 0)), 0xE)
            : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 0)), vf4);
        // vi1 points past the two input header quadwords, at the first pair the loop reads.
        vi1 = (ushort)(vi5 + 2);
        // vi4 still holds 6 here, so bits 1 and 2 are forced on in the value from quadword 57
        // before it goes into the header.
        vi6 |= vi4;
        // vi4 is reused briefly: this value from quadword 0 is OR-ed with the doubled count, and
        // then vi4 is overwritten with the pass counter.
        vi4 = vu.LoadInt16(0, 8);
        // Header quadword 0 at vi2 is a copy of data quadword 1.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi2 & 1023) << 4)) = vf3;
        // Header quadword 1 takes y, z and w from vf0 and vi6 through StoreInt16. Because + binds
        // before &, the index is (vi2 + 1) & 1023.
        ref Vector128<float> slot1 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, ((short)vi2 + 1 & 1023) << 4));
        slot1 = Sse41.IsSupported
            ? Sse41.Blend(slot1, vf0, 0xE)
            : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), vf0, slot1);
        vu.StoreInt16((short)vi2 + 1 & 1023, vi6, 8);
        // Header quadword 2 takes y, z and w from vf4 plus this OR of the quadword-0 value with
        // the doubled count.
        vi3 = (ushort)(vi4 | vi3);
        ref Vector128<float> slot2 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, ((short)vi2 + 2 & 1023) << 4));
        slot2 = Sse41.IsSupported
            ? Sse41.Blend(slot2, vf4, 0xE)
            : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), vf4, slot2);
        vu.StoreInt16((short)vi2 + 2 & 1023, vi3, 8);
        // vi3 becomes the write cursor just past the three header quadwords.
        vi3 = (ushort)(vi2 + 3);
        // vf3.zw and vf4 come from the input header. The loop only blends vf3.xy, so these z and w
        // lanes reach every stored vf5, and vf4 is stored unchanged twice per pass.
        vf3 = Sse41.IsSupported
            ? Sse41.Blend(vf3, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi5 & 1023) << 4)), 0xC)
            : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi5 & 1023) << 4)), vf3);
        // vi4 is the pass counter. It is tested only after decrementing, so a value of 0 or less
        // still runs one pass: 0 becomes -1, and the loop stops.
        vi4 = vu.LoadInt16((ushort)(vi5 & 1023), 8);
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, ((short)vi5 + 1 & 1023) << 4));
        // Setup counts 24 instructions; each pass adds 20.
        c += 24;
        Vector128<float> tmp;
        while (true)
        {
            // Each pass reads two quadwords, vf7 and vf5, and advances vi1 by 2 with wrap. The
            // block after this multiplies vf7 by vf2. If any of the four lanes has an all-ones
            // exponent, it redoes the product through Ps2Float.VecMul; otherwise, lanes with a
            // zero exponent lose their magnitude bits, so a denormal becomes zero with its sign
            // kept.
            ushort pc = vi1; vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)); vi1 = (ushort)(pc + 1 & 1023); pc = vi1; vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)); vi1 = (ushort)(pc + 1 & 1023);
            { var __c = vf7; var __s = vf2; var __i = Vector128.AsUInt32(__c * __s); var __e = __i & Vector128.Create(0x7F800000u); if (Vector128.ExtractMostSignificantBits(Vector128.Equals(__e, Vector128.Create(0x7F800000u))) != 0) tmp = Ps2Float.VecMul(vf7, vf2, 0xCu); else tmp = Vector128.AsSingle(Vector128.AndNot(__i, Vector128.Equals(__e, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
            vf3 = Sse41.IsSupported
                ? Sse41.Blend(vf3, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf3);
            // This rotate moves z to y and w to z, so the later shuffle into x and y yields the
            // original z and w: input (a, b, c, d) gives vf3.xy = (c, d) before scaling.
            vf7 = Sse41.IsSupported
                ? Sse41.Blend(vf7, Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), 0x6)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, 0)), Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), vf7);
            // vf6.xy keeps the second quadword's x and y for the first stored triplet.
            vf6 = Sse41.IsSupported
                ? Sse41.Blend(vf6, vf5, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), vf5, vf6);
            vu.I = BitConverter.UInt32BitsToSingle(0x45800000);
            { var __a = vf1; var __b = vf3; var __i = Vector128.AsUInt32(__a + __b); var __e = __i & Vector128.Create(0x7F800000u); if (Vector128.ExtractMostSignificantBits(Vector128.Equals(__e, Vector128.Create(0x7F800000u))) != 0) tmp = Ps2Float.VecAdd(vf1, vf3, 0xCu); else tmp = Vector128.AsSingle(Vector128.AndNot(__i, Vector128.Equals(__e, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
            // vf5.xy = vf1.xy + vf7.xy * vf2.xy, with the same all-ones exponent check as the
            // multiply.
            vf5 = Sse41.IsSupported
                ? Sse41.Blend(vf5, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf5);
            vf3 = Sse41.IsSupported
                ? Sse41.Blend(vf3, Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), vf3);
            { var __c = vf3; var __s = vf2; var __i = Vector128.AsUInt32(__c * __s); var __e = __i & Vector128.Create(0x7F800000u); if (Vector128.ExtractMostSignificantBits(Vector128.Equals(__e, Vector128.Create(0x7F800000u))) != 0) tmp = Ps2Float.VecMul(vf3, vf2, 0xCu); else tmp = Vector128.AsSingle(Vector128.AndNot(__i, Vector128.Equals(__e, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
            // The next block takes the maximum of vf5 and vf0. If vf0 is all zero bits, negative
            // lanes with a nonzero exponent become +0, so (-2.5, 3) gives (0, 3). If every vf0
            // lane is positive with a nonzero exponent, a signed-integer compare of the bits
            // orders them correctly. Any other case uses Ps2Vu0.VecMax.
            vf3 = Sse41.IsSupported
                ? Sse41.Blend(vf3, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf3);
            { var __a = vf5; var __b = vf0; if (Vector128.EqualsAll(Vector128.AsUInt32(__b), Vector128<uint>.Zero)) { var __s = Vector128.LessThan(Vector128.AsInt32(__a), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(__a) & Vector128.Create(int.MaxValue), Vector128.Create(1 << 23)); tmp = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(__a), Vector128.AsUInt32(__s))); } else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(__b), Vector128.Create(1 << 23))) == 0xF) { tmp = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(__a), Vector128.AsInt32(__b))), __b, __a); } else { tmp = Ps2Vu0.VecMax(__a, __b); } }
            vf5 = Sse41.IsSupported
                ? Sse41.Blend(vf5, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf5);
            // vf6.zw take vf0.w and vf0.x through the rotate.
            vf6 = Sse41.IsSupported
                ? Sse41.Blend(vf6, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 0xC)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf6);
            { var __a = vf1; var __b = vf3; var __i = Vector128.AsUInt32(__a + __b); var __e = __i & Vector128.Create(0x7F800000u); if (Vector128.ExtractMostSignificantBits(Vector128.Equals(__e, Vector128.Create(0x7F800000u))) != 0) tmp = Ps2Float.VecAdd(vf1, vf3, 0xCu); else tmp = Vector128.AsSingle(Vector128.AndNot(__i, Vector128.Equals(__e, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
            vf3 = Sse41.IsSupported
                ? Sse41.Blend(vf3, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf3);
            { var __a = vf5; var __b = Vector128.Create(vu.I); if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(__b), Vector128.Create(1 << 23))) == 0xF) { tmp = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(__a), Vector128.AsInt32(__b))), __b, __a); } else if (Vector128.EqualsAll(Vector128.AsUInt32(__b), Vector128<uint>.Zero)) { var __s = Vector128.GreaterThanOrEqual(Vector128.AsInt32(__a), Vector128.Create(1 << 23)); tmp = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(__a), Vector128.AsUInt32(__s))); } else { tmp = Ps2Vu0.VecMin(__a, __b); } }
            vf5 = Sse41.IsSupported
                ? Sse41.Blend(vf5, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf5);
            pc = vi3;
            // First of six stores per pass, forming two groups of vf6, vf4, vf5; vi3 advances by
            // 6.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)) = vf6;
            // The next block applies the same max rule to vf3.xy.
            vi3 = (ushort)(pc + 1 & 1023);
            { var __a = vf3; var __b = vf0; if (Vector128.EqualsAll(Vector128.AsUInt32(__b), Vector128<uint>.Zero)) { var __s = Vector128.LessThan(Vector128.AsInt32(__a), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(__a) & Vector128.Create(int.MaxValue), Vector128.Create(1 << 23)); tmp = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(__a), Vector128.AsUInt32(__s))); } else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(__b), Vector128.Create(1 << 23))) == 0xF) { tmp = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(__a), Vector128.AsInt32(__b))), __b, __a); } else { tmp = Ps2Vu0.VecMax(__a, __b); } }
            vf3 = Sse41.IsSupported
                ? Sse41.Blend(vf3, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf3);
            // vf5 lanes z and w still hold the second quadword's z and w. They land in vf6.y and
            // vf6.z, and a later rotate moves them to x and y, so the second stored vf6 is (z, w,
            // vf0.w, vf0.x).
            vf6 = Sse41.IsSupported
                ? Sse41.Blend(vf6, Vector128.Shuffle(vf5, Vector128.Create(1, 2, 3, 0)), 0x6)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, 0)), Vector128.Shuffle(vf5, Vector128.Create(1, 2, 3, 0)), vf6);
            tmp = vf3;
            vf5 = Sse41.IsSupported
                ? Sse41.Blend(vf5, tmp, 0xC)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), tmp, vf5);
            pc = vi3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)) = vf4;
            vi3 = (ushort)(pc + 1 & 1023);
            // Converts the clamped first pair with arguments 4 and 0xC, keeping x and y. vf5 is
            // then stored as the first triplet's last quadword.
            tmp = Vu1State.ExecFtoi(vf5, 4, 0xC);
            vf5 = Sse41.IsSupported
                ? Sse41.Blend(vf5, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf5);
            vu.I = BitConverter.UInt32BitsToSingle(0x45800000);
            { var __a = vf3; var __b = Vector128.Create(vu.I); if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(__b), Vector128.Create(1 << 23))) == 0xF) { tmp = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(__a), Vector128.AsInt32(__b))), __b, __a); } else if (Vector128.EqualsAll(Vector128.AsUInt32(__b), Vector128<uint>.Zero)) { var __s = Vector128.GreaterThanOrEqual(Vector128.AsInt32(__a), Vector128.Create(1 << 23)); tmp = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(__a), Vector128.AsUInt32(__s))); } else { tmp = Ps2Vu0.VecMin(__a, __b); } }
            vf3 = Sse41.IsSupported
                ? Sse41.Blend(vf3, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf3);
            vf6 = Sse41.IsSupported
                ? Sse41.Blend(vf6, Vector128.Shuffle(vf6, Vector128.Create(1, 2, 3, 0)), 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), Vector128.Shuffle(vf6, Vector128.Create(1, 2, 3, 0)), vf6);
            vf6 = Sse41.IsSupported
                ? Sse41.Blend(vf6, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 0xC)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf6);
            // tmp keeps vf3 so its z and w can enter vf5 after the store, which must still write
            // the first pair's result.
            tmp = vf3;
            pc = vi3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)) = vf5;
            vi3 = (ushort)(pc + 1 & 1023);
            vf5 = Sse41.IsSupported
                ? Sse41.Blend(vf5, tmp, 0xC)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), tmp, vf5);
            // vf5.xy now takes the converted second pair, stored last in this pass.
            tmp = Vu1State.ExecFtoi(vf3, 4, 0xC);
            vf5 = Sse41.IsSupported
                ? Sse41.Blend(vf5, tmp, 0x3)
                : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), tmp, vf5);
            // One decrement per pass, which covers two input quadwords. The flag is taken before
            // the final store but used after it.
            vi4--;
            pc = vi3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)) = vf6;
            vi3 = (ushort)(pc + 1 & 1023);
            pc = vi3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)) = vf4;
            vi3 = (ushort)(pc + 1 & 1023);
            bool jeFlag = (short)(vi4) > 0;
            pc = vi3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (pc & 1023) << 4)) = vf5;
            vi3 = (ushort)(pc + 1 & 1023);
            c += 20;
            // Once c reaches 0x10000, the method writes the locals back and returns without
            // setting Tpc, skipping the code after the loop.
            if (jeFlag) { if (c < 0x10000) continue; vu.ACC = acc; vu.TotalInstructionsExecuted += c; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; vu.VI[4] = vi4; vu.VI[5] = vi5; vu.VI[6] = vi6; return; }
            break;
        }
        // vi1 rereads the output pointer from quadword 72 before the kick.
        vi1 = vu.LoadInt16(72, 1);
        // With XgKickUsesOnlyPacketData set, the kick uses the header address vi2 directly.
        // Otherwise the locals are flushed so ExecXgKick sees current registers, and all of them,
        // vf0 included, are reloaded afterwards to match vu.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(vi2);
        }
        else
        {
        vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; vu.VI[4] = vi4; vu.VI[5] = vi5; vu.VI[6] = vi6;
        vu.ExecXgKick(2); vf0 = vu.VF[0]; vf1 = vu.VF[1]; vf2 = vu.VF[2]; vf3 = vu.VF[3]; vf4 = vu.VF[4]; vf5 = vu.VF[5]; vf6 = vu.VF[6]; vf7 = vu.VF[7]; vi1 = vu.VI[1]; vi2 = vu.VI[2]; vi3 = vu.VI[3]; vi4 = vu.VI[4]; vi5 = vu.VI[5]; vi6 = vu.VI[6]; }
        vi2 = 931;
        // The stored pointer advances by 159 quadwords and is compared with 931. Starting from
        // 613, it goes to 772, then to 931, which resets it to 613, so it alternates between two
        // blocks.
        vi1 += 159;
        vu.StoreInt16(72, vi1, 1);
        bool jeFlag0 = (vi1 != vi2);
        c += 7;
        // On reset, execution continues at Tpc 0x1798 with 3 more instructions counted; otherwise
        // it continues at 0x17A8 with 2 more.
        if (!(jeFlag0)) { vi1 = 613; vu.StoreInt16(72, vi1, 1); c += 3; vu.ACC = acc; vu.Tpc = 0x1798; vu.TotalInstructionsExecuted += c; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; vu.VI[4] = vi4; vu.VI[5] = vi5; vu.VI[6] = vi6; return; }
        c += 2;
        vu.ACC = acc; vu.Tpc = 0x17A8; vu.TotalInstructionsExecuted += c; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; vu.VI[4] = vi4; vu.VI[5] = vi5; vu.VI[6] = vi6;
    }
}
