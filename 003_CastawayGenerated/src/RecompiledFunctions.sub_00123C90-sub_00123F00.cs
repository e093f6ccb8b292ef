/*
 * Five routines run on the emulated CPU state in ctx and the byte array ram, taking pointer
 * arguments in r4 and r5 and float arguments in F12 to F14 by MIPS register convention. Each
 * routine first passes its own address to RuntimeDispatcher.CheckEntry and returns at once when
 * that call answers true, and each ends by handing r31 to RuntimeDispatcher.OnReturn. Three
 * routines only update float fields of the structure at r4 in place: one rescales a vector built
 * from two input floats by a constant over its length, one adds a time-scaled step to two fields,
 * and one does the same with clamping. The other two write fields around a call to sub_0035E250,
 * or store a fixed value and conditionally call sub_003C0480. Routines that call out save r31, and
 * any callee-saved registers they use, in a stack frame taken from r29 and restore them before
 * returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Generated MIPS-to-C# functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {

        /// <summary>
        /// MIPS 0x00123c90
        /// </summary>
        public static unsafe void sub_00123C90(CpuContext* ctx, byte* ram)
        {
            // CheckEntry gets this routine's address, 1195152 (0x123C90); when it returns true the
            // whole body is skipped, including the final OnReturn.
            if (RuntimeDispatcher.CheckEntry((1195152u), ctx, ram))
            {
                return;
            }

            // Reserves 16 bytes: sp+0 and sp+4 become a scratch pair for two floats, and sp+8
            // holds a zero word written from r0.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            // r2 = r4 + 12 points at the output triple, so its +4 and +8 members are the fields at
            // r4+16 and r4+20.
            ctx->SetS32(2, ctx->GetS32(4) + 12);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            // Negating the second input before storing leaves the scratch pair as (-in[1], in[0])
            // at sp and sp+4, a swapped, sign-flipped copy of the two input floats.
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            // The left/right unaligned load pair reads the eight bytes at sp..sp+7 into r3 as one
            // 64-bit value, and the matching store pair writes them to r4+12..r4+19, so r4+12 =
            // -in[1] and r4+16 = in[0].
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 12u);
            // r5 got the zero word from sp+8, so the third component at r4+20 is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(5));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // Squares and sums the three components; for (3, 4, 0) the sum is 25 and the square
            // root is 5.
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // F0 is reloaded from the zero word at sp+8 to compare against; a zero-length vector
            // skips the division and is left as stored.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                // A constant is divided by the length, and each component at r4+12, +16 and +20 is
                // multiplied by that quotient, so the stored vector's length becomes the
                // constant's magnitude.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            }
            // Releases the frame; r31 was not saved because this routine calls nothing.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// MIPS 0x00123d40
        /// </summary>
        public static unsafe void sub_00123D40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((1195328u), ctx, ram))
            {
                return;
            }

            // 48-byte frame: r31 at sp+0, the full 128-bit s0 (r16) at sp+16 and F20 at sp+32, all
            // restored after the call because r31 is overwritten before it and s0 and F20 are
            // reused here.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // Each constant is built in two halves, an upper part in r1 and then an OR with a
            // 16-bit lower part, before being moved into an FPU register: F2 and F3 here, F1 after
            // the call.
            ctx->SetS32(1, 1050804224);
            ctx->SetU64(1, ctx->GetU64(1) | 63875UL);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // F13 becomes the product of the second and first float arguments; F12 itself is
            // stored unchanged at r4+64 below.
            ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[12]);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // s0 = r4 + r0, a copy of the structure pointer that stays valid across the call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
            ctx->SetS32(1, 1061748736);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // F14 is parked in F20 so it is still available after sub_0035E250 returns.
            ctx->SetFpuBits(20, ctx->GetFpuBits(14));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
            // F0 = (field60 * F2)^2 * F3, then F13 = F12 * F13 * F0 / field72^2. That value is
            // stored at +88 and divided again by field76 to form the call's argument in F12.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetFpuBits(12));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[0]);
            ctx->F[13] = Ps2Float.Div(ctx->F[13], ctx->F[1]);
            ctx->F[12] = Ps2Float.Div(ctx->F[13], ctx->F[2]);
            // r31 holds 1195444 during the call; the saved value is reloaded from sp afterwards.
            ctx->SetU64(31, 1195444UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetFpuBits(13));
            sub_0035E250(ctx, ram);
            ctx->SetS32(1, 1042415616);
            ctx->SetU64(1, ctx->GetU64(1) | 63875UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // After the call, F0 is read as its result: field68 = 2 * original F14 * F0 * the
            // constant in F1.
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetFpuBits(20));
            // Restores s0 and F20 from the frame before popping 48 bytes, so callers see them
            // unchanged.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// MIPS 0x00123de8
        /// </summary>
        public static unsafe void sub_00123DE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((1195496u), ctx, ram))
            {
                return;
            }

            // Leaf routine with no frame. With t in F12 and the constant c, it computes h = t * t
            // * c.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 112u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[12], ctx->F[4]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92u));
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96u));
            // Field96 gains t*field104 + h*field112, and field92 gains t*field100 + h*field108.
            // With t = 2, field104 = 3 and field112 = 1, field96 grows by 6 + 4c.
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[12]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92u, ctx->GetFpuBits(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// MIPS 0x00123e40
        /// </summary>
        public static unsafe void sub_00123E40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((1195584u), ctx, ram))
            {
                return;
            }

            // Field100 gains t*c*(F13 + field108) and field104 gains t*c*(F14 + field112), with t
            // in F12 and c in F2. For t = 2, F13 = 1 and field108 = 3 that is 8c. Each result is
            // then clamped to a range set by two constants.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 112u));
            ctx->F[13] = Ps2Float.Add(ctx->F[13], ctx->F[0]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[14] = Ps2Float.Add(ctx->F[14], ctx->F[1]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
            ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[2]);
            ctx->SetS32(1, -968622080);
            ctx->SetU64(1, ctx->GetU64(1) | 22908UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[14] = Ps2Float.Mul(ctx->F[14], ctx->F[2]);
            ctx->F[13] = Ps2Float.Mul(ctx->F[12], ctx->F[13]);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[14]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[13]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
            // The unclamped field100 is written first and then overwritten by the clamped value
            // below. The comparison is captured before the store so the branch can use it.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 100u, ctx->GetFpuBits(3));
            bool __r1 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104u, ctx->GetFpuBits(0));
            // When the lower bound is at most F3, Min limits F3 to the upper bound; otherwise the
            // lower bound replaces it. A value between the bounds passes through unchanged.
            if (!__r1)
            {
                ctx->SetS32(1, 1178861568);
                ctx->SetU64(1, ctx->GetU64(1) | 22908UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Min(ctx->F[3], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(1));
            }
            // Reads back field104, which was just written unclamped, and rebuilds the lower bound
            // in r1 because the branch above may have left the upper bound there.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
            ctx->SetS32(1, -968622080);
            ctx->SetU64(1, ctx->GetU64(1) | 22908UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            bool __r2 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 100u, ctx->GetFpuBits(3));
            // Same clamp for field104: if the lower bound exceeds the value, F0 already holds the
            // lower bound and is stored as is.
            if (!__r2)
            {
                ctx->SetS32(1, 1178861568);
                ctx->SetU64(1, ctx->GetU64(1) | 22908UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104u, ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// MIPS 0x00123f00
        /// </summary>
        public static unsafe void sub_00123F00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((1195776u), ctx, ram))
            {
                return;
            }

            // The 16-byte frame holds only r31, which the conditional call overwrites.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // r2 = 4849664 + 31296 = 4880960, a fixed value stored at r4+80 whatever r5 holds.
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + 31296);
            // Only bit 0 of r5 matters, and r5 keeps the masked 0 or 1 for the callee. With r5 = 3
            // the call is made with r5 = 1; with r5 = 2 it is skipped.
            ctx->SetU64(5, ctx->GetU64(5) & 1UL);
            bool __r1 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80u, ctx->GetU32(2));
            if (!__r1)
            {
                // r31 holds 1195812 during the call; the saved value is reloaded from sp
                // afterwards, so OnReturn gets the caller's return address.
                ctx->SetU64(31, 1195812UL);
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
