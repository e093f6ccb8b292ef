/*
 * Builds a 4×4 block of floats on the stack from fields of the object passed in register 4, and
 * may rebuild its last row by interpolating between two projected points. It then hands the block
 * and three derived vectors to sub_003C7E70 and sub_0030CD68, and calls sub_00310820 with a second
 * interpolated value. First it opens a 448-byte frame and saves registers 16–21, the return
 * address and F[20]–F[22]. It then makes an indirect call through a table reached from a fixed
 * global address, and turns the float that call returns into a factor F[22], which drives both
 * interpolations. If the object's word at +596 is zero, only the register restore runs and
 * register 2 returns 0. Otherwise register 2 returns 1 when either interpolation ran.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and returns its flag in register 2. All other state
    /// passes through ctx and the emulated ram, so callees see exactly the registers set here.
    /// </summary>
    public static unsafe void sub_00310308(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the routine returns before it changes
        // the stack pointer or any register.
        if (RuntimeDispatcher.CheckEntry(0x0031_0308, ctx, ram)) return;
        // Reserves 448 bytes. Offsets 0–299 are scratch vectors, 304 holds the return address,
        // 320–400 hold the six 128-bit saves and 416–432 hold the three FPU saves.
        ctx->SetS32(29, ctx->GetS32(29) + -448);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(18));
        // Register 5 holds 5767168 − 19736 = 5747432 when the indirect call below runs. Nothing
        // else in this routine reads it before the branch overwrites it.
        ctx->SetS32(5, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(19));
        // Register 18 keeps the incoming object pointer for the whole routine, because register 4
        // is reused as an argument.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 432, ctx->GetFpuBits(22));
        ctx->SetS32(5, ctx->GetS32(5) + -19736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400, ctx->GetVec(16));
        // Register 19 is the result flag. It starts at 0 and is set to 1 only on the two
        // interpolation paths.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 304, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 424, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 416, ctx->GetFpuBits(20));
        // Reads a pointer from the global at 4849664 + 1656. The first word at that pointer gives
        // a second address, whose +40 halfword and +44 word are used next.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The halfword is sign-extended, so the offset added to the pointer can be negative: a
        // value of −8 passes the pointer minus 8 in register 4.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        // The target is latched before register 4 changes, and the link register is set to an
        // address just past this routine's entry, so the dispatcher can resume here.
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 3212128ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // F[0] here is the float left by the indirect call. Subtracting the field at +636 and
        // dividing by the field at +640 gives F[22]. For example, a return of 3.0 with 1.0 and 4.0
        // gives 0.5.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 636));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 640));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 596));
        ctx->F[22] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
        // Register 2 holds the object's word at +596. Zero skips all work and returns 0. A nonzero
        // value is also passed later to sub_0030CD68.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Copies four 16-byte rows from object +128, +144, +160 and +176 into the frame at
            // sp+0..sp+63, one word at a time. Loads and stores are interleaved but each word
            // lands at the same relative offset.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 128));
            ctx->SetS32(6, ctx->GetS32(18) + 128);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
            ctx->SetS32(2, ctx->GetS32(18) + 144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->SetS32(8, ctx->GetS32(18) + 160);
            ctx->SetS32(7, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(29) + 32);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(9, ctx->GetS32(18) + 176);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetS32(5, ctx->GetS32(29) + 48);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            // Register 16 keeps sp+32 and register 21 keeps sp+48, the third and fourth copied
            // rows. Both are reread after the call below.
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 1065353216 is the IEEE single-precision bit pattern of 1.0. F[20] holds it across
            // sub_003C77C0 and serves as the default factor further on.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 176));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(4));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(1));
            ctx->SetU64(31, 3212348ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(2));
            // Called with register 4 pointing at the 64-byte copy at sp+0. Later steps read that
            // area back, so any change the call makes is carried forward.
            sub_003C77C0(ctx, ram);
            // Blending is tried only when F[22] is below 1.0. At 1.0 or above, or when the compare
            // fails on NaN, the plain copy path is taken.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[20]);
            bool blend = ctx->Cop1Condition;
            ctx->SetS32(17, ctx->GetS32(18) + 64);
            bool blended = false;
            if (blend)
            {
                // The blend also needs register 17, the address of object +64, to differ from the
                // stack pointer. If they are equal, blended stays false and the plain copy runs.
                bool e = ctx->GetU64(17) == ctx->GetU64(29);
                ctx->SetS32(2, ctx->GetS32(18) + 96);
                if (!e)
                {
                    // Builds two 3-float vectors from the object: sp+128..136 copies +112..+120,
                    // and sp+144..152 is the negation of +96..+104. Words at sp+160..172 also hold
                    // the negated +96..+108, and register 20 is pointed at sp+160 for the final
                    // calls.
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    ctx->SetS32(3, ctx->GetS32(18) + 112);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->F[5] = Ps2Float.Neg(ctx->F[5]);
                    ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 112));
                    ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    ctx->SetS32(2, ctx->GetS32(29) + 160);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(0));
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172, ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(4));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 3212484ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(1));
                    // Called with F[12] set to the negated z of the direction at sp+144. Its F[0]
                    // result is compared with a small constant built in two halves: the upper 16
                    // bits loaded first, the low 16 bits ORed in.
                    sub_0035D6E8(ctx, ram);
                    ctx->SetS32(1, 981663744);
                    ctx->SetU64(1, ctx->GetU64(1) | 4719ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool firstAbove = ctx->Cop1Condition;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
                    // When the result exceeds the threshold, the step is F[21] = (object +632 −
                    // point z) / direction z. For example, 10 minus 4 over 2 gives 3. Otherwise
                    // F[21] falls back to F[20], the 1.0 loaded earlier.
                    if (firstAbove)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 632));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        ctx->F[21] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(1, ctx->GetFpuBits(2));
                    }
                    else
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
                        ctx->SetFpuBits(21, ctx->GetFpuBits(20));
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                    // Forms the first point, point + F[21] × direction, from sp+128 and sp+144,
                    // and writes it to sp+160..168. With point (1,2,4), direction (0,0,2) and
                    // F[21] = 3, the result is (1,2,10).
                    ctx->F[7] = Ps2Float.Mul(ctx->F[21], ctx->F[1]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148));
                    ctx->SetS32(2, ctx->GetS32(29) + 208);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[21], ctx->F[1]);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->F[8] = Ps2Float.Neg(ctx->F[8]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
                    ctx->F[6] = Ps2Float.Neg(ctx->F[6]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                    ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180, ctx->GetFpuBits(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetFpuBits(9));
                    // Sets up the second case the same way from the frame rows. The point at
                    // sp+176..184 is the row at sp+48. The direction at sp+192..200 is the negated
                    // row at sp+32. That negated row is also written, with its fourth word, to
                    // sp+208..220.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220, ctx->GetFpuBits(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetFpuBits(6));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 3212708ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200, ctx->GetFpuBits(1));
                    // The threshold test is repeated for the second direction's z. This time the
                    // step goes into F[20], or F[20] is reset to 1.0 when the result is not above
                    // the threshold.
                    sub_0035D6E8(ctx, ram);
                    ctx->SetS32(1, 981663744);
                    ctx->SetU64(1, ctx->GetU64(1) | 4719ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool secondAbove = ctx->Cop1Condition;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));
                    if (secondAbove)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 632));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        ctx->F[20] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(1, ctx->GetFpuBits(2));
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));
                    }
                    // The second point, sp+176 + F[20] × sp+192, overwrites sp+208..216. The
                    // fourth word at sp+220 keeps the negated value stored before.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196));
                    ctx->SetS32(16, ctx->GetS32(29) + 64);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[6]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));
                    // The difference between the second and first points is stored at sp+256..264.
                    // Scaled by F[22] it goes to sp+240..248, and first point + scaled difference
                    // gives the interpolated point at sp+224..232. At F[22] = 0.5 this is the
                    // midpoint.
                    ctx->F[6] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetFpuBits(0));
                    ctx->F[7] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216, ctx->GetFpuBits(4));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[22]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256, ctx->GetFpuBits(6));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[22]);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264, ctx->GetFpuBits(0));
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(1));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244, ctx->GetFpuBits(4));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(5));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(2));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(3));
                    // Marks the result flag before sub_003C8320 runs. It is called with register 4
                    // = sp+64, register 5 = object +64, register 6 = sp and F[12] = F[22], and
                    // fills the 4×4 area at sp+64.
                    ctx->SetS32(19, 1);
                    ctx->SetU64(31, 3212944ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260, ctx->GetFpuBits(7));
                    sub_003C8320(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(29) + 96);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    // Interpolates the two step lengths by the same factor: t = F[21] + (F[20] −
                    // F[21]) × F[22]. With steps 3 and 5 at F[22] = 0.5, t is 4.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
                    ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
                    ctx->SetS32(2, ctx->GetS32(29) + 272);
                    ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276, ctx->GetFpuBits(3));
                    ctx->SetS32(3, ctx->GetS32(29) + 112);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280, ctx->GetFpuBits(4));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 284, ctx->GetFpuBits(2));
                    ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    // Subtracts t times the negated row at sp+96 from the interpolated point, so
                    // the result is point + t × row. x is written to sp+112 directly, and y and z
                    // pass through sp+272..280 on their way to sp+116 and sp+120. The fourth word
                    // at sp+124 is left as sub_003C8320 wrote it.
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244, ctx->GetFpuBits(2));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248, ctx->GetFpuBits(4));
                    ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 292, ctx->GetFpuBits(2));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(6));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
                    blended = true;
                }
            }
            // Without a blend, the four rows at sp+0..63 are copied whole to sp+64..127. Both
            // paths thus leave the block at sp+64 and set register 20 to sp+160 before the calls
            // below.
            if (!blended)
            {
                ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(20, ctx->GetS32(29) + 160);
                ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(6, ctx->GetS32(29) + 64);
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(5));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(4));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(2));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(3));
            }
            // Compares F[22] with 1.0 again, since F[20] was reused above. F[1] is loaded from
            // object +648 before the branch so both outcomes can use it.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
            bool k = ctx->Cop1Condition;
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 648));
            if (k)
            {
                // When the fields at +644 and +648 differ, F[20] = start + (end − start) × F[22]
                // and the flag is set. For example, 2 and 6 at 0.25 give 3. Equal fields, or F[22]
                // of at least 1.0, just take the +648 value.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 644));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[1]);
                bool equal = ctx->Cop1Condition;
                ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                if (!equal)
                {
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
                    ctx->SetS32(19, 1);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
                    ctx->F[20] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
                }
            }
            else
            {
                ctx->SetFpuBits(20, ctx->GetFpuBits(1));
            }
            // Register 16 and register 17 now point at sp+128 and sp+144. They are kept so the
            // same three vector pointers can be passed to both calls that follow.
            ctx->SetS32(16, ctx->GetS32(29) + 128);
            ctx->SetS32(17, ctx->GetS32(29) + 144);
            // sub_003C7E70 receives the block at sp+64, followed by sp+128, sp+144 and the vector
            // at sp+160.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3213260ul);
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003C7E70(ctx, ram);
            // sub_0030CD68 receives the object's +596 word, which was checked as nonzero, followed
            // by the same three frame vectors. Registers 16, 17 and 20 supply them because
            // argument registers are not kept across calls.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 596));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3213280ul);
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0030CD68(ctx, ram);
            // sub_00310820 receives the object and, in F[12], the value chosen from fields +644
            // and +648.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3213292ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00310820(ctx, ram);
            // Returns the flag from register 19: 1 if either interpolation ran, else 0.
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }
        else
        {
            // A zero +596 word skips every call after the indirect one, and the routine returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores the registers in the same frame slots used at entry. This must come before the
        // stack pointer is raised, or the slots would be read from the caller's frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 424));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 416));
        // Releases the 448-byte frame, then resumes through the dispatcher at the restored return
        // address.
        ctx->SetS32(29, ctx->GetS32(29) + 448);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
