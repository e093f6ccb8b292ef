/*
 * Two routines that run against the emulated CPU state and RAM. Each one checks the dispatcher on
 * entry, lowers register 29 to make a stack frame and saves the high registers it uses plus
 * register 31, then reloads them, releases the frame and returns through register 31 by way of
 * OnReturn. Arguments go in registers 4 and up, and results come back in register 2 or FPU
 * register 0. Register 31 is set to the resume address before every call. sub_002C57E8 gates on
 * several state words, then dispatches through table entries that pair a signed 16-bit pointer
 * adjustment with a target address. sub_002C59F8 makes one lookup and, if it succeeds, tries up to
 * 100 picks built from two remainders, returning 1 on the first entry whose flag bit is set and 0
 * otherwise.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4, kept in register 17, and a second pointer in register
    /// 5, kept in register 18.
    /// </summary>
    public static unsafe void sub_002C57E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the body is skipped, so no frame is
        // built and nothing needs restoring.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2906088u, ctx, ram)) return;
        // The 176-byte frame holds the scratch records built later at offsets 0–79, the return
        // address at 80, four saved 128-bit registers at 96–159 and FPU register 20 at 160; these
        // areas must not overlap.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Register 19 keeps the base before 19760 is added to register 2, so the later block can
        // rebuild base+19760 without reloading it.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        // A nonzero word at base+19760+1060 skips the two per-object checks and goes straight to
        // the main path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1060u));
        var hasState = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!hasState)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            var isZero = ctx->GetU64(2) == ctx->GetU64(0);
            // Reloading saved register 16 here does no harm on fall-through, because nothing has
            // changed register 16 yet; on the early exit it lets the jump skip that restore.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            // A zero word at object+24 means leave without doing anything.
            if (isZero) goto L_0fa86c;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // A zero word at object+76 also means leave; register 17 now holds the object
                // pointer, so it is restored here before the jump skips its restore.
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                goto L_0fa900;
            }
        }
        // The block of three calls runs only when both the word at +12 and the word at offset 0
        // are nonzero; either way register 3 ends up pointing at object+132 for the flag test
        // below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        var noObject = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 132));
        if (!noObject)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            var noOwner = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 4849664);
            if (!noOwner)
            {
                ctx->SetS32(1, 1068105728);
                ctx->SetU64(1, ctx->GetU64(1) | 43691ul);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                // Table dispatch: the word at register 5 points to a table whose halfword at +344
                // is a signed adjustment added to the pointer passed in register 4, and whose word
                // at +348 is the target address.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 344u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348u));
                var pc = ctx->GetU32(3);
                ctx->SetU64(31, 2906228u);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(pc, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 2906240u);
                // The first call's float result is parked in FPU register 20, which was saved at
                // entry, so it survives the calls that follow and is passed back in FPU 12 to the
                // repeat call below.
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                sub_003093E8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // The second dispatch goes through the table found at word +156 of the block 512
                // bytes past the object's first word, with the same adjustment and target layout
                // at +16 and +20.
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 512));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156u));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                var pc_1 = ctx->GetU32(6);
                ctx->SetU64(31, 2906272u);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                RuntimeDispatcher.CallIndirect(pc_1, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetU64(31, 2906284u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001872E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 344u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348u));
                var pc_2 = ctx->GetU32(3);
                ctx->SetU64(31, 2906312u);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(pc_2, ctx, ram);
                // Register 3 was reused by the table reads, so object+132 is computed again for
                // the flag test.
                ctx->SetS32(3, (int)(ctx->GetS32(17) + 132));
            }
        }
        // Bit 4 of the word at object+144 gates the final dispatch; register 16 keeps object+132
        // as the base for the fields read below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        if (!flagClear)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(19) + 19760));
            // Picks the receiver: the word at +20 if it is nonzero; otherwise zero, or the +20
            // word read again when the +24 word is nonzero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 432u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            var hasPrimary = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            if (!hasPrimary)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                var noSecondary = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noSecondary)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                }
            }
            // Dispatches through the receiver's table at +76, passing register 18 in register 5
            // and zero in register 6.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            var pc_3 = ctx->GetU32(2);
            ctx->SetU64(31, 2906400u);
            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(pc_3, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
            // Registers 6, 7 and 8 point at the records at frame offsets 16, 32 and 48; register
            // 10 keeps the address of the entry at +408 so that its target word at +412 can be
            // read after the stores.
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(7, (int)(ctx->GetS32(29) + 32));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(8, (int)(ctx->GetS32(29) + 48));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 408u));
            ctx->SetS32(10, (int)(ctx->GetS32(2) + 408));
            // The records are filled word by word: offsets 0, 4, 32 and 52 get zero, and offsets
            // 16, 20, 36 and 48 get the constant held in FPU 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(9) & 1ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            ctx->SetS32(5, (int)(ctx->GetS32(18) + ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
            // The low three bits of the flag word at object+144, kept in register 9, select the
            // float stored at frame+76; bit 0 takes precedence over bit 1, and bit 1 over bit 2.
            var bit0Clear = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
            if (!bit0Clear)
            {
                // Bit 0 gives (field0 − field8) × field4, with the fields read from object+132;
                // for example 10, 2 and 4 at offsets 0, 4 and 8 give (10 − 4) × 2 = 12.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                // This is always true, so once bit 0 has been handled the jump to the store always
                // happens.
                var taken = 1 != 0;
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                if (taken) goto L_0fab88;
            }
            // Bit 2 is extracted before the bit 1 branch so that the test after it still sees it.
            ctx->SetU64(2, ctx->GetU64(9) & 2ul);
            var bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(9) & 4ul);
            if (!bit1Clear)
            {
                // Bit 1 gives field4 × field8 and ignores field0.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                var takenAgain = 1 != 0;
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                if (takenAgain) goto L_0fab88;
            }
            // With no bit set, the word at frame+52, zeroed above, replaces the float, giving 0;
            // bit 2 alone keeps the constant loaded earlier.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            }
        L_0fab88:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
            ctx->SetS32(9, (int)(ctx->GetS32(29) + 64));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
            var pc_4 = ctx->GetU32(2);
            ctx->SetU64(31, 2906580u);
            // FPU 12 is loaded from frame+64, which was just zeroed, so the call receives zero
            // there.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            RuntimeDispatcher.CallIndirect(pc_4, ctx, ram);
        }
        // On exit the labels fall through, so each early exit restores only the registers not
        // already reloaded before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        L_0fa86c:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        L_0fa900:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when a qualifying entry is found and handed to sub_0022A090, and 0
    /// otherwise.
    /// </summary>
    public static unsafe void sub_002C59F8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2906616u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        ctx->SetS32(5, 617152512);
        // Adding 4294944412 to a 32-bit address wraps modulo 2^32, so this reads 22884 bytes below
        // the base in register 2; the other large offsets below work the same way.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        // Eight 128-bit registers (16 to 23) are saved at frame offsets 32–159 and the return
        // address at 16, which leaves offsets 0–15 as the scratch area passed to the search
        // helpers.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 2906676u);
        // Register 5 gets its low half ORed into the upper value set earlier, forming the second
        // argument to sub_00254590.
        ctx->SetU64(5, ctx->GetU64(5) | 24473ul);
        sub_00254590(ctx, ram);
        // A zero result ends the routine with 0 in register 2; a nonzero result is kept in
        // register 22 for the final sub_0022A090 call.
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        var hasResult = !(ctx->GetU64(22) == ctx->GetU64(0));
        ctx->SetS32(16, 5308416);
        if (hasResult)
        {
            goto L_0fac80;
        }
        // This is always taken, so the block at L_0fab48 is reached only from the flag test inside
        // the loop.
        var skipSearch = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (skipSearch != 0) goto L_0fab70;
    L_0fab48:
        ctx->SetU64(31, 2906704u);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        sub_0022A090(ctx, ram);
        var found = 1;
        ctx->SetS32(2, 1);
        if (found != 0) goto L_0fab70;
    L_0fac80:
        ctx->SetS32(20, 99);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
        ctx->SetS32(21, 5308416);
        ctx->SetU64(31, 2906732u);
        ctx->SetS32(23, -1);
        // The two results kept in registers 19 and 18 become the divisors for the remainders
        // below.
        sub_001E4378(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
        ctx->SetU64(31, 2906744u);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001E4380(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool keepSearching;
        do
        {
            ctx->SetU64(31, 2906760u);
            sub_0047DC18(ctx, ram);
            {
                // Signed division into LO and HI. A zero divisor gives LO = 1 for a negative
                // dividend or −1 otherwise, with HI = dividend. int.MinValue / −1 gives LO =
                // int.MinValue sign-extended and HI = 0 without the C# overflow exception. In all
                // other cases C# truncates toward zero: 7 / 3 gives LO 2, HI 1, and −7 / 3 gives
                // LO −2, HI −1.
                var dividend = ctx->GetS32(2);
                var divisor = ctx->GetS32(19);
                if (divisor == 0)
                {
                    ctx->LO = unchecked((ulong)((int)(dividend < 0 ? 1 : (-1))));
                    ctx->HI = unchecked((ulong)((int)dividend));
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = unchecked((ulong)((int)(dividend / divisor)));
                    ctx->HI = unchecked((ulong)((int)(dividend % divisor)));
                }
            }
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                // LO and HI are already written when a zero divisor raises break code 7, so the
                // dispatcher sees those values.
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            // Only the remainders are used, passed in registers 5 and 6 to sub_00248B20; for a
            // non-negative dividend and a positive divisor each one lies from 0 to divisor − 1.
            ctx->SetU64(17, ctx->HI);
            ctx->SetU64(31, 2906784u);
            sub_0047DC18(ctx, ram);
            {
                var dividend = ctx->GetS32(2);
                var divisor = ctx->GetS32(18);
                if (divisor == 0)
                {
                    ctx->LO = unchecked((ulong)((int)(dividend < 0 ? 1 : (-1))));
                    ctx->HI = unchecked((ulong)((int)dividend));
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = unchecked((ulong)((int)(dividend / divisor)));
                    ctx->HI = unchecked((ulong)((int)(dividend % divisor)));
                }
            }
            if (ctx->GetU64(18) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            // The scratch area at the frame base goes in register 4 to sub_00248B20, in register 5
            // to sub_00255790, then in register 4 to sub_00248BE0 with 2; the word at base − 22908
            // is reloaded before each use.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(7, 1);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944388u));
            ctx->SetU64(6, ctx->HI);
            ctx->SetU64(31, 2906820u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00248B20(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2906832u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00255790(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2906848u);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944388u));
            ctx->SetU64(31, 2906860u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00255750(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero entry skips the flag check and counts as a miss.
            var noEntry = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
            if (!noEntry)
            {
                ctx->SetU64(31, 2906880u);
                // sub_00215868 receives entry+132 and 40; the halfword at the address it returns
                // has bit 5 tested, and a set bit ends the search at L_0fab48.
                ctx->SetS32(5, 40);
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)(ctx->GetU32(3) >> 5));
                ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                var flagSet = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (flagSet)
                {
                    goto L_0fab48;
                }
            }
            // Each miss decrements the counter and clears register 2, so running out of attempts
            // returns 0.
            ctx->SetS32(20, (int)(ctx->GetS32(20) + -1));
            keepSearching = !(ctx->GetU64(20) == ctx->GetU64(23));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } while (keepSearching);

    L_0fab70:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
