/*
 * Updates one object, whose address arrives in register 4 and stays in register 19, using an
 * emulated register file (`ctx`) and guest memory (`ram`). It first updates a flag byte at
 * object+396 along one of two paths, chosen by a global word at 0x490000+8332, and calls one of
 * two helpers when that word differs from its copy at +8336. When sub_00176A88 returns nonzero, it
 * counts hits per index into a word table kept in stack slots sp+0 and sp+4, then appends each
 * nonzero count, with its index, to a list at object+468. Otherwise it sets or clears flag bit 5
 * from the result of sub_0014EC50. Callee-saved registers are spilled to a 272-byte frame and
 * reloaded before OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using static Castaway.Core.CpuContext;
using Castaway.Core;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs come through `ctx` registers, with register 4 holding the object address, and all
    /// effects land in `ram` or `ctx`; the C# parameters carry no other values.
    /// </summary>
    public static unsafe void sub_0014CBD0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped before the frame is built, so
        // neither the registers nor the stack are touched on that path.
        if (RuntimeDispatcher.CheckEntry(0x14CBD0, ctx, ram))
        {
            return;
        }
        // Opens a 272-byte (0x110) frame; the epilogue adds the same 272 back, so the two amounts
        // must change together. Slots sp+0..sp+88 are scratch, sp+96 holds register 31,
        // sp+112..sp+240 hold 128-bit saves and sp+256 holds FPU register 20.
        ctx->SetS32(29, ctx->GetS32(29) + -0x110);
        // Register 2 = 0x490000 is the base of the global pair at +8332/+8336; register 20 keeps a
        // copy because register 2 is reused many times before label_3 reads that pair again.
        ctx->SetS32(2, 0x490000);
        // Registers 19 and 20 are spilled before the next lines overwrite them; the epilogue
        // reloads every slot written here from the same offset.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        // Register 0 serves as zero throughout, so adding it is a plain copy; from here on every
        // +52, +56, +396 or +468 access is relative to register 19.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // A nonzero word here selects the long path; zero falls to the shorter path that clears
        // flag bits 6 and 7 and stores a comparison result at +488.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        // Register 31 is saved because every call below overwrites it, and reloading it at the end
        // gives OnReturn this routine's own return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        bool bcond_1 = ctx->GetU64(3) == ctx->GetU64(0);
        // FPU register 20 is preserved as well, because the long path loads a constant into it and
        // compares against it after two calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(20));
        if (!bcond_1) // bnel
        {
            ctx->SetU64(31, 0x14CC1Cul);
            sub_00177340(ctx, ram);
            // F1 takes register 0's bits, so the comparisons below test the floats at +52 and +56
            // against 0.0; sub_00177340 has already run at this point.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0], ref ctx->F[1]);
            if (!ctx->Cop1Condition) // bc1f
            {
                // Only when both floats equal zero does control reach label_0, which masks the
                // flag with 0x3F, clearing bits 6 and 7 (0xC5 becomes 0x05); every other case
                // continues to the bit-6 test below.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0], ref ctx->F[1]);
                if (ctx->Cop1Condition) // bc1t
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
                    goto label_0;
                }
                else
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
                }
            }
            // When bit 6 is set, the byte is masked with 0x7F, clearing only bit 7 (0xC5 becomes
            // 0x45). When bit 6 is clear, 0xC0 sets both bits 6 and 7 (0x05 becomes 0xC5). Both
            // results come from register 3, the unmodified byte, because register 2 is overwritten
            // before the branch.
            ctx->SetU64(2, ctx->GetU64(3) & 0x40ul);
            bool bcond_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) & 0x7Ful);
            if (bcond_0)
            {
                goto label_1; // bne
            }
            // bcond_2 is always true, so this path always jumps to label_1 and never reaches the
            // 0x3F mask at label_0.
            bool bcond_2 = true; // addiu
            ctx->SetU64(2, ctx->GetU64(3) | 0xC0ul);
            if (bcond_2)
            {
                goto label_1; // beq
            }
            label_0:
            ctx->SetU64(2, ctx->GetU64(2) & 0x3Ful);
            // All three outcomes converge here and store register 2's low byte back to +396.
            label_1:
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 396u, (byte)ctx->GetU32(2));
            // A zero word at +4 ends the long path at label_3, skipping the float scaling and
            // every helper call. Register 3 is set to 0x490000 first because label_3 copies it
            // into register 16 as a base.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            bool bcond_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 0x490000);
            if (bcond_3) // beq
            {
                goto label_3;
            }
            // The constant built in register 1 is loaded once into F20 and compared against the F0
            // result of both sub_0035D6E8 calls below without being reloaded.
            ctx->SetS32(1, 0x41A00000);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetU64(31, 0x14CC84ul);
            // sub_0035D6E8 gets the float at +52 in F12; when its F0 result equals F20, +52 is
            // multiplied in place by the constant built from the halves 0x3D4C and 0xCCCD.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52u));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0], ref ctx->F[20]);
            if (ctx->Cop1Condition) // bc1t
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52u));
                ctx->SetS32(1, 0x3D4C0000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDul);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 52u, ctx->GetFpuBits(0));
            }
            // The same test and scaling is applied to the float at +56; both branches then reload
            // the flag byte so that bit 7 can choose the next helper.
            ctx->SetU64(31, 0x14CCB8ul);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0], ref ctx->F[20]);
            if (!ctx->Cop1Condition) // bc1f
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                ctx->SetS32(1, 0x3D4C0000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDul);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56u, ctx->GetFpuBits(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
            }
            // Bit 7, just set or cleared by the toggle above, selects the helper. When set,
            // sub_00152A80(object+8, object+52, word at +4, 1) is called; when clear, control goes
            // through sub_0030DE78 and sub_00152700. Register 2 is overwritten with object+8 only
            // after the test value has been taken.
            ctx->SetU64(2, ctx->GetU64(2) & 0x80ul);
            bool bcond_4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + 8);
            if (!bcond_4) // bnel
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(19) + 52);
                ctx->SetS32(7, 0x1);
                ctx->SetU64(31, 0x14CD0Cul);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00152A80(ctx, ram);
                // This jump is unconditional; registers 5 and 18 both carry object+8 into label_2.
                bool bcond_5 = true; // addiu
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (bcond_5) // beq
                {
                    goto label_2;
                }
            }
            // Bit 7 clear: sub_0030DE78 gets the word at +4, and its F0 result is passed in F12 to
            // sub_00152700 along with object+8, object+52 and the +4 word read again. Registers 16
            // and 17 hold the two addresses across the first call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(17, ctx->GetS32(19) + 8);
            ctx->SetU64(31, 0x14CD24ul);
            ctx->SetS32(16, ctx->GetS32(19) + 52);
            sub_0030DE78(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x14CD3Cul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00152700(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Both bit-7 branches join here with register 18 = object+8. sub_0017BA38(object,
            // object+8) runs, then sub_00152EA8 and sub_00152390(object+8, object+32, 1), the same
            // final pair the short path uses.
            label_2:
            ctx->SetU64(31, 0x14CD48ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0017BA38(ctx, ram);
            ctx->SetU64(31, 0x14CD50ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00152EA8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(19) + 32);
            ctx->SetU64(31, 0x14CD60ul);
            ctx->SetS32(6, 0x1);
            sub_00152390(ctx, ram);
            // Always jumps past the short path to label_3, with register 3 already holding the
            // base that label_3 needs.
            bool bcond_6 = true; // addiu
            ctx->SetS32(3, 0x490000);
            if (bcond_6) // beq
            {
                goto label_3;
            }
        }
        // Short path (global word zero): flag bits 6 and 7 are cleared with 0x3F before
        // sub_0016E760 runs, e.g. 0xC5 becomes 0x05.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 0x3Ful);
        ctx->SetU64(31, 0x14CD7Cul);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 396u, (byte)ctx->GetU32(2));
        sub_0016E760(ctx, ram);
        // The word at +488 becomes 1 when 0.0 <= the float at +120 and 0 otherwise. Register 2 is
        // preset to 1 and zeroed only when the comparison fails.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 120u));
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], ref ctx->F[1]);
        bool bcond_7 = ctx->Cop1Condition;
        ctx->SetS32(2, 0x1);
        if (!bcond_7) // bc1tl
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(16, ctx->GetS32(19) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 488u, ctx->GetU32(2));
        ctx->SetU64(31, 0x14CDACul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00152EA8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(19) + 32);
        ctx->SetU64(31, 0x14CDBCul);
        ctx->SetS32(6, 0x1);
        sub_00152390(ctx, ram);
        ctx->SetS32(3, 0x490000);
        // Compares the global at 0x49208C (0x490000+8332) with the copy at 0x492090. When they
        // differ, a nonzero new value calls sub_0016D560(object, 0) and a zero value calls
        // sub_0016D6F8(object), and then the copy is refreshed from a fresh read of 8332. Equal
        // values skip both calls.
        label_3:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8332));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8336));
        bool bcond_8 = ctx->GetU64(4) == ctx->GetU64(2);
        // Register 16 keeps the base 0x490000 for the refresh store, because registers 2, 3 and 4
        // are reused for the calls.
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        if (!bcond_8) // beql
        {
            bool bcond_9 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bcond_9) // bnel
            {
                ctx->SetU64(31, 0x14CDE0ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0016D560(ctx, ram);
                bool bcond_10 = true; // addiu
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8332));
                if (bcond_10) // beq
                {
                    goto label_4;
                }
            }
            ctx->SetU64(31, 0x14CDF0ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0016D6F8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8332));
            label_4:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8336u, ctx->GetU32(2));
        }
        // When the word at +460 is a nonzero address, the second word of the two-word record there
        // is set equal to its first. With first 0x1000 and second 0x1040, register 7 = 0x40 and
        // the stored value is 0x1040 - 0x40 = 0x1000.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 460u));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u); // sltu
            bool bcond_11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
            if (!bcond_11) // bnel
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                bool bcond_12;
                do
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u); // sltu
                    bcond_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (bcond_12); // bne
            }
            ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x14CE48ul);
        // The result of sub_002800F0 becomes the first argument of sub_00280538. The second
        // argument is 1 when flag bit 5 is clear and 0 when it is set: 0x20 gives ((0x20 >> 5) &
        // 1) ^ 1 = 0.
        sub_002800F0(ctx, ram);
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 5));
        ctx->SetU64(5, ctx->GetU64(5) & 0x1ul);
        ctx->SetU64(31, 0x14CE60ul);
        ctx->SetU64(5, ctx->GetU64(5) ^ 0x1ul);
        sub_00280538(ctx, ram);
        ctx->SetU64(31, 0x14CE68ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // A nonzero result from sub_00176A88 selects the counting path; zero selects the
        // sub_0014EC50 path near the end, which sets or clears bit 5.
        sub_00176A88(ctx, ram);
        bool bcond_13 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x510000);
        if (!bcond_13) // bnel
        {
            ctx->SetS32(3, 0x510000);
            // Addresses wrap in 32 bits: 0x510000 + 20148 = 0x514EB4 and 0x510000 + 0xFFFFA6A0 =
            // 0x50A6A0. Register 22 is the word array read through the first address, register 30
            // is the word at the second, and register 23 is the count stored just before the array
            // (r22 - 4), or 0 when the array pointer is zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20148));
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA6A0));
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            bool bcond_14 = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bcond_14) // beql
            {
                ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFFFFC));
            }
            // The three words at sp+0, sp+4 and sp+8 start at zero. sp+0 and sp+4 then serve as
            // the first and one-past-last addresses of the count table, whose length is (sp+4 -
            // sp+0) >> 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            // The rectangle path runs only when register 30 is nonzero and flag bit 0 is set, and
            // it then skips the bit-1 path. Every other case goes to the bit-1 test at label_6.
            bool bcond_15 = ctx->GetU64(30) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            if (!bcond_15) // bnel
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
                ctx->SetU64(2, ctx->GetU64(2) & 0x1ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) // beql
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
                    goto label_6;
                }
                bool bcond_16 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bcond_16) // beql
                {
                    // Brings the table toward the count read at r22 - 4, compared unsigned against
                    // the current length (0 on entry, since both addresses start at zero). When it
                    // is shorter, sub_001702A8(sp, end, shortfall, sp+64) is called with the word
                    // at sp+64 set to 0; otherwise the end is pulled back to begin + count*4.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFFFFC));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(6)) ? 1u : 0u); // sltu
                bool bcond_17 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                if (!bcond_17) // bnel
                {
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(7, ctx->GetS32(29) + 64);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                    ctx->SetU64(31, 0x14CEECul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001702A8(ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(29) + 68);
                    ctx->SetS32(6, ctx->GetS32(29) + 72);
                    ctx->SetS32(7, ctx->GetS32(29) + 76);
                    ctx->SetS32(8, ctx->GetS32(29) + 80);
                    bool bcond_18 = true; // addiu
                    ctx->SetS32(21, ctx->GetS32(29) + 32);
                    if (bcond_18) // beq
                    {
                        goto label_5;
                    }
                }
                // Pull-back example: begin 0x100, end 0x110 (4 words) and count 2 give register 17
                // = 0x108. sub_00463750(0x108, 0x110, 0) runs, and then the word at sp+4 is
                // lowered by 0x110 - 0x108.
                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x14CF1Cul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 68);
                ctx->SetS32(6, ctx->GetS32(29) + 72);
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u); // sltu
                ctx->SetS32(7, ctx->GetS32(29) + 76);
                ctx->SetS32(8, ctx->GetS32(29) + 80);
                bool bcond_19 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(21, ctx->GetS32(29) + 32);
                if (!bcond_19) // bnel
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool bcond_20;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u); // sltu
                        bcond_20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (bcond_20); // bne
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(17));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                // The four words at sp+68..sp+80 are zeroed and their addresses passed with the
                // object to sub_00176CC8. Afterwards the loops treat sp+68..sp+76 as one inclusive
                // range and sp+72..sp+80 as the other.
                label_5:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(0));
                ctx->SetU64(31, 0x14CF88ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
                sub_00176CC8(ctx, ram);
                ctx->SetU64(31, 0x14CF90ul);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                // Register 21 = sp+32 is the work area passed to sub_00248AC0 here, to
                // sub_00248E18 and sub_001E4390 in the loop, and to sub_00248BE0 afterwards.
                sub_00248AC0(ctx, ram);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                // A signed test skips both loops when the value at sp+76 is below the one at
                // sp+68: bounds 5 and 3 skip, while 3 and 3 give a single outer pass.
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(18)) ? 1u : 0u); // slt
                bool bcond_21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                if (bcond_21)
                {
                    goto label_7; // bne
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                bool bcond_22;
                // The outer loop runs register 18 from sp+68 to sp+76 inclusive, with register 20
                // carrying the next value. The inner loop runs register 16 from sp+72 to sp+80
                // inclusive and is skipped for a pass when sp+80 is below sp+72. The bounds are
                // read from the stack again at each test.
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16)) ? 1u : 0u); // slt
                    bool bcond_23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(20, ctx->GetS32(18) + 1);
                    if (!bcond_23) // bne
                    {
                        ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        bool bcond_24;
                        do
                        {
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x14CFD0ul);
                            ctx->SetS32(7, 0x1);
                            // For each pair, sub_00248E18(sp+32, outer, inner, 1) runs, and then
                            // sub_001E4390(register 30, sp+32) returns an index in register 2.
                            sub_00248E18(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x14CFDCul);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001E4390(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            // The index counts only when it is below register 23 (signed compare),
                            // the array slot r22 + index*4 is nonzero, and the byte at +20 of the
                            // entry it points to is nonzero. The table word at begin + index*4 is
                            // then incremented; index 3 touches r22+12 and begin+12.
                            ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(23)) ? 1u : 0u); // slt
                            bool bcond_25 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                            if (!bcond_25) // bnel
                            {
                                ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                // A zero array slot jumps to label_8 with register 2 already
                                // reloaded from sp+80, which the loop test after label_8 needs.
                                if (ctx->GetU64(2) == ctx->GetU64(0)) // beql
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                    goto label_8;
                                }
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 20u));
                                bool bcond_26 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                if (!bcond_26) // bnel
                                {
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                }
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                            label_8:
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16)) ? 1u : 0u); // slt
                            bcond_24 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        } while (bcond_24);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                    ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(18)) ? 1u : 0u); // slt
                    bcond_22 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                } while (bcond_22);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                // Both outcomes of the bound test end here: sub_00248BE0(sp+32, 2) runs even when
                // no pair was visited, and register 2 is loaded with the table end for label_11.
                label_7:
                ctx->SetU64(31, 0x14D04Cul);
                ctx->SetS32(5, 0x2);
                sub_00248BE0(ctx, ram);
                bool bcond_27 = true; // addiu
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (bcond_27) // beq
                {
                    goto label_11;
                }
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
            // Flag bit 1 selects the list path: 0x06 >> 1 = 0x03, and & 1 = 1. Register 2 is
            // loaded with the table end so that a clear bit can go straight to label_11.
            label_6:
            ctx->SetS32(2, (int)ctx->GetU32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 0x1ul);
            bool bcond_28 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (!bcond_28) // bnel
            {
                // Sizes the table the same way as the rectangle path, with the fill word at sp+84
                // and register 20 now holding sp. Register 21 = 0x510000 is set on both branches
                // for the reads after label_9.
                bool bcond_29 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bcond_29) // beql
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFFFFC));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(6)) ? 1u : 0u); // sltu
                bool bcond_30 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                if (!bcond_30) // bnel
                {
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(7, ctx->GetS32(29) + 84);
                    ctx->SetU64(31, 0x14D0ACul);
                    ctx->SetS32(21, 0x510000);
                    sub_001702A8(ctx, ram);
                    bool bcond_31 = true; // addiu
                    ctx->SetS32(18, ctx->GetS32(29) + 16);
                    if (bcond_31) // beq
                    {
                        goto label_9;
                    }
                }
                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x14D0D0ul);
                ctx->SetS32(21, 0x510000);
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u); // sltu
                bool bcond_32 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(29) + 16);
                if (!bcond_32) // bnel
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool bcond_33;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u); // sltu
                        bcond_33 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (bcond_33); // bne
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(17));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(2));
                // The floats at +36 and +32 are converted to integers with CvtWS and passed, in
                // that order, as the second and third arguments of sub_00248B20(sp+16, ..., 1);
                // this path's work area is sp+16 (register 18).
                label_9:
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ref ctx->F[1]));
                ctx->SetS32(5, (int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
                ctx->SetS32(6, (int)ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x14D134ul);
                ctx->SetS32(7, 0x1);
                sub_00248B20(ctx, ram);
                // sub_001E4540 gets the word at 0x50A6A0, the address register 30 came from,
                // together with sp+16, and its result is kept in register 16. When the word at
                // 0x50A698 is zero, register 2 is forced to 0 and nothing is counted; otherwise
                // sub_001DFEA0 receives it and register 16.
                ctx->SetS32(2, 0x510000);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x14D144ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0));
                sub_001E4540(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFFA698));
                bool bcond_34 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (!bcond_34) // bnel
                {
                    ctx->SetU64(31, 0x14D158ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001DFEA0(ctx, ram);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                bool bcond_35 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bcond_35) // bnel
                {
                    // When both results are nonzero, register 17 = result + 12 and register 16
                    // walks from the word at result+12 toward the word at result+16 in steps of 3.
                    // The walk runs only while the two differ, so equal words give no pass.
                    bool bcond_36 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(17, ctx->GetS32(2) + 12);
                    if (!bcond_36) // beq
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        if (!(ctx->GetU64(16) == ctx->GetU64(2))) // beql
                        {
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            bool bcond_37;
                            do
                            {
                                ctx->SetU64(31, 0x14D190ul);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                // Each step applies the same index test and increment as the
                                // rectangle loop, with sub_001E4390 given register 30 and the
                                // current walk value.
                                sub_001E4390(ctx, ram);
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(23)) ? 1u : 0u); // slt
                                bool bcond_38 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                                if (!bcond_38) // bnel
                                {
                                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(4));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) // beql
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                        goto label_10;
                                    }
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 20u));
                                    bool bcond_39 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                    if (!bcond_39) // bnel
                                    {
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                    }
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                label_10:
                                ctx->SetS32(16, ctx->GetS32(16) + 3);
                                bcond_37 = !(ctx->GetU64(16) == ctx->GetU64(2));
                                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            } while (bcond_37);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        }
                    }
                }
                ctx->SetU64(31, 0x14D1E8ul);
                ctx->SetS32(5, 0x2);
                // Closes the sp+16 work area with 2, mirroring the sp+32 call on the rectangle
                // path, and reloads the table end for label_11.
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            }
            // Walks the table: register 18 = (end - begin) >> 2 entries, and register 17 sums
            // their values. Each nonzero entry appends the pair (index at sp+48, value at sp+52)
            // to the list at object+468, so entries [0, 2, 5] give pairs (1,2) and (2,5) and a sum
            // of 7. An empty table skips the loop.
            label_11:
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(18, ctx->GetS32(2) >> 2);
            bool bcond_40 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bcond_40) // bnel
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                bool bcond_41;
                do
                {
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool bcond_42 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                    if (!bcond_42) // bnel
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(16));
                        ctx->SetS32(4, ctx->GetS32(19) + 468);
                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1u : 0u); // sltu
                        // When the list end at +472 is below the limit at +476, register 4 carries
                        // the 8 bytes from sp+48 through the unaligned double-word loads and
                        // stores, and +472 advances by 8. Otherwise sub_00170550(object+468, end,
                        // sp+48) performs the append.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) // beql
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 472u));
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 472u, ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                            bool bcond_43 = true; // addiu
                            // The index is advanced here because the jump lands past the shared
                            // increment at label_12, so each entry is stepped exactly once.
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            if (bcond_43) // beq
                            {
                                goto label_12;
                            }
                        }
                        ctx->SetU64(31, 0x14D26Cul);
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        sub_00170550(ctx, ram);
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    label_12:
                    ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(18)) ? 1u : 0u); // sltu
                    bcond_41 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                } while (bcond_41);
            }
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x14D288ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_001769F8 receives the object and the sum accumulated in register 17.
            sub_001769F8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u); // sltu
            bool bcond_44 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!bcond_44) // bnel
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u); // sltu
                    if (ctx->GetU64(2) == ctx->GetU64(0)) // beql
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            // A nonzero table begin address is passed to sub_003C0540, and a zero one skips the
            // call. Register 16 is reloaded before the jump because the restores at label_14 begin
            // with register 17.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool bcond_45 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            if (bcond_45) // beq
            {
                goto label_14;
            }
            ctx->SetU64(31, 0x14D2CCul);
            sub_003C0540(ctx, ram);
            bool bcond_46 = true; // addiu
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            if (bcond_46) // beq
            {
                goto label_14;
            }
        }
        // sub_0014EC50 fills the word at sp+88, which is then passed to sub_001769F8. A nonzero
        // return clears flag bit 5 (& 0xDF, so 0x25 becomes 0x05), and zero sets it (| 0x20); this
        // is the bit read earlier for sub_00280538's second argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x14D2E4ul);
        ctx->SetS32(5, ctx->GetS32(29) + 88);
        sub_0014EC50(ctx, ram);
        bool bcond_47 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 396u));
        if (!bcond_47) // bnel
        {
            bool bcond_48 = true; // addiu
            ctx->SetU64(2, ctx->GetU64(2) & 0xDFul);
            if (bcond_48) // beq
            {
                goto label_13;
            }
        }
        ctx->SetU64(2, ctx->GetU64(2) | 0x20ul);
        label_13:
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 396u, (byte)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->SetU64(31, 0x14D308ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001769F8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        // Every path ends here. The reloads mirror the prologue's offsets exactly, and the stack
        // pointer is raised last because all of these loads are relative to it.
        label_14:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        // OnReturn receives the reloaded register 31, which is the value the routine was entered
        // with, not any call-site address set in the body.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
