/*
 * Runs one straight-line stretch of a vector-unit program against a Vu1State. It caches the needed
 * VF and VI registers in locals and calls Sub_Ovl3_17A8. It then builds two x,y pairs from data
 * memory through multiply, integer round trip, add, clamp and ExecFtoi steps, writes six quadwords
 * at the VI[2] pointer, kicks a packet and calls Sub_Base0_0380. Locals are written back to vu
 * before each callee and reloaded after it, because callees read and change the shared register
 * file. After each callee, a shared instruction count of 65536 or more makes the method commit
 * state and return early; otherwise it sets Tpc to 7312 at the end.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// The method returns nothing; its results land in vu: VF and VI entries, data memory, I, ACC,
    /// Tpc and TotalInstructionsExecuted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_1B28(Vu1State vu)
    {
        // Base reference for every quadword load and store. Each address is masked with & 1023 and
        // scaled by 16, so offsets stay within the first 16384 bytes; Unsafe.Add does no bounds
        // check of its own.
        ref byte dataBase = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // The ACC copy travels by ref through both callees and is written back at every exit; this
        // method itself never changes it.
        var tpcAcc = vu.ACC;
        int instructionsExecuted = 0;
        // Only these registers are cached. VF[0] and VI[5] are read and reloaded but never written
        // back by this method.
        var vf0 = vu.VF[0];
        var vf1 = vu.VF[1];
        var vf2 = vu.VF[2];
        var vf3 = vu.VF[3];
        var vf6 = vu.VF[6];
        var vf7 = vu.VF[7];
        var vf8 = vu.VF[8];
        var vf28 = vu.VF[28];
        var vf29 = vu.VF[29];
        var vf30 = vu.VF[30];
        ushort vi01 = vu.VI[1];
        ushort vi02 = vu.VI[2];
        ushort vi04 = vu.VI[4];
        ushort vi05 = vu.VI[5];
        ushort vi12 = vu.VI[12];
        ushort vi13 = vu.VI[13];
        ushort vi15 = vu.VI[15];
        // Loads lanes x,y of vf2 from byte 592 (quadword 37). Blend mask 3 and select mask
        // (-1,-1,0,0) both pick lanes 0 and 1, so the SSE4.1 and portable paths agree. Every blend
        // below follows the same bit-per-lane rule: 1 is x, 2 is y, 6 is y,z and 12 is z,w.
        vf2 = (Sse41.IsSupported ? Sse41.Blend(vf2, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 592)), (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 592)), vf2));
        // vf1.x comes from quadword 34 and the next line sets vf1.y from quadword 35; vf1.z and
        // vf1.w keep their register values.
        vf1 = (Sse41.IsSupported ? Sse41.Blend(vf1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 544)), (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 544)), vf1));
        vf1 = (Sse41.IsSupported ? Sse41.Blend(vf1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 560)), (byte)2) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 560)), vf1));
        // vi04 takes vu.Top and becomes the base for the loads at offsets 0, 1 and 2.
        vi01 = vu.Top;
        vi04 = vi01;
        vi13 = 2;
        vi12 = 6;
        // The (short) cast, +1 and & 1023 wrap the address, so a Top of 1023 reads quadword 0.
        vf29 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (((short)(vi04) + 1) & 1023) * 16));
        vi15 = 878;
        // The counter is shared by ref with the callees, which add their own counts to it.
        instructionsExecuted += 9;
        // Spill before the call so Sub_Ovl3_17A8 sees current values; the reload that follows is
        // needed because the callee may change any of them.
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[28] = vf28;
        vu.VF[29] = vf29;
        vu.VF[30] = vf30;
        vu.VI[1] = vi01;
        vu.VI[2] = vi02;
        vu.VI[4] = vi04;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[15] = vi15;
        Sub_Ovl3_17A8(vu, ref instructionsExecuted, ref tpcAcc, false);
        vf0 = vu.VF[0];
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf6 = vu.VF[6];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf28 = vu.VF[28];
        vf29 = vu.VF[29];
        vf30 = vu.VF[30];
        vi01 = vu.VI[1];
        vi02 = vu.VI[2];
        vi04 = vu.VI[4];
        vi05 = vu.VI[5];
        vi12 = vu.VI[12];
        vi13 = vu.VI[13];
        vi15 = vu.VI[15];
        // Once the shared count reaches 65536, possibly inside the callee, this commits ACC, the
        // count and the registers and returns, leaving Tpc untouched.
        if (instructionsExecuted >= 65536)
        {
            vu.ACC = tpcAcc;
            vu.TotalInstructionsExecuted += instructionsExecuted;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[28] = vf28;
            vu.VF[29] = vf29;
            vu.VF[30] = vf30;
            vu.VI[1] = vi01;
            vu.VI[2] = vi02;
            vu.VI[4] = vi04;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[15] = vi15;
            return;
        }
        // Reads vf30 from quadword vi04 and vf7.z,w from quadword vi04+2, using vi04 as the callee
        // left it.
        vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (vi04 & 1023) * 16));
        vf7 = (Sse41.IsSupported ? Sse41.Blend(vf7, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (((short)(vi04) + 2) & 1023) * 16)), (byte)12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (((short)(vi04) + 2) & 1023) * 16)), vf7));
        var vf30_cpu0 = vf30;
        var vf1_cpu0 = vf1;
        // Fast multiply: an ordinary IEEE product of all four lanes.
        var mul_raw_0 = (vf30_cpu0 * vf1_cpu0).AsUInt32();
        var mul_exp_mask_0 = mul_raw_0 & Vector128.Create(0x7f800000u);
        Vector128<float> mul_result_0;
        // If any lane's exponent field is all ones (infinity or NaN), the whole vector is
        // recomputed with Ps2Float.VecMul. The check covers all four lanes, including z,w whose
        // results are later discarded.
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(mul_exp_mask_0, Vector128.Create(0x7f800000u))) != 0u)
        {
            mul_result_0 = Ps2Float.VecMul(vf30, vf1, 12);
        }
        else
        {
            // Otherwise lanes with a zero exponent keep only their sign bit. So 1e-20 * 1e-20,
            // about 1e-40 and a denormal, becomes a signed zero; other lanes pass through
            // unchanged.
            mul_result_0 = Vector128.AsSingle(Vector128.AndNot(mul_raw_0,
                Vector128.Equals(mul_exp_mask_0, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // Only x,y of the product go into vf3; its z,w are replaced from vf7 further down.
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, mul_result_0, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), mul_result_0, vf3));
        // ExecFtoi with 0, then ExecItof with 0, each blended back into x,y. This replaces the
        // product with whatever those helpers give after converting to integer and back.
        Vector128<float> ftoi_result_0 = Vu1State.ExecFtoi(vf3, 0, 12);
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, ftoi_result_0, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), ftoi_result_0, vf3));
        Vector128<float> itof_result_0 = Vu1State.ExecItof(vf3, 0);
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, itof_result_0, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), itof_result_0, vf3));
        var vf2_cpu0 = vf2;
        var vf3_cpu0 = vf3;
        // Same fast-path scheme as the multiply: vf3.xy = vf2.xy + vf3.xy, falling back to
        // Ps2Float.VecAdd when any lane's sum has an all-ones exponent.
        var add_raw_0 = (vf2_cpu0 + vf3_cpu0).AsUInt32();
        var add_exp_mask_0 = add_raw_0 & Vector128.Create(0x7f800000u);
        Vector128<float> add_result_0;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(add_exp_mask_0, Vector128.Create(0x7f800000u))) != 0u)
        {
            add_result_0 = Ps2Float.VecAdd(vf2, vf3, 12);
        }
        else
        {
            add_result_0 = Vector128.AsSingle(Vector128.AndNot(add_raw_0,
                Vector128.Equals(add_exp_mask_0, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, add_result_0, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), add_result_0, vf3));
        // vf3.z,w come from vf7, which was loaded from quadword vi04+2.
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, vf7, (byte)12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), vf7, vf3));
        var vf30_cpu1 = vf30;
        var vf1_cpu1 = vf1;
        var mul_raw_1 = (vf30_cpu1 * vf1_cpu1).AsUInt32();
        var mul_exp_mask_1 = mul_raw_1 & Vector128.Create(0x7f800000u);
        Vector128<float> mul_result_1;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(mul_exp_mask_1, Vector128.Create(0x7f800000u))) != 0u)
        {
            mul_result_1 = Ps2Float.VecMul(vf30, vf1, 12);
        }
        else
        {
            mul_result_1 = Vector128.AsSingle(Vector128.AndNot(mul_raw_1,
                Vector128.Equals(mul_exp_mask_1, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // A second product from the same inputs, vf30 * vf1, kept in vf6.x,y.
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, mul_result_1, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), mul_result_1, vf6));
        var vf6_cpu0 = vf6;
        // vf6.x += vf30.z, using a broadcast of lane 2. Each of these adds computes all lanes but
        // blends back only one lane (mask 1 here, mask 2 next).
        var add_raw_1 = (vf6_cpu0 + Vector128.Shuffle(vf30, Vector128.Create(2, 2, 2, 2))).AsUInt32();
        var add_exp_mask_1 = add_raw_1 & Vector128.Create(0x7f800000u);
        Vector128<float> add_result_1;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(add_exp_mask_1, Vector128.Create(0x7f800000u))) != 0u)
        {
            add_result_1 = Ps2Float.VecAdd(vf6, Vector128.Shuffle(vf30, Vector128.Create(2, 2, 2, 2)), 8);
        }
        else
        {
            add_result_1 = Vector128.AsSingle(Vector128.AndNot(add_raw_1,
                Vector128.Equals(add_exp_mask_1, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // Only x takes this sum; the next add, with lane 3 broadcast, gives vf6.y += vf30.w.
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, add_result_1, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), add_result_1, vf6));
        var vf6_cpu1 = vf6;
        var add_raw_2 = (vf6_cpu1 + Vector128.Shuffle(vf30, Vector128.Create(3, 3, 3, 3))).AsUInt32();
        var add_exp_mask_2 = add_raw_2 & Vector128.Create(0x7f800000u);
        Vector128<float> add_result_2;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(add_exp_mask_2, Vector128.Create(0x7f800000u))) != 0u)
        {
            add_result_2 = Ps2Float.VecAdd(vf6, Vector128.Shuffle(vf30, Vector128.Create(3, 3, 3, 3)), 4);
        }
        else
        {
            add_result_2 = Vector128.AsSingle(Vector128.AndNot(add_raw_2,
                Vector128.Equals(add_exp_mask_2, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, add_result_2, (byte)2) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), add_result_2, vf6));
        // Same integer round trip and vf2 add as for vf3. vf6.z,w also come from vf7, so vf3 and
        // vf6 end up sharing z,w.
        Vector128<float> ftoi_result_1 = Vu1State.ExecFtoi(vf6, 0, 12);
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, ftoi_result_1, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), ftoi_result_1, vf6));
        Vector128<float> itof_result_1 = Vu1State.ExecItof(vf6, 0);
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, itof_result_1, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), itof_result_1, vf6));
        var vf2_cpu1 = vf2;
        var vf6_cpu2 = vf6;
        var add_raw_3 = (vf2_cpu1 + vf6_cpu2).AsUInt32();
        var add_exp_mask_3 = add_raw_3 & Vector128.Create(0x7f800000u);
        Vector128<float> add_result_3;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(add_exp_mask_3, Vector128.Create(0x7f800000u))) != 0u)
        {
            add_result_3 = Ps2Float.VecAdd(vf2, vf6, 12);
        }
        else
        {
            add_result_3 = Vector128.AsSingle(Vector128.AndNot(add_raw_3,
                Vector128.Equals(add_exp_mask_3, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // vf6.xy = vf2.xy + vf6.xy, using the same overflow fallback as the other adds.
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, add_result_3, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), add_result_3, vf6));
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, vf7, (byte)12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), vf7, vf6));
        vu.I = BitConverter.UInt32BitsToSingle(0x3f800000u);
        var max_lhs_0 = vf0;
        var max_rhs_0 = Vector128.Create(vu.I);
        Vector128<float> max_result_0;
        // Max against a broadcast operand, with the branch chosen from rhs bits. If rhs is all
        // zero, negative lhs lanes whose magnitude bits are at least 0x00800000 become +0. If
        // every rhs lane is positive with a nonzero exponent, a signed-integer compare picks the
        // larger value, which matches float order for such rhs. Otherwise Ps2Vu0.VecMax is used.
        // With I = 1.0 the second branch runs; a lane holding -2.0 has negative int bits, so 1.0
        // wins.
        if (Vector128.EqualsAll(max_rhs_0.AsUInt32(), Vector128<uint>.Zero))
        {
            var sign_bits = Vector128.LessThan(max_lhs_0.AsInt32(), Vector128<int>.Zero) &
                Vector128.GreaterThanOrEqual(max_lhs_0.AsInt32() & Vector128.Create(0x7fffffff), Vector128.Create(0x00800000));
            max_result_0 = Vector128.AsSingle(Vector128.AndNot(max_lhs_0.AsUInt32(), sign_bits.AsUInt32()));
        }
        else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(max_rhs_0.AsInt32(), Vector128.Create(0x00800000))) == 0xFu)
        {
            max_result_0 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(max_lhs_0.AsInt32(), max_rhs_0.AsInt32())), max_rhs_0, max_lhs_0);
        }
        else
        {
            max_result_0 = Ps2Vu0.VecMax(max_lhs_0, max_rhs_0);
        }
        // vf28 gets max(vf0, 1.0) in y,z and vf0.x in x; its w is kept.
        vf28 = (Sse41.IsSupported ? Sse41.Blend(vf28, max_result_0, (byte)6) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, 0)), max_result_0, vf28));
        vf28 = (Sse41.IsSupported ? Sse41.Blend(vf28, vf0, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), vf0, vf28));
        // vf8 is vf0 rotated to (y,z,w,x); the blend below then replaces its x with max(vf0.x,
        // 1.0).
        vf8 = Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0));
        var max_lhs_1 = vf0;
        var max_rhs_1 = Vector128.Create(vu.I);
        Vector128<float> max_result_1;
        if (Vector128.EqualsAll(max_rhs_1.AsUInt32(), Vector128<uint>.Zero))
        {
            var sign_bits = Vector128.LessThan(max_lhs_1.AsInt32(), Vector128<int>.Zero) &
                Vector128.GreaterThanOrEqual(max_lhs_1.AsInt32() & Vector128.Create(0x7fffffff), Vector128.Create(0x00800000));
            max_result_1 = Vector128.AsSingle(Vector128.AndNot(max_lhs_1.AsUInt32(), sign_bits.AsUInt32()));
        }
        else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(max_rhs_1.AsInt32(), Vector128.Create(0x00800000))) == 0xFu)
        {
            max_result_1 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(max_lhs_1.AsInt32(), max_rhs_1.AsInt32())), max_rhs_1, max_lhs_1);
        }
        else
        {
            max_result_1 = Ps2Vu0.VecMax(max_lhs_1, max_rhs_1);
        }
        vf8 = (Sse41.IsSupported ? Sse41.Blend(vf8, max_result_1, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), max_result_1, vf8));
        var vf0_cpu0 = vf0;
        // Clamps vf3.x,y from below with vf0 using the max scheme above. It is then clamped from
        // above by 4096.0 (bits 0x45800000) using the min scheme below.
        var max_lhs_2 = vf3;
        var max_rhs_2 = vf0_cpu0;
        Vector128<float> max_result_2;
        if (Vector128.EqualsAll(max_rhs_2.AsUInt32(), Vector128<uint>.Zero))
        {
            var sign_bits = Vector128.LessThan(max_lhs_2.AsInt32(), Vector128<int>.Zero) &
                Vector128.GreaterThanOrEqual(max_lhs_2.AsInt32() & Vector128.Create(0x7fffffff), Vector128.Create(0x00800000));
            max_result_2 = Vector128.AsSingle(Vector128.AndNot(max_lhs_2.AsUInt32(), sign_bits.AsUInt32()));
        }
        else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(max_rhs_2.AsInt32(), Vector128.Create(0x00800000))) == 0xFu)
        {
            max_result_2 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(max_lhs_2.AsInt32(), max_rhs_2.AsInt32())), max_rhs_2, max_lhs_2);
        }
        else
        {
            max_result_2 = Ps2Vu0.VecMax(max_lhs_2, max_rhs_2);
        }
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, max_result_2, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), max_result_2, vf3));
        vu.I = BitConverter.UInt32BitsToSingle(0x45800000u);
        var max_lhs_3 = vf3;
        var max_rhs_3 = Vector128.Create(vu.I);
        Vector128<float> max_result_3;
        // The branch order is reversed for min. Since 4096.0 is positive with a nonzero exponent,
        // the integer branch always runs here: a lane holding 5000.0 has larger int bits and
        // becomes 4096.0, while 100.0 stays.
        if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(max_rhs_3.AsInt32(), Vector128.Create(0x00800000))) == 0xFu)
        {
            max_result_3 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(max_lhs_3.AsInt32(), max_rhs_3.AsInt32())), max_rhs_3, max_lhs_3);
        }
        else if (Vector128.EqualsAll(max_rhs_3.AsUInt32(), Vector128<uint>.Zero))
        {
            // Used only when rhs is all zero: lhs lanes whose int bits are at least 0x00800000,
            // meaning positive with a nonzero exponent, become +0.
            var sign_bits = Vector128.GreaterThanOrEqual(max_lhs_3.AsInt32(), Vector128.Create(0x00800000));
            max_result_3 = Vector128.AsSingle(Vector128.AndNot(max_lhs_3.AsUInt32(), sign_bits.AsUInt32()));
        }
        else
        {
            max_result_3 = Ps2Vu0.VecMin(max_lhs_3, max_rhs_3);
        }
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, max_result_3, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), max_result_3, vf3));
        var vf0_cpu1 = vf0;
        // vf6.x,y get the same clamp: max with vf0, then min with 4096.0.
        var max_lhs_4 = vf6;
        var max_rhs_4 = vf0_cpu1;
        Vector128<float> max_result_4;
        if (Vector128.EqualsAll(max_rhs_4.AsUInt32(), Vector128<uint>.Zero))
        {
            var sign_bits = Vector128.LessThan(max_lhs_4.AsInt32(), Vector128<int>.Zero) &
                Vector128.GreaterThanOrEqual(max_lhs_4.AsInt32() & Vector128.Create(0x7fffffff), Vector128.Create(0x00800000));
            max_result_4 = Vector128.AsSingle(Vector128.AndNot(max_lhs_4.AsUInt32(), sign_bits.AsUInt32()));
        }
        else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(max_rhs_4.AsInt32(), Vector128.Create(0x00800000))) == 0xFu)
        {
            max_result_4 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(max_lhs_4.AsInt32(), max_rhs_4.AsInt32())), max_rhs_4, max_lhs_4);
        }
        else
        {
            max_result_4 = Ps2Vu0.VecMax(max_lhs_4, max_rhs_4);
        }
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, max_result_4, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), max_result_4, vf6));
        vu.I = BitConverter.UInt32BitsToSingle(0x45800000u);
        var max_lhs_5 = vf6;
        var max_rhs_5 = Vector128.Create(vu.I);
        Vector128<float> max_result_5;
        if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(max_rhs_5.AsInt32(), Vector128.Create(0x00800000))) == 0xFu)
        {
            max_result_5 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(max_lhs_5.AsInt32(), max_rhs_5.AsInt32())), max_rhs_5, max_lhs_5);
        }
        else if (Vector128.EqualsAll(max_rhs_5.AsUInt32(), Vector128<uint>.Zero))
        {
            var sign_bits = Vector128.GreaterThanOrEqual(max_lhs_5.AsInt32(), Vector128.Create(0x00800000));
            max_result_5 = Vector128.AsSingle(Vector128.AndNot(max_lhs_5.AsUInt32(), sign_bits.AsUInt32()));
        }
        else
        {
            max_result_5 = Ps2Vu0.VecMin(max_lhs_5, max_rhs_5);
        }
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, max_result_5, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), max_result_5, vf6));
        // ExecFtoi with 4 on the clamped x,y of vf3 and vf6; their z,w keep vf7's values.
        Vector128<float> ftoi_result_2 = Vu1State.ExecFtoi(vf3, 4, 12);
        vf3 = (Sse41.IsSupported ? Sse41.Blend(vf3, ftoi_result_2, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), ftoi_result_2, vf3));
        Vector128<float> ftoi_result_3 = Vu1State.ExecFtoi(vf6, 4, 12);
        vf6 = (Sse41.IsSupported ? Sse41.Blend(vf6, ftoi_result_3, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), ftoi_result_3, vf6));
        // Six post-increment stores from vi02, in the order vf28, vf29, vf3, vf8, vf29, vf6. The
        // pointer wraps at 1024: starting at 1022, the writes land in 1022, 1023, 0, 1, 2 and 3,
        // and vi02 ends at 4.
        ushort storeAddr = vi02;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, ((storeAddr) & 1023) * 16)) = vf28;
        vi02 = (ushort)((storeAddr + 1) & 1023);
        storeAddr = vi02;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, ((storeAddr) & 1023) * 16)) = vf29;
        vi02 = (ushort)((storeAddr + 1) & 1023);
        storeAddr = vi02;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, ((storeAddr) & 1023) * 16)) = vf3;
        vi02 = (ushort)((storeAddr + 1) & 1023);
        storeAddr = vi02;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, ((storeAddr) & 1023) * 16)) = vf8;
        vi02 = (ushort)((storeAddr + 1) & 1023);
        storeAddr = vi02;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, ((storeAddr) & 1023) * 16)) = vf29;
        vi02 = (ushort)((storeAddr + 1) & 1023);
        storeAddr = vi02;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, ((storeAddr) & 1023) * 16)) = vf6;
        vi02 = (ushort)((storeAddr + 1) & 1023);
        // When the kick uses only packet data, the address in vi05 is passed directly and no
        // register sync is done.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(vi05);
        }
        else
        {
            // Otherwise the registers are spilled, ExecXgKick is called with 5, and all locals are
            // reloaded afterwards.
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[28] = vf28;
            vu.VF[29] = vf29;
            vu.VF[30] = vf30;
            vu.VI[1] = vi01;
            vu.VI[2] = vi02;
            vu.VI[4] = vi04;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[15] = vi15;
            vu.ExecXgKick(5);
            vf0 = vu.VF[0];
            vf1 = vu.VF[1];
            vf2 = vu.VF[2];
            vf3 = vu.VF[3];
            vf6 = vu.VF[6];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf28 = vu.VF[28];
            vf29 = vu.VF[29];
            vf30 = vu.VF[30];
            vi01 = vu.VI[1];
            vi02 = vu.VI[2];
            vi04 = vu.VI[4];
            vi05 = vu.VI[5];
            vi12 = vu.VI[12];
            vi13 = vu.VI[13];
            vi15 = vu.VI[15];
        }
        // vi15 is set before the second call, and 34 is added to the shared count.
        vi15 = 912;
        instructionsExecuted += 34;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[28] = vf28;
        vu.VF[29] = vf29;
        vu.VF[30] = vf30;
        vu.VI[1] = vi01;
        vu.VI[2] = vi02;
        vu.VI[4] = vi04;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[15] = vi15;
        // Same spill, call and reload pattern around Sub_Base0_0380, followed by the same 65536
        // check.
        Sub_Base0_0380(vu, ref instructionsExecuted, ref tpcAcc, false);
        vf0 = vu.VF[0];
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf6 = vu.VF[6];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf28 = vu.VF[28];
        vf29 = vu.VF[29];
        vf30 = vu.VF[30];
        vi01 = vu.VI[1];
        vi02 = vu.VI[2];
        vi04 = vu.VI[4];
        vi05 = vu.VI[5];
        vi12 = vu.VI[12];
        vi13 = vu.VI[13];
        vi15 = vu.VI[15];
        if (instructionsExecuted >= 65536)
        {
            vu.ACC = tpcAcc;
            vu.TotalInstructionsExecuted += instructionsExecuted;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[28] = vf28;
            vu.VF[29] = vf29;
            vu.VF[30] = vf30;
            vu.VI[1] = vi01;
            vu.VI[2] = vi02;
            vu.VI[4] = vi04;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[15] = vi15;
            return;
        }
        // Normal exit: adds 2, stores ACC, sets Tpc to 7312, adds the local count to
        // TotalInstructionsExecuted and commits the cached registers. vi02 then points past the
        // last quadword written, unless the callee moved it.
        instructionsExecuted += 2;
        vu.ACC = tpcAcc;
        vu.Tpc = 7312;
        vu.TotalInstructionsExecuted += instructionsExecuted;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[28] = vf28;
        vu.VF[29] = vf29;
        vu.VF[30] = vf30;
        vu.VI[1] = vi01;
        vu.VI[2] = vi02;
        vu.VI[4] = vi04;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[15] = vi15;
    }
}
