/*
 * Four routines that run on a guest CPU context and guest RAM. Each builds a stack frame through
 * register 29, saves registers 16 to 18 and the return register 31 into it, restores them at the
 * end and hands the return address to RuntimeDispatcher.OnReturn. All four take an object in
 * register 4 and share state through its words at offsets 164, 172, 180, 184 and 188.
 * sub_002D1E00, sub_002D1F10 and sub_002D2120 also read a word at 4784128 + 10540, filling it the
 * first time it is zero, and pass it to sub_002737C8. sub_002D2120 sets up the block at object
 * offset 136 and sets 164 and 172 to 1. sub_002D1F10 tests 164 and dispatches on 188, and one of
 * its paths calls sub_002D2008, which calls sub_002D1E00 to recompute offset 184.
 */
#pragma warning disable CS0219

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Compares two call results and updates the object's word at offset 184 to match. If the
    /// second result is smaller, 184 gets a quotient; otherwise a negative 184 is cleared to zero.
    /// Every path ends by calling sub_002737C8 with one of two constants.
    /// </summary>
    public static void sub_002D1E00(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x002D1E00, ctx, ram)) return;
        // Opens a 64-byte frame: three 128-bit register saves at offsets 16, 32 and 48, and the
        // return address at offset 0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002D1E1Cu);
        // Register 17 keeps the object pointer for use after the calls, which take their arguments
        // in register 4.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_002E5ED0(ctx, ram);
        ctx->SetU64(31, 0x002D1E24u);
        // Register 16 holds the result of sub_002E5ED0 so it can be compared with the result of
        // sub_0034B3F8.
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034B3F8(ctx, ram);
        // Signed 64-bit compare: with sub_0034B3F8 returning 5 and register 16 holding 9, register
        // 2 becomes 1 and the else branch runs; a return of 9 or more takes this branch.
        ctx->SetU64(2, ((long)ctx->GetS64(2) < (long)ctx->GetS64(16)) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            // The sign of the word at offset 184 picks the path: a negative value is cleared, and
            // zero or positive is left alone.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            var temp_v1_m8 = (long)ctx->GetS64(2) >= 0L;
            ctx->SetS32(16, 4784128);
            if (!temp_v1_m8) {
                // If the shared word at 4784128 + 10540 is zero, it is filled by calling
                // sub_003C03B0 with 140, passing that result to sub_00273678 and storing what
                // sub_00273678 returns. The same pattern recurs below.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                var temp_v1_m5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is loaded before the test, so the non-zero path already has its
                // argument; the filling path reloads it after the store.
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                if (!temp_v1_m5) {
                    ctx->SetU64(31, 0x002D1EA4u);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x002D1EACu);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                // The 32-bit argument is built in two steps, an upper part set first and a lower
                // part OR'd in.
                ctx->SetS32(5, 939786240);
                ctx->SetU64(31, 0x002D1EC0u);
                ctx->SetU64(5, ctx->GetU64(5) | 8607);
                sub_002737C8(ctx, ram);
                // Writes register 0, which is always zero, so the negative value at 184 becomes 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(0));
            } else {
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    // Both arms set the same upper part, so the argument is the same whether or
                    // not the shared word had to be filled.
                    ctx->SetS32(5, 6553600);
                } else {
                    ctx->SetU64(31, 0x002D1EDCu);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x002D1EE4u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(5, 6553600);
                }
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                ctx->SetU64(31, 0x002D1EF8u);
                ctx->SetU64(5, ctx->GetU64(5) | 44053);
                sub_002737C8(ctx, ram);
            }
        } else {
            ctx->SetU64(31, 0x002D1E38u);
            // Register 18 holds the base of the shared word because registers 2 to 7 may be
            // overwritten by the calls in between.
            ctx->SetS32(18, 4784128);
            sub_0034B3F8(ctx, ram);
            ctx->SetU64(31, 0x002D1E40u);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_002E8C08(ctx, ram);
            // Signed 32-bit division with LO = quotient and HI = remainder, truncating toward
            // zero: 600 / 60 gives 10 rem 0, and -7 / 2 gives -3 rem -1. A zero divisor gives LO =
            // 1 or -1 by the dividend's sign and HI = dividend; int.MinValue / -1 gives LO =
            // int.MinValue, sign-extended, and HI = 0.
            int value20 = ctx->GetS32(16);
            int value21 = ctx->GetS32(2);
            if (value21 == 0) { ctx->LO = (ulong)(value20 < 0 ? 1L : -1L); ctx->HI = (ulong)(long)value20; }
            else if (value20 == int.MinValue && value21 == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; }
            else { ctx->LO = (ulong)(value20 / value21); ctx->HI = (ulong)(value20 % value21); }
            // A zero divisor raises break code 7, but only after LO and HI have been set, so
            // execution continues with those values unless the dispatcher stops it.
            if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10540u));
            ctx->SetU64(16, ctx->LO);
            var temp_v1_m = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The quotient becomes the new value at 184, and it is stored before the shared word
            // is checked.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(16));
            if (!temp_v1_m) {
                ctx->SetU64(31, 0x002D1E64u);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D1E6Cu);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 10540u, ctx->GetU32(2));
            }
            ctx->SetS32(5, 939786240);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10540u));
            ctx->SetU64(31, 0x002D1E80u);
            ctx->SetU64(5, ctx->GetU64(5) | 8607);
            sub_002737C8(ctx, ram);
        }
        // Restores registers in the same layout they were saved in, then pops the 64 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 in register 2 when the word at offset 164 is zero; otherwise it returns 1 whatever
    /// else happens. A nonzero 164 leads to a dispatch on the word at 188: 1 runs one sequence, 2
    /// runs another, and any other value does nothing.
    /// </summary>
    public static void sub_002D1F10(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002D1F10, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Offset 164 is the word that sub_002D2120 sets to 1.
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
            ctx->SetS32(2, 1);
            // The equality test with 1 and the signed test of 188 < 2 are both computed before
            // branching, because register 2 is reused for each.
            var temp_v1_m8 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ((long)ctx->GetS64(3) < 2L) ? 1u : 0u);
            // Code 1 calls sub_002737C8, then sub_002E5F10 and sub_002D2008 on the object, in that
            // order.
            if (temp_v1_m8) {
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                } else {
                    ctx->SetU64(31, 0x002D1F78u);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x002D1F80u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                ctx->SetS32(5, -812056576);
                ctx->SetU64(31, 0x002D1F94u);
                ctx->SetU64(5, ctx->GetU64(5) | 56094);
                sub_002737C8(ctx, ram);
                ctx->SetU64(31, 0x002D1F9Cu);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002E5F10(ctx, ram);
                ctx->SetU64(31, 0x002D1FA4u);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002D2008(ctx, ram);
                ctx->SetS32(2, 1);
            } else {
                // Values below 2, such as 0 or a negative number, end here with 1 returned; only 2
                // and above go on to the next test.
                var temp_v0_m6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!temp_v0_m6) {
                    // Register 2 briefly holds 2 for the equality test, then is reset to 1 so
                    // every exit of this branch returns 1.
                    ctx->SetS32(2, 2);
                    var temp_v1_m11 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 1);
                    if (temp_v1_m11) {
                        ctx->SetS32(16, 4784128);
                        // Code 2 clears offset 184 before calling sub_002737C8 and sub_002E5F10,
                        // and does not call sub_002D2008.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(0));
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                        } else {
                            ctx->SetU64(31, 0x002D1FC8u);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 0x002D1FD0u);
                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                        }
                        ctx->SetS32(5, 716111872);
                        ctx->SetU64(31, 0x002D1FE4u);
                        ctx->SetU64(5, ctx->GetU64(5) | 62296);
                        sub_002737C8(ctx, ram);
                        ctx->SetU64(31, 0x002D1FECu);
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_002E5F10(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                }
            }
        } else {
            // Zero plus zero sets the return value to 0.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Does nothing unless the word at offset 184 is positive. Otherwise it runs a fixed series of
    /// calls, including sub_002D1E00, which may rewrite 184, and then configures the block at
    /// object offset 136.
    /// </summary>
    public static void sub_002D2008(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002D2008, ctx, ram)) return;
        // The 592-byte frame saves registers at 528 to 591, leaving offsets 0 to 527 as a local
        // buffer whose address is passed to sub_002631B0, sub_0033EE38 and sub_00263310.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -592));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(16));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u));
        // Signed test of 184 <= 0; register 5 = 1 is set before the branch and serves as the
        // second argument to sub_0027BD98.
        var temp_v1_m = (long)ctx->GetS64(2) <= 0L;
        ctx->SetS32(5, 1);
        if (!temp_v1_m) {
            ctx->SetS32(4, 5046272);
            ctx->SetS32(4, ctx->GetS32(4) + 5976);
            ctx->SetU64(31, 0x002D203Cu);
            // Register 17 points 136 bytes into the object; all later calls in this method operate
            // on that address.
            ctx->SetS32(17, unchecked(ctx->GetS32(18) + 136));
            sub_0027BD98(ctx, ram);
            ctx->SetU64(31, 0x002D2044u);
            sub_0034B3F8(ctx, ram);
            ctx->SetU64(31, 0x002D204Cu);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_002E8C08(ctx, ram);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u));
            // Only the low 32 bits of the product are kept in register 4, while LO and HI get the
            // sign-extended low and high halves.
            long temp_t0 = (long)ctx->GetS32(4) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(long)(int)temp_t0;
            ctx->HI = (ulong)(long)(int)(temp_t0 >> 32);
            ctx->SetS32(4, unchecked((int)temp_t0));
            ctx->SetU64(31, 0x002D205Cu);
            // Subtracts the product from the sub_0034B3F8 result kept in register 16. If 184 holds
            // the truncated quotient of those same two results, this gives the remainder: 1000 and
            // 300 with 184 = 3 give 100.
            ctx->SetS32(4, unchecked(ctx->GetS32(16) - ctx->GetS32(4)));
            sub_0034B430(ctx, ram);
            ctx->SetU64(31, 0x002D2064u);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            // Called after sub_0034B430, so 184 is recomputed from fresh results before the buffer
            // and block steps.
            sub_002D1E00(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked(ctx->GetS32(29) + 8));
            ctx->SetU64(31, 0x002D2074u);
            ctx->SetS32(6, 256);
            // Register 4 is the frame base and register 5 is 8 bytes into it, with 256 as the
            // third argument.
            sub_002631B0(ctx, ram);
            ctx->SetU64(31, 0x002D207Cu);
            ctx->SetS32(16, 5046272);
            sub_0034B3F8(ctx, ram);
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x002D208Cu);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            // Passes the sub_0034B3F8 result, the buffer address and 1.
            sub_0033EE38(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002D2098u);
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 5832));
            // The result of sub_00263310 becomes the second argument to sub_0027BDE0, and register
            // 16 is reset to 5046272 + 5832 as the first.
            sub_00263310(ctx, ram);
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002D20A4u);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027BDE0(ctx, ram);
            ctx->SetU64(31, 0x002D20ACu);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            // After sub_0027D850, three sub_0027DA00 calls with 5046272 plus 5736, 5936 and 5960
            // are each followed by sub_0027E458 with 12, and sub_0027D910 closes the sequence.
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002D20BCu);
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 5736));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, 12);
            ctx->SetU64(31, 0x002D20C8u);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027E458(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002D20D8u);
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 5936));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, 12);
            ctx->SetU64(31, 0x002D20E4u);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027E458(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002D20F4u);
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 5960));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002D2100u);
            ctx->SetS32(5, 12);
            sub_0027E458(ctx, ram);
            ctx->SetU64(31, 0x002D2108u);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027D910(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 592));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sets up the object and returns 1 in register 2. It calls sub_002737C8 with the shared word,
    /// stores the result of sub_00279B18 at offset 180, runs a series of calls on the block at
    /// offset 136, and finally writes 1 to offsets 164 and 172.
    /// </summary>
    public static void sub_002D2120(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002D2120, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // The shared word is read and tested while the remaining registers are still being saved;
        // the same fill-if-zero step as in sub_002D1E00 follows.
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        var temp_v1_m = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!temp_v1_m) {
            ctx->SetU64(31, 0x002D214Cu);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D2154u);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
        // Register 5 is built from two parts, as in the other calls to sub_002737C8.
        ctx->SetS32(5, -1367343104);
        ctx->SetU64(5, ctx->GetU64(5) | 63784);
        ctx->SetU64(31, 0x002D216Cu);
        // Register 16 is changed from the shared-word base to object + 136 only after the shared
        // word has been read, and it keeps that value for every later call.
        ctx->SetS32(16, unchecked(ctx->GetS32(18) + 136));
        sub_002737C8(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, 0x002D2178u);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 5424));
        sub_00279B18(ctx, ram);
        // Whatever sub_00279B18 returns for 5046272 + 5424 is kept at offset 180.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180u, ctx->GetU32(2));
        ctx->SetU64(31, 0x002D2184u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D850(ctx, ram);
        ctx->SetS32(17, 5046272);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // Register 17 keeps 5046272 + 5920 because it is passed both to sub_0027DA00 and later as
        // the second argument of sub_00275C98.
        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 5920));
        ctx->SetU64(31, 0x002D2198u);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002D21A4u);
        ctx->SetS32(5, 1);
        sub_00276758(ctx, ram);
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002D21B0u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027E2A0(ctx, ram);
        ctx->SetU64(31, 0x002D21B8u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D910(ctx, ram);
        // sub_00275C98 receives five arguments: the block, 5046272 + 5920, 250, 0 and, in register
        // 8, 5046272 + 5600.
        ctx->SetS32(8, 5046272);
        ctx->SetS32(6, 250);
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(8, unchecked(ctx->GetS32(8) + 5600));
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002D21D4u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00275C98(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002D21E0u);
        ctx->SetS32(5, 255);
        sub_00276218(ctx, ram);
        ctx->SetU64(31, 0x002D21E8u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D190(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // Register 2 = 1 serves both as the value stored at 164 and 172 and as the return value;
        // 164 is the word sub_002D1F10 tests before doing anything.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 164u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
