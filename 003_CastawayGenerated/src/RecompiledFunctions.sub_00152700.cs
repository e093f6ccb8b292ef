/*
 * Adds an offset vector to the three floats at the address in r4 and then calls sub_0030D118. The
 * work runs only when r6 is nonzero; registers follow the MIPS convention (r0 reads as zero, r29
 * is the stack pointer, r31 the return address, r4–r6 the arguments, r16/r17 saved across calls).
 * Two floats read through r5 are squared with their signs kept, scaled by the incoming f12 and a
 * clamped limit, and multiplied by a per-axis factor when their size passes a threshold. Unless
 * both scaled values are zero, they are run through a four-row matrix taken from a stack buffer
 * that is passed to sub_003DB990. The result is then added into the vector at r4. The stack frame
 * is the only state shared between these steps.
 */
#pragma warning disable CS0675
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00152700(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the method returns before the stack
            // pointer moves, so no register is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x152700u, ctx, ram)) return;
            // Reserves 192 bytes, which the epilogue gives back exactly. The layout is: sp+0..8
            // working vector, sp+16..72 matrix buffer, sp+80..136 scratch, sp+144 return address,
            // sp+160/176 saved r17/r16.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -192)));
            // Keeps the incoming f12 in f3, because f12 is reused below to hold the clamped limit.
            ctx->SetFpuBits(3, ctx->GetFpuBits(12));
            // r16 and r17 are saved as full 128-bit values so the caller gets every bit back.
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(17));
            // Adding r0 (zero) makes this a copy of r6 into r16, which survives the calls below;
            // the next copy moves r4 into r17 the same way.
            ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetU64(31));
            // When r6 is zero, everything up to the epilogue is skipped and no call is made.
            var temp_s0_13 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            if (!temp_s0_13)
            {
                // Reads the word at r6+1780. XOR with 3 followed by "< 1" sets r3 to 1 only when
                // the word equals 3. For example, 3^3=0 gives 1, while 2^3=1 gives 0. r3 is tested
                // again later to choose the matrix source.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1780u))));
                ctx->SetU64(2, ctx->GetU64(2) ^ 0x3UL);
                ctx->SetU64(3, unchecked(ctx->GetU64(2) < 0x1UL ? 1u : 0u));
                var temp_s1 = !(ctx->GetU64(3) == ctx->GetU64(0));
                // r2 holds a constant base for the limit load below. The branch overwrites r2 and
                // sets the same value again before it ends.
                ctx->SetS32(2, 4849664);
                if (!temp_s1)
                {
                    // Runs only when the word is not 3. The float at r5 is replaced by x*|x|: a
                    // negative x is multiplied by -x, so the sign survives. For example, -0.5
                    // gives -0.25 and 0.5 gives 0.25. f0 holds r0's bits, so the comparison is
                    // against 0.0.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    // (f1 < f0)
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    }
                    else
                    {
                        ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    }
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                    // r2 temporarily holds r5+4, the address used for the second component's
                    // store.
                    ctx->SetS32(2, unchecked((int)((int)ctx->GetU32(5) + 4)));
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    // (f1 < f0)
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    var temp_f1 = !(ctx->Cop1Condition);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(2));
                    if (!temp_f1)
                    {
                        ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    }
                    else
                    {
                        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    // Restores the base that the limit load below depends on.
                    ctx->SetS32(2, 4849664);
                }
                // Builds a float constant from an upper and a lower half. f12 becomes the smaller
                // of that constant and the float at r2-572, since adding 4294966724 wraps to a
                // subtraction of 572.
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294966724u)));
                // (f0 < f12)
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                }
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                // Computes sp+0 = x*f3*limit and sp+4 = y*f3*limit, and writes r0's zero into
                // sp+8. Example: x=0.25, f3=2 and limit 0.5 give 0.25.
                ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                // r2 becomes the first word at r16, used as a pointer. Offsets 128 and 124 from it
                // give a threshold and a factor.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 128u)));
                // The threshold t is squared. The pair of comparisons tests x>t or x<-t, so the
                // second comparison runs only when the first fails. Example: t=0.2 squares to
                // 0.04, and x=-0.25 is below -0.04, so sp+0 is multiplied by the factor.
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                // (f1 < f2)
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                if (!ctx->Cop1Condition)
                {
                    ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
                    // (f2 < f0)
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                }
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 124u)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                }
                // The same test is applied to the y component, reusing the squared threshold still
                // in f1.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                // (f1 < f2)
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                if (!ctx->Cop1Condition)
                {
                    ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
                    // (f2 < f0)
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                }
                if (ctx->Cop1Condition)
                {
                    // Takes the value from sp+4 rather than a register, because f0 no longer holds
                    // it.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 124u)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
                }
                // f9 becomes 0.0. temp_t1 ends up true only when both sp+0 and sp+4 equal zero. In
                // that case the matrix step and the addition are skipped, but r4 is still set to
                // r16 so the final call gets the same arguments. sp+8 is not tested.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(9, ctx->GetU32(0));
                // (f0 == f9)
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[9]);
                var temp_nl = !(ctx->Cop1Condition);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                var temp_t1 = false;
                if (!temp_nl)
                {
                    // (f0 == f9)
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[9]);
                    temp_t1 = (ctx->Cop1Condition);
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                }
                if (!temp_t1)
                {
                    // r3 still flags a word of 3 at r6+1780. r4 is set to sp+16, the buffer handed
                    // to sub_003DB990 on both branches.
                    var temp_t2 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 16)));
                    if (!temp_t2)
                    {
                        // When the word is 3, f12 = ([r6+1804] - c1) * c2, where c1 and c2 are two
                        // assembled constants, and it is passed with sp+16 to sub_003DB990.
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1804u)));
                        ctx->SetS32(1, 1119092736);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(1, 1015939072);
                        ctx->SetU64(1, ctx->GetU64(1) | 64054u);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
                        ctx->SetU64(31, 1386660u);
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
                        sub_003DB990(ctx, ram);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                    else
                    {
                        // Otherwise, the three floats at r6+1632 are subtracted from those at
                        // r6+1788. Both vectors are copied to sp+80 and sp+96, and the difference
                        // is stored at sp+128..136.
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) + 1632)));
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(16) + 1788)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1632u)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1788u)));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)));
                        ctx->F[8] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                        ctx->F[7] = Ps2Float.Sub(ctx->F[5], ctx->F[2]);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(2));
                        ctx->F[6] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(1));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetFpuBits(4));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetFpuBits(5));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 104u), ctx->GetFpuBits(3));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetFpuBits(8));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 132u), ctx->GetFpuBits(7));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 136u), ctx->GetFpuBits(6));
                        // Computes the length sqrt(dx²+dy²+dz²); for example, (3,0,4) gives 5. A
                        // zero length skips the division below and leaves the unscaled difference
                        // at sp+128.
                        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                        // (f1 == f9)
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[9]);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
                        if (!ctx->Cop1Condition)
                        {
                            // For a nonzero length, each component is multiplied by a constant
                            // divided by the length. The results overwrite sp+128..136, and f12 is
                            // reloaded with the new x.
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 136u), ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 132u), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
                        }
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(29) + 128)));
                        // Copies the vector to sp+112..120 and passes x, y and z in f12, f13 and
                        // f0 to sub_0035DAE0. The negated f0 after that call becomes the f12
                        // argument for sub_003DB990.
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetFpuBits(12));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 116u), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(13, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                        ctx->SetU64(31, 1386872u);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 120u), ctx->GetFpuBits(0));
                        sub_0035DAE0(ctx, ram);
                        ctx->F[12] = Ps2Float.Neg(ctx->F[0]);
                        ctx->SetU64(31, 1386884u);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 16)));
                        sub_003DB990(ctx, ram);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                    // This method never stores to sp+16..72; it reads them only after passing
                    // sp+16 to sub_003DB990. With s as the vector at sp+0..8, the output is out.x
                    // = s0*m[16] + s1*m[32] + s2*m[48] + m[64], and likewise for y (+4) and z
                    // (+8). The fourth row is added unscaled. Example: unit rows with a zero
                    // fourth row leave s unchanged.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 24u)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 40u)));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
                    ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)));
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                    ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                    ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 68u)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 72u)));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[11]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[10]);
                    // Stores x at sp+80, y at sp+84 and z at sp+88. They are written out of order,
                    // but the layout is unchanged.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(1));
                    // The left/right pairs copy the 8 bytes at sp+80..87 through r2 into sp+0..7,
                    // without depending on alignment. The word at sp+88 goes to sp+8, so the
                    // transformed vector replaces the working vector.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 87u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 80u));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(3));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)));
                    // Adds the transformed vector into the three floats at r17 (offsets 0, 4 and
                    // 8) that were loaded above.
                    ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetFpuBits(3));
                    // Sets r4 to r16 for the final call.
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                }
                // Both paths reach this point with r4 = r16. With r5 = r17, sub_0030D118 receives
                // the original r6 and r4 values.
                ctx->SetU64(31, 1387112u);
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0030D118(ctx, ram);
            }
            // Restores r16, r17 and the return address from the frame, pops the 192 bytes, and
            // hands the return address to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 192)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
