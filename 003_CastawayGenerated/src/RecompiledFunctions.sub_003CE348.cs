/*
 * Computes a four-float vector for the entry at index a2 of the structure in a0 and writes it to
 * the address in a3. It works on records that sub_003CD698 places in stack buffers. At index 0 and
 * at the last index, found from the count at offset 88, it scales the difference to the single
 * neighbour through sub_003DB130, adds that to the current record and normalizes; a zero length
 * goes to sub_003DB108 instead. Other indices blend the previous, current and next records with
 * chained VU0 interpolations, weighted by each record's integer at offset 16 and the current
 * record's float at offset 20, then normalize.
 */
namespace Castaway.Generated;

using global::System;
using global::System.Buffers.Binary;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Drawing;
using global::System.Numerics;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Runtime.Intrinsics;
using global::System.Runtime.Intrinsics.X86;
using global::Castaway.Core;

/// <summary>Recompiled PS2 functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in MIPS registers 4 to 7. a0 is passed on to sub_003CD698 and read
    /// for the count at offset 88. a1 only picks the sign and ratio in the middle-index blend. a2
    /// is the entry index, and a3 is where the result goes. They are moved into callee-saved
    /// registers 17, 21, 18 and 19 so they survive the nested calls.
    /// </summary>
    public static void sub_003CE348(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the function returns before touching the
        // stack or any register, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x003CE348u, ctx, ram)) return;
        // Reserves a 272-byte frame on the guest stack (register 29). Register 31 is saved at 144
        // as 8 bytes. Registers 21, 20, 19, 18, 17 and 16 take the 16-byte slots from 160 to 240,
        // and FPU 20 is saved at 256. Offsets 0 to 140 hold three 32-byte records and scratch
        // vectors.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -272));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(18));
        // Adding register 0, which MIPS fixes at zero, makes each of these a plain 64-bit register
        // copy; register 18 keeps the entry index for the branches below.
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(21));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(21, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // Register 20 ends up holding sp+32, the buffer for the current entry's record, so later
        // reads through register 20 at +4, +8 and +12 hit the same words as sp+36 to sp+44.
        ctx->SetS32(6, unchecked(ctx->GetS32(29) + 32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetU64(20, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        // First fetch: sub_003CD698 gets the structure in a0, the entry index in a1 and sp+32 in
        // a2, while register 7 still carries the caller's a3.
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetU64(31));
        // Register 31 is loaded with the guest return address before each call, as a MIPS jal
        // would, once the caller's value is safe at sp+144.
        ctx->SetU64(31, 0x003CE38Cul);
        // FPU 20 is callee-saved and is reused below as the constant 1.0, so its incoming value is
        // kept at sp+256 and restored at the end.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 256u), ctx->GetFpuBits(20));
        sub_003CD698(ctx, ram);

        // These flags let both endpoint paths share one tail: zeroLength hands the result to
        // sub_003DB108, and storeScaled writes the normalized components. The middle-index path
        // sets neither and stores its own result.
        bool zeroLength = false;
        bool storeScaled = false;

        // Index 0 has no previous entry, so the record at index 1 is fetched into sp+64 (held in
        // register 16) and used as the only neighbour.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetS32(16, unchecked(ctx->GetS32(29) + 64));
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x003CE3A8ul);
            ctx->SetS32(5, 1);
            sub_003CD698(ctx, ram);
            // 1065353216 is the IEEE-754 bit pattern of 1.0f. It goes through register 1 because
            // the FPU register is loaded from a general register here.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 112));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
            ctx->SetS32(5, unchecked(ctx->GetS32(29) + 128));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 12u)));
            // With t as the float at offset 20 of the current record (sp+52), this forms t + 1.
            // The multiply by 0.5 below halves it into FPU 12, so t = 0.2 gives a scalar of 0.6.
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[20]);
            // The four components of next minus current (offsets 0, 4, 8, 12) are formed out of
            // order but stored at sp+128 to sp+140 in component order.
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)));
            ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[5]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 8u)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[8]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 132u), ctx->GetFpuBits(2));
            ctx->F[12] = Ps2Float.Mul(ctx->F[6], ctx->F[12]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 136u), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 140u), ctx->GetFpuBits(7));
            ctx->SetU64(31, 0x003CE410ul);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetFpuBits(0));
            // sub_003DB130 is called with a0 = sp+112, a1 = sp+128 and the scalar in FPU 12, and
            // the four floats found at sp+112 afterwards are read back next.
            sub_003DB130(ctx, ram);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 12u)));
            // Each component of the current record is added to the matching float at sp+112, and
            // the sums go to sp+96 to sp+108.
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 8u)));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 116u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 120u)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 124u)));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetFpuBits(1));
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 104u), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 108u), ctx->GetFpuBits(5));
            // The left/right doubleword load and store pairs move the 16 bytes at sp+96 through
            // registers 2 and 3 to the a3 address without needing 8-byte alignment there. The
            // unnormalized vector is written first and normalized in place afterwards.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 103u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 96u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(29) + 111u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(29) + 104u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(19) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(19) + 15u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(19) + 8u));
            // Reads the vector back from the a3 address and sums the squares of all four
            // components, then takes the square root as its length. For example, (3, 0, 4, 0)
            // gives 25 and a length of 5.
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 8u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 12u)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // Moving register 0 into FPU 0 gives +0.0f, so the coprocessor condition flag is set
            // when the length equals zero, and that flag is left in the context.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                zeroLength = true;
            }
            else
            {
                // Dividing 1.0 by the length gives the scale, and each component is multiplied by
                // it, so (3, 0, 4, 0) becomes (0.6, 0, 0.8, 0). Results sit in FPU 2, 3, 0 and 1
                // for offsets 0, 4, 8 and 12.
                ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                storeScaled = true;
            }
        }
        else
        {
            // The 32-bit word at offset 88 of the structure is used as the entry count. When the
            // index equals count - 1, the entry is the last one and has no next neighbour; for
            // example, a count of 5 makes index 4 the last.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 88u))));
            ctx->SetS32(2, unchecked(ctx->GetS32(5) + -1));
            bool isLast = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            if (isLast)
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                // Since the index equals count - 1 here, count - 2 is the previous index, and that
                // record is fetched into the buffer at sp because a2 is register 29.
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -2));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetU64(31, 0x003CE504ul);
                ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_003CD698(ctx, ram);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 112));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                ctx->SetS32(5, unchecked(ctx->GetS32(29) + 128));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                // The difference is now previous minus current, stored at sp+128 to sp+140 in
                // component order. The scalar becomes (1 - t) * 0.5, so t = 0.2 gives 0.4.
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 8u)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 12u)));
                ctx->F[6] = Ps2Float.Sub(ctx->F[20], ctx->F[6]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 12u)));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetFpuBits(4));
                ctx->F[12] = Ps2Float.Mul(ctx->F[6], ctx->F[12]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 132u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 136u), ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x003CE564ul);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 140u), ctx->GetFpuBits(0));
                sub_003DB130(ctx, ram);
                // From here the steps repeat the index-0 tail: add the sp+112 result to the
                // current record, copy to the a3 address, then measure. Components land in FPU 5,
                // 7, 8 and 4 and the length in FPU 6, but the scaled results use FPU 2, 3, 0 and 1
                // again, so the shared store below fits both paths.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 12u)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 8u)));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 116u)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 120u)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 124u)));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetFpuBits(1));
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 104u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 108u), ctx->GetFpuBits(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 103u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 96u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(29) + 111u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(19) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(19) + 15u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(19) + 8u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 8u)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 12u)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[6] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[6] = Ps2Float.Sqrt(ctx->F[6]);
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[6], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    zeroLength = true;
                }
                else
                {
                    ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[6]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                    storeScaled = true;
                }
            }
            else
            {
                // Middle entry: the previous record (index - 1) is fetched into sp, then the next
                // record (index + 1) into sp+64. Register 6 still holds sp from the copy made
                // before the branch.
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x003CE660ul);
                ctx->SetS32(5, unchecked(ctx->GetS32(18) + -1));
                sub_003CD698(ctx, ram);
                ctx->SetS32(16, unchecked(ctx->GetS32(29) + 64));
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(5, unchecked(ctx->GetS32(18) + 1));
                ctx->SetU64(31, 0x003CE674ul);
                ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003CD698(ctx, ram);
                // The 32-bit integers at offset 16 of the three records give two gaps: register 3
                // holds current minus previous, and register 2 holds next minus current.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u))));
                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 80u))));
                ctx->SetS32(3, unchecked(ctx->GetS32(4) - ctx->GetS32(3)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(4)));
                // a1 picks the ratio and sign. When a1 is zero, the ratio is (current - previous)
                // / (next - previous) with sign +1. Otherwise it is (next - current) / (next -
                // previous) with sign -1. Register 2 becomes next minus previous in both arms.
                if (ctx->GetU64(21) == ctx->GetU64(0))
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(7, ctx->GetU32(1));
                    ctx->SetFpuBits(6, ctx->GetU32(3));
                    ctx->F[6] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(6)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                }
                else
                {
                    ctx->SetFpuBits(6, ctx->GetU32(2));
                    ctx->F[6] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(6)));
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(7, ctx->GetU32(1));
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                }
                // With t again the float at sp+52, three weights are formed. a = -(t + 1) * 0.5
                // goes in FPU 1, b = (1 - t) * 0.5 in FPU 2, and c = sign * ratio * -2.0 in FPU 0.
                // For example, offset-16 values 0, 10 and 30 with a1 zero and t = 0 give a = -0.5,
                // b = 0.5 and c = -2/3.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                ctx->SetFpuBits(4, ctx->GetU32(2));
                ctx->F[4] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(4)));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->SetS32(1, -1073741824);
                ctx->SetFpuBits(5, ctx->GetU32(1));
                ctx->F[6] = Ps2Float.Div(ctx->F[6], ctx->F[4]);
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[6]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                // Each weight reaches VU0 by copying its FPU bits to register 8 and then loading
                // register 8's 128 bits into VF7. This puts the weight in lane 0, the lane that
                // the broadcasts below read.
                ctx->SetS32(8, unchecked((int)ctx->GetFpuBits(1)));
                // VF4 is the current record. VF5 is the previous record, read at sp through
                // register 5, and VF6 is the next record, read at sp+64 through register 16; each
                // is read as four floats.
                ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(20)));
                ctx->VF[7] = Vector128.AsSingle(ctx->GetVec(8));
                ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                // Lane 0 of VF8 gets lane 0 plus lane 3 of VF0, which is 1.0 given VU0's fixed VF0
                // of (0, 0, 0, 1). VF9 lane 0 then becomes 1 - w, so each ACC and VF pair after it
                // computes X * (1 - w) + Y * w.
                Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecAdd(ctx->ReadVf(0), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3u)), 8u);
                Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecSub(ctx->ReadVf(8), ctx->ReadVf(7)), 8u);
                ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(8, unchecked((int)ctx->GetFpuBits(2)));
                Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(9), 0u)), 15u);
                // VF10 = current * (1 - a) + previous * a, which in the example is 1.5 * current -
                // 0.5 * previous.
                Ps2Vu0.SetVf(ctx, 10, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(7), 0u))), 15u);
                ctx->VF[7] = Vector128.AsSingle(ctx->GetVec(8));
                Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecAdd(ctx->ReadVf(0), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3u)), 8u);
                Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecSub(ctx->ReadVf(8), ctx->ReadVf(7)), 8u);
                ctx->SetS32(8, unchecked((int)ctx->GetFpuBits(3)));
                Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(9), 0u)), 15u);
                // VF11 = current * (1 - b) + next * b, which is the midpoint of current and next
                // when b = 0.5.
                Ps2Vu0.SetVf(ctx, 11, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(7), 0u))), 15u);
                ctx->VF[7] = Vector128.AsSingle(ctx->GetVec(8));
                Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecAdd(ctx->ReadVf(0), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3u)), 8u);
                Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecSub(ctx->ReadVf(8), ctx->ReadVf(7)), 8u);
                // VF12 blends VF10 and VF11 with c. VF14 then blends the current record with VF12
                // by the same c, because register 8 still holds c. In the example both steps
                // weight by 5/3 and -2/3.
                ctx->SetS32(8, unchecked((int)ctx->GetFpuBits(0)));
                Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(10), Ps2Vu0.BroadcastBc(ctx->ReadVf(9), 0u)), 15u);
                Ps2Vu0.SetVf(ctx, 12, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(11), Ps2Vu0.BroadcastBc(ctx->ReadVf(7), 0u))), 15u);
                ctx->VF[7] = Vector128.AsSingle(ctx->GetVec(8));
                Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecAdd(ctx->ReadVf(0), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3u)), 8u);
                Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecSub(ctx->ReadVf(8), ctx->ReadVf(7)), 8u);
                Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(9), 0u)), 15u);
                Ps2Vu0.SetVf(ctx, 14, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(12), Ps2Vu0.BroadcastBc(ctx->ReadVf(7), 0u))), 15u);
                // Squares VF14 and adds lanes 1, 2 and 3 into lane 0, giving the squared length
                // over all four components.
                Ps2Vu0.SetVf(ctx, 15, Ps2Float.VecMul(ctx->ReadVf(14), ctx->ReadVf(14)), 15u);
                Ps2Vu0.SetVf(ctx, 15, Ps2Float.VecAdd(ctx->ReadVf(15), Ps2Vu0.BroadcastBc(ctx->ReadVf(15), 1u)), 8u);
                Ps2Vu0.SetVf(ctx, 15, Ps2Float.VecAdd(ctx->ReadVf(15), Ps2Vu0.BroadcastBc(ctx->ReadVf(15), 2u)), 8u);
                Ps2Vu0.SetVf(ctx, 15, Ps2Float.VecAdd(ctx->ReadVf(15), Ps2Vu0.BroadcastBc(ctx->ReadVf(15), 3u)), 8u);
                // Q becomes the square root of that sum, and VF15 lane 0 is set to Q because VF0
                // lane 0 is zero. Vdiv then divides VF0 lane 3 by it, giving 1 / length in Q. The
                // clear of VF16 is fully overwritten by VF14 * Q, the normalized vector.
                Ps2Vu0.Vsqrt(ctx, 15, 0u);
                Ps2Vu0.SetVf(ctx, 15, Ps2Float.VecAdd(ctx->ReadVf(0), Vector128.Create(ctx->Vu0Q)), 8u);
                Ps2Vu0.Vdiv(ctx, 0, 3u, 15, 0u);
                Ps2Vu0.SetVf(ctx, 16, Ps2Float.VecSub(ctx->ReadVf(0), ctx->ReadVf(0)), 15u);
                Ps2Vu0.SetVf(ctx, 16, Ps2Float.VecMul(ctx->ReadVf(14), Vector128.Create(ctx->Vu0Q)), 15u);
                // The whole 16-byte result is written to the a3 address in one store. Both flags
                // stay false on this path, so the tail below adds nothing here.
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(19), Vector128.AsUInt32(ctx->ReadVf(16)));
            }
        }

        // This is reached only when the vector's length compared equal to zero; the a3 address is
        // passed to sub_003DB108 in a0 instead of dividing by that length.
        if (zeroLength)
        {
            ctx->SetU64(31, 0x003CE61Cul);
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003DB108(ctx, ram);
        }
        else if (storeScaled)
        {
            // FPU 2, 3, 0 and 1 hold the scaled components for offsets 0, 4, 8 and 12, and they
            // overwrite the unnormalized copy written earlier.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 12u), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 4u), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 8u), ctx->GetFpuBits(0));
        }

        // Restores registers 16 to 21, the return address and FPU 20 from the prologue slots. This
        // must happen before the frame is released, since the slots are addressed from the stack
        // pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 256u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 272));
        // Hands the restored guest return address in register 31 to the dispatcher once the stack
        // pointer is back at its incoming value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
