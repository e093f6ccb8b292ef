/*
 * Computes one float from the record addressed by register 4 and leaves it in FPU register 0;
 * register 5 chooses which value to compute. A selector of 12 or more gives -1.0. A smaller
 * selector indexes a 12-entry table of 32-bit code addresses in emulated RAM, and the switch maps
 * each entry to a local case. The cases read record fields at fixed offsets, scale some of them by
 * 100 or 255, and derive others through sub_0038B190, sub_0038D3D8 and sub_0035D8E0. A 64-byte
 * frame on the emulated stack holds registers 16, 17 and 31, and they are restored before the
 * dispatcher's return.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the record base from r4 and the selector from r5, and leaves the result in
    /// ctx-&gt;F[0]; every memory helper indexes ram with a 32-bit guest address.
    /// </summary>
    public static unsafe void sub_0038B260(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the method returns
        // before it touches the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0038B260u, ctx, ram))
            return;

        // Reserves 64 bytes: offsets 0–15 are scratch space that sub_0038B190 fills, 16 holds r31,
        // 32 holds r17 and 48 holds r16.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // The compare is unsigned, so a selector of -1 (all bits set) is also out of range; r2
        // becomes 1 only for selectors 0 through 11.
        ctx->SetU64(2, ctx->GetU64(5) < 12UL ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r16 keeps the record pointer across the calls below, because r4 is reused as the
        // argument register.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The test is evaluated before r31 is stored, but the branch runs after the store; true
        // means the selector is out of range, which leads to the -1.0 result after the block.
        bool cond_75 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!cond_75)
        {
            // Builds the table address in two steps, upper half then low offset, and adds
            // selector*4; for example, selector 3 reads the word 12 bytes past the table start.
            ctx->SetS32(2, 5111808);
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 13184);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(3)));
            // Each known entry jumps to its local label; an entry that matches none hands control
            // to RuntimeDispatcher.JumpIndirect, and the method returns at once without the frame
            // restore below.
            switch (ctx->GetU32(4))
            {
                case 0x0038B298u: goto l_0038b298;
                case 0x0038B2B0u: goto l_0038b2b0;
                case 0x0038B2D4u: goto l_0038b2d4;
                case 0x0038B384u: goto l_0038b384;
                case 0x0038B460u: goto l_0038b460;
                case 0x0038B55Cu: goto l_0038b55c;
                case 0x0038B564u: goto l_0038b564;
                case 0x0038B56Cu: goto l_0038b56c;
                case 0x0038B580u: goto l_0038b580;
                case 0x0038B588u: goto l_0038b588;
                case 0x0038B590u: goto l_0038b590;
                case 0x0038B5A4u: goto l_0038b5a4;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            // Selectors 0 and 1 share a path: sub_0038B190 gets the record in r4 and the scratch
            // area at sp in r5, and then two of the floats it leaves there are subtracted.
            l_0038b298: ;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // r31 is set to this call site's return address before the call.
            ctx->SetU64(31, 3715748);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0038B190(ctx, ram);
            // Selector 0 computes sp+8 minus sp+0; selector 1, in the next block, computes sp+12
            // minus sp+4.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(29) + 8u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u));
            goto l_0038b2c4;
            l_0038b2b0: ;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3715772);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0038B190(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(29) + 12u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(29) + 4u));
            l_0038b2c4: ;
            // f1 takes the bits of r0, which are 0.0, so the result is clamped to max(a - b, 0);
            // for example, a=3 and b=5 give 0 instead of -2.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[1]);
            goto l_restore;
            // Selector 2: if the pointer at record+96 is non-null, the float it points to is
            // returned and the rest is skipped.
            l_0038b2d4: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 96u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 20u));
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(2) + 0u));
                goto l_restore;
            }
            // f1 holds 0.0 for the equality tests that follow.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            bool cond_404 = ctx->Cop1Condition == false;
            ctx->SetS32(17, (int)(ctx->GetU32(16) + 16u));
            // record+24 is checked only when record+20 equals 0.0; if both are 0.0, the result is
            // 0.0, copied from f1 before the branch.
            if (!cond_404)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 24u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                bool cond_427 = ctx->Cop1Condition;
                ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                if (cond_427) goto l_restore;
            }
            // r17 points at record+16; if the floats 4 and 8 bytes past it are both 0.0, f12
            // becomes 1.0 (bit pattern 0x3F800000) and sub_0038D3D8 is skipped.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    goto l_3f0;
                }
            }
            // Otherwise r17 is passed to sub_0038D3D8, and the float at r17+0 is divided by the f0
            // it returns to form f12.
            ctx->SetU64(31, 3715912);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0038D3D8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 0u));
            ctx->F[12] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            // f12 goes into sub_0035D8E0; its f0 result is then multiplied by a constant that r1
            // assembles from an upper half and OR-ed low bits.
            l_3f0: ;
            ctx->SetU64(31, 3715928);
            sub_0035D8E0(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 20u));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->SetS32(1, 1113915392);
            ctx->SetU64(1, ctx->GetU64(1) | 12001UL);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // The sign of record+20 sets the sign of the result: the product is negated when that
            // field is below 0.0 and returned as is otherwise.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
            bool cond_487 = ctx->Cop1Condition == false;
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            if (cond_487) goto l_restore;
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
            goto l_restore;
            // Selector 3: if record+20 and record+24 are both 0.0, the result is just record+16 ×
            // 100.
            l_0038b384: ;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 20u));
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 96u));
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 24u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 96u));
                else
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 16u));
                    goto l_mul_100;
                }
            }
            // Otherwise r2 holds the pointer from record+96, and it decides which of two ways the
            // divisor is derived.
            bool cond_644 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetU32(16) + 16u));
            // With a non-null pointer, f12 is computed as in selector 2 and passed to
            // sub_0035D8E0, and the result is record+16 divided by the returned f0, × 100.
            if (!cond_644)
            {
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 4u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 8u));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        goto l_668;
                    }
                }
                ctx->SetU64(31, 3716092);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0038D3D8(ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 0u));
                ctx->F[12] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                l_668: ;
                ctx->SetU64(31, 3716108);
                sub_0035D8E0(ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 16u));
                goto l_div_f0_mul_100;
            }
            // With a null pointer, the divisor is 1.0 or r17+0 divided by sub_0038D3D8's result,
            // and sub_0035D8E0 is not called; for example, r17+0 = 6 and a call result of 3 give a
            // divisor of 2, so record+16 = 50 yields 2500.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 16u));
                    goto l_div_f2_mul_100;
                }
            }
            ctx->SetU64(31, 3716176);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0038D3D8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 0u));
            ctx->F[2] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 16u));
            goto l_div_f2_mul_100;
            // Selector 4 follows selector 3 step for step, but uses record+28 as the numerator
            // instead of record+16.
            l_0038b460: ;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 20u));
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 96u));
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 24u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 96u));
                else
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 28u));
                    goto l_mul_100;
                }
            }
            bool cond_893 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetU32(16) + 16u));
            if (cond_893) goto l_no_table;
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    goto l_8f0;
                }
            }
            ctx->SetU64(31, 3716312);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0038D3D8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 0u));
            ctx->F[12] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            l_8f0: ;
            ctx->SetU64(31, 3716328);
            sub_0035D8E0(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 28u));
            // Shared tail: f0 holds the divisor and f1 the numerator; 1120403456 is the bit
            // pattern of 100.0, so the result is f1 / f0 × 100.
            l_div_f0_mul_100: ;
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            goto l_restore;
            l_no_table: ;
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 28u));
                    goto l_div_f2_mul_100;
                }
            }
            ctx->SetU64(31, 3716412);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0038D3D8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(17) + 0u));
            ctx->F[2] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 28u));
            // Same scaling with the roles swapped: f0 is the numerator, f2 the divisor, and f1 is
            // overwritten with 100.0.
            l_div_f2_mul_100: ;
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            goto l_restore;
            // Selectors 5 and 6 return the floats at record+32 and record+36 unchanged.
            l_0038b55c: ;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 32u));
            goto l_restore;
            l_0038b564: ;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 36u));
            goto l_restore;
            // Selector 7 scales record+40 by 100; the zero-field cases of selectors 3 and 4 also
            // enter l_mul_100, with their numerator already in f1.
            l_0038b56c: ;
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 40u));
            l_mul_100: ;
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            goto l_restore;
            // Selectors 8, 9 and 10 take record+60, +64 or +68 and multiply it by 255.0 (bit
            // pattern 1132396544).
            l_0038b580: ;
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 60u));
            goto l_mul_255;
            l_0038b588: ;
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 64u));
            goto l_mul_255;
            l_0038b590: ;
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 68u));
            l_mul_255: ;
            ctx->SetS32(1, 1132396544);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            goto l_restore;
            // Selector 11 takes bit 20 of the word at record+92 and returns it as a float, 0.0 or
            // 1.0; for example, the word 0x00100000 gives 1.0.
            l_0038b5a4: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 92u));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 20));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool cond_negative = ctx->GetS64(2) < 0L;
            // This path restores r16 and r17 itself and then jumps past l_restore straight to
            // l_epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u));
            if (!cond_negative)
            {
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u));
                goto l_epilogue;
            }
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            goto l_restore;
        }
        // Out-of-range selectors arrive here and return -1.0 (bit pattern 0xBF800000).
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Restores r16 and r17 from the frame; all paths come through here except the
        // unmatched-entry return and the bit-20 path that jumps directly to l_epilogue.
        l_restore: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u));
        l_epilogue: ;
        // Reloads r31, releases the 64 bytes, and then hands the return address to
        // RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
