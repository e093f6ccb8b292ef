/*
 * Runs a guest routine on the register file in ctx and the guest RAM image, taking a record
 * pointer in r4 and keeping it in r17. It gets a value A from sub_003F1458, reads a word B from
 * record+268, and tests both against groups of words in the table whose pointer is stored at
 * record+264. The groups they fall in, plus checks through sub_001249A0 (codes 6 to 10), the low
 * bit or remainder of sub_0047DC18's result, or a threshold on sub_00262B48(100), pick a table
 * entry into r16. That entry is passed with the fixed address 0x00585560 to sub_00412A80. A zero
 * result stores the entry at record+236 and calls sub_004128A0; a nonzero result calls
 * sub_003F2ED8 on record+12 and clears record+192. Every path past the entry check ends at one
 * exit that clears bits 7 to 10 of the word at record+280 and restores the saved registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel in ctx registers by MIPS conventions: r4 and r5 carry call
    /// arguments, r2 carries results, r29 is the stack pointer, r31 the return address and r0 reads
    /// as zero.
    /// </summary>
    public static unsafe void sub_00130590(CpuContext* ctx, byte* ram)
    {
        // @0x00130590
        if (RuntimeDispatcher.CheckEntry(0x00130590U, ctx, ram))
        {
            return;
        }
        // Reserves a 64-byte frame. r16, r17 and r18 are kept live across the calls below, so they
        // are saved as 128-bit values at sp+48, sp+32 and sp+16, and r31 as 64 bits at sp+0; the
        // exit restores from the same offsets.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        // r5 = 1 is the second argument to sub_003F1458 and must stay unchanged until that call.
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(17));
        // Adding r0 makes this a plain copy: the incoming r4 pointer stays in r17, and every
        // record field used below (+12, +192, +236, +264, +268, +272, +280) is relative to it.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // r31 is loaded before each call the way a MIPS jump-and-link sets the link register,
        // giving the callee its return address.
        ctx->SetU64(31, 0x001305B4U);
        // First argument is the address 12 bytes into the record.
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        sub_003F1458(ctx, ram);
        // r3 = table pointer from +264, r4 = A (the value sub_003F1458 returned in r2), r6 = B
        // (the word at +268).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 268U)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 40U)));
        // Group test, repeated in many forms below: the flag ends at 1 when A equals any of the
        // table words at offsets 40, 84, 44 or 48, and at 0 otherwise. The checks stop at the
        // first match, and d is captured before r5 is cleared to serve as that flag.
        bool d = (ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!d)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(5, 1);
                goto LBB_003F1704;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(5, 1);
                goto LBB_003F1704;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 48U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(5, 1);
                goto LBB_003F1704;
            }
        }
        else
        {
            ctx->SetS32(5, 1);
        }
      LBB_003F1704:;;
        // e is read before r2 is reloaded with the table pointer, which both the next block and
        // LBB_003F1818 use as their base.
        bool e = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        if (e)
        {
            goto LBB_003F1818;
        }
        // A is in {40,84,44,48}. Now r4 becomes the flag for B in the same group, and r5 keeps the
        // table pointer for later offset reads.
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 40U)));
        bool f = (ctx->GetU64(6) == ctx->GetU64(3));
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!f)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 84U)));
            if ((ctx->GetU64(6) == ctx->GetU64(2)))
            {
                ctx->SetS32(4, 1);
                goto LBB_003F17B0;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 44U)));
            if ((ctx->GetU64(6) == ctx->GetU64(2)))
            {
                ctx->SetS32(4, 1);
                goto LBB_003F17B0;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 48U)));
            if ((ctx->GetU64(6) == ctx->GetU64(2)))
            {
                ctx->SetS32(4, 1);
                goto LBB_003F17B0;
            }
        }
        else
        {
            ctx->SetS32(4, 1);
        }
      LBB_003F17B0:;;
        // The flag in r4 is consumed before r4 is replaced by record+280, the first argument for
        // sub_001249A0.
        bool g = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 280));
        // B outside the group: the entry is table+52.
        if (g)
        {
            goto LBB_003F19C8;
        }
        // A and B both in {40,84,44,48}: sub_001249A0(record+280, 7). A zero result, or an odd
        // value from sub_0047DC18, goes to the threshold choice at LBB_003F1790; an even value
        // picks table+84.
        ctx->SetU64(31, 0x00130644U);
        ctx->SetS32(5, 7);
        sub_001249A0(ctx, ram);
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto LBB_003F1790;
        }
        ctx->SetU64(31, 0x00130654U);
        sub_0047DC18(ctx, ram);
        // Only the low bit of sub_0047DC18's result counts. h keeps the test because r2 is
        // overwritten next with the high half of the fixed address.
        ctx->SetU64(2, (ctx->GetU64(2) & 1));
        bool h = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 0x00580000);
        if (h)
        {
            goto LBB_003F1790;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        // r18 = 0x00580000 + 21856 = 0x00585560, the first argument to sub_00412A80 and
        // sub_004128A0. r18 is saved in the frame, so it still holds this value after the first
        // call returns.
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84U)));
      // Shared tail: r16 holds the chosen entry. sub_00412A80(0x00585560, entry) decides the
      // ending: zero goes to LBB_003F2300, nonzero to LBB_003F30E0.
      LBB_003F1728:;;
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
      LBB_003F1734:;;
        ctx->SetU64(31, 0x0013067CU);
        sub_00412A80(ctx, ram);
        bool i = (ctx->GetU64(2) == ctx->GetU64(0));
        // r4 is set to record+12 after the call so that LBB_003F30E0 has its argument for
        // sub_003F2ED8; the LBB_003F2300 path replaces r4.
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        if (i)
        {
            goto LBB_003F2300;
        }
        goto LBB_003F30E0;
      LBB_003F1790:;;
        // Threshold choice on R = sub_00262B48(100): R < 15 (signed) picks table+44, 15 <= R < 30
        // picks table+48, anything else picks table+40.
        ctx->SetU64(31, 0x00130694U);
        ctx->SetS32(4, 100);
        sub_00262B48(ctx, ram);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetS64(3) < 15L ? 1UL : 0UL));
        bool j = (ctx->GetU64(2) == ctx->GetU64(0));
        // r2 = R - 15 is used only when R >= 15. The unsigned compare then folds both bounds into
        // one test. Example: R = 20 gives 5 < 15, so table+48; R = 40 gives 25, so table+40.
        ctx->SetS32(2, (ctx->GetS32(3) + -15));
        if (!j)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
            uint k = 1U;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44U)));
            // k is always 1, so this jump always happens. The same one-letter-variable pattern
            // below acts as an unconditional goto.
            if (k is not 0)
            {
                goto LBB_003F1A90;
            }
        }
        ctx->SetU64(2, (ctx->GetU64(2) < 15UL ? 1UL : 0UL));
        bool l = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        if (!l)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 48U)));
            uint m = 1U;
            if (m is not 0)
            {
                goto LBB_003F1A90;
            }
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 40U)));
        }
      // r16 is already chosen; r4 and r5 are set here and control enters the tail after its own
      // argument setup.
      LBB_003F1A90:;;
        ctx->SetS32(2, 0x00580000);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        uint n = 1U;
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        if (n is not 0)
        {
            goto LBB_003F1734;
        }
      LBB_003F19C8:;;
        // B was outside {40,84,44,48}: the entry is table+52.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 52U)));
        ctx->SetS32(2, 0x00580000);
        uint o = 1U;
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        if (o is not 0)
        {
            goto LBB_003F1728;
        }
      LBB_003F1818:;;
        // A outside {40,84,44,48}: test A against the table words at 28, 76 and 80, with the flag
        // in r7; r5 keeps the table pointer.
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 28U)));
        bool p = (ctx->GetU64(4) == ctx->GetU64(3));
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!p)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 76U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(7, 1);
                goto LBB_003F18C8;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(7, 1);
                goto LBB_003F18C8;
            }
        }
        else
        {
            ctx->SetS32(7, 1);
        }
      LBB_003F18C8:;;
        // A outside {28,76,80} as well: preload table+60 for the next group test.
        if ((ctx->GetU64(7) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 60U)));
            goto LBB_003F1E64;
        }
        // A in {28,76,80}: test B against the same group, with the flag in r3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 28U)));
        bool q = (ctx->GetU64(6) == ctx->GetU64(2));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!q)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 76U)));
            if ((ctx->GetU64(6) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, 1);
                goto LBB_003F1918;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80U)));
            if ((ctx->GetU64(6) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, 1);
                goto LBB_003F1918;
            }
        }
        else
        {
            ctx->SetS32(3, 1);
        }
      LBB_003F1918:;;
        bool r = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 280));
        // B outside the group: the entry is table+32.
        if (r)
        {
            goto LBB_003F1B25;
        }
        // A and B both in {28,76,80}: sub_001249A0 with code 8. A zero result, or an odd first
        // sub_0047DC18 value, picks table+28. Otherwise a second sub_0047DC18 call picks table+80
        // when odd and table+76 when even.
        ctx->SetU64(31, 0x00130758U);
        ctx->SetS32(5, 8);
        sub_001249A0(ctx, ram);
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        }
        else
        {
            ctx->SetU64(31, 0x00130768U);
            sub_0047DC18(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(2) & 1));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
            }
            else
            {
                ctx->SetU64(31, 0x0013077CU);
                sub_0047DC18(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(2) & 1));
                bool aa = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The table pointer is reloaded from +264 because r2 and r3 are caller-saved and
                // the calls may have changed them.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
                if (!aa)
                {
                    uint ab = 1U;
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 76U)));
                    if (ab is not 0)
                    {
                        goto LBB_003F1A00;
                    }
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 80U)));
              LBB_003F1A00:;;
                ctx->SetS32(2, 0x00580000);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(18, (ctx->GetS32(2) + 21856));
                uint ac = 1U;
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                if (ac is not 0)
                {
                    goto LBB_003F1734;
                }
            }
        }
        ctx->SetS32(2, 0x00580000);
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        uint ad = 1U;
        // Both paths that reach here have the table pointer in r3, so the entry is table+28.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
        if (ad is not 0)
        {
            goto LBB_003F1728;
        }
      LBB_003F1B25:;;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32U)));
        ctx->SetS32(2, 0x00580000);
        uint ae = 1U;
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        if (ae is not 0)
        {
            goto LBB_003F1728;
        }
      LBB_003F1E64:;;
        // A outside {28,76,80}: test A against {60,88}, with r2 already holding table+60.
        bool af = (ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!af)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 88U)));
            if (!((ctx->GetU64(4) == ctx->GetU64(2))))
            {
                goto LBB_003F1BFC;
            }
        }
        ctx->SetS32(3, 1);
      LBB_003F1BFC:;;
        // A outside {60,88}: preload table+136 for the next group.
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 136U)));
            goto LBB_003F1B25_2;
        }
        else
        {
            // A in {60,88}: test B against the same pair.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 60U)));
            bool ag = (ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!ag)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 88U)));
                if (!((ctx->GetU64(6) == ctx->GetU64(2))))
                {
                    goto LBB_003F1C8C;
                }
            }
            ctx->SetS32(3, 1);
        }
      LBB_003F1C8C:;;
        // B outside {60,88} picks table+64. Otherwise sub_001249A0 with code 9 decides: a zero
        // result or an odd sub_0047DC18 value gives table+60, an even value gives table+88.
        bool ah = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 280));
        if (ah)
        {
            goto LBB_003F1E1C;
        }
        ctx->SetU64(31, 0x00130814U);
        ctx->SetS32(5, 9);
        sub_001249A0(ctx, ram);
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        }
        else
        {
            ctx->SetU64(31, 0x00130824U);
            sub_0047DC18(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(2) & 1));
            bool ai = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
            if (!ai)
            {
                ctx->SetS32(2, 0x00580000);
                ctx->SetS32(18, (ctx->GetS32(2) + 21856));
                uint aj = 1U;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 88U)));
                if (aj is not 0)
                {
                    goto LBB_003F1728;
                }
            }
        }
        ctx->SetS32(2, 0x00580000);
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        uint ak = 1U;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60U)));
        if (ak is not 0)
        {
            goto LBB_003F1728;
        }
      LBB_003F1E1C:;;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 64U)));
        ctx->SetS32(2, 0x00580000);
        uint al = 1U;
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        if (al is not 0)
        {
            goto LBB_003F1728;
        }
      LBB_003F1B25_2:;;
        // A outside {60,88}: test A against {136,140,144,148}.
        bool am = (ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!am)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 140U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, 1);
                goto LBB_003F1CF4;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 144U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, 1);
                goto LBB_003F1CF4;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 148U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, 1);
                goto LBB_003F1CF4;
            }
        }
        else
        {
            ctx->SetS32(3, 1);
        }
      LBB_003F1CF4:;;
        // A outside that group: preload table+52 and continue with the chain at LBB_003F1E1C_2.
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 52U)));
            goto LBB_003F1E1C_2;
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 136U)));
            bool an = (ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!an)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 140U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F1D84;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 144U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F1D84;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 148U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F1D84;
                }
            }
            else
            {
                ctx->SetS32(3, 1);
            }
        }
      LBB_003F1D84:;;
        // B outside {136,140,144,148} picks table+152. B inside calls sub_00130488 with the record
        // pointer and goes straight to the common exit without choosing an entry.
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 152U)));
        }
        else
        {
            ctx->SetU64(31, 0x001308DCU);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00130488(ctx, ram);
            uint ao = 1U;
            // +280 is read after sub_00130488 returns, so the exit clears bits in the current
            // value of that word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 280U)));
            if (ao is not 0)
            {
                goto LBB_003F2920;
            }
        }
        ctx->SetS32(2, 0x00580000);
        uint ap = 1U;
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        if (ap is not 0)
        {
            goto LBB_003F1728;
        }
      LBB_003F1E1C_2:;;
        // A is compared with the table words at 52, 32, 64, 20 and 152 in turn, then with 0, 4 and
        // 8. Any match reloads r2 with table+0 and falls through to the B test below. No match
        // preloads table+12 and jumps to LBB_003F1C8C_2.
        if ((ctx->GetU64(4) == ctx->GetU64(2)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32U)));
            if ((ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 64U)));
                if ((ctx->GetU64(4) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20U)));
                    if ((ctx->GetU64(4) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 152U)));
                        bool aq = (ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                        if (!aq)
                        {
                            bool ar = (ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!ar)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4U)));
                                if ((ctx->GetU64(4) == ctx->GetU64(2)))
                                {
                                    ctx->SetS32(3, 1);
                                    goto LBB_003F1E6C;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8U)));
                                if ((ctx->GetU64(4) == ctx->GetU64(2)))
                                {
                                    ctx->SetS32(3, 1);
                                    goto LBB_003F1E6C;
                                }
                            }
                            else
                            {
                                ctx->SetS32(3, 1);
                            }
                          LBB_003F1E6C:;;
                            if ((ctx->GetU64(3) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12U)));
                                goto LBB_003F1C8C_2;
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                            }
                        }
                    }
                }
            }
        }
        // A is in one of those groups: test B against {0,4,8}, with the flag in r3.
        bool as_ = (ctx->GetU64(6) == ctx->GetU64(2));
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!as_)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4U)));
            if ((ctx->GetU64(6) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, 1);
                goto LBB_003F1FC8;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8U)));
            if ((ctx->GetU64(6) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, 1);
                goto LBB_003F1FC8;
            }
        }
        else
        {
            ctx->SetS32(3, 1);
        }
      LBB_003F1FC8:;;
        bool at = !(ctx->GetU64(3) == ctx->GetU64(0));
        // record+280 in r16 becomes the first argument of sub_001249A0 when B is in {0,4,8}.
        ctx->SetS32(16, (ctx->GetS32(17) + 280));
        // B outside {0,4,8}: B's group picks the entry. {40,84,44,48} gives table+36,
        // {136,140,144,148} gives table+132, table+28 gives table+24, and table+60 gives table+56.
        // If B matches none of these, control goes to the exit with no entry tried.
        if (!at)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40U)));
            bool au = (ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!au)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 84U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F206C;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 44U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F206C;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 48U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F206C;
                }
            }
            else
            {
                ctx->SetS32(3, 1);
            }
          LBB_003F206C:;;
            bool av = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 0x00580000);
            if (!av)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 36U)));
                uint aw = 1U;
                ctx->SetS32(18, (ctx->GetS32(2) + 21856));
                if (aw is not 0)
                {
                    goto LBB_003F1728;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 136U)));
            bool ax = (ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!ax)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 140U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F2120;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 144U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F2120;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 148U)));
                if ((ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, 1);
                    goto LBB_003F2120;
                }
            }
            else
            {
                ctx->SetS32(3, 1);
            }
          LBB_003F2120:;;
            bool ay = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 0x00580000);
            if (!ay)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 132U)));
                uint az = 1U;
                ctx->SetS32(18, (ctx->GetS32(2) + 21856));
                if (az is not 0)
                {
                    goto LBB_003F1728;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 28U)));
            if (!((ctx->GetU64(6) == ctx->GetU64(2))))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 60U)));
            }
            else
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 24U)));
                ctx->SetS32(2, 0x00580000);
                uint ba = 1U;
                ctx->SetS32(18, (ctx->GetS32(2) + 21856));
                if (ba is not 0)
                {
                    goto LBB_003F1728;
                }
            }
            if (!((ctx->GetU64(6) == ctx->GetU64(2))))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 280U)));
                goto LBB_003F2920;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 56U)));
            ctx->SetS32(2, 0x00580000);
            uint bb = 1U;
            ctx->SetS32(18, (ctx->GetS32(2) + 21856));
            if (bb is not 0)
            {
                goto LBB_003F1728;
            }
        }
        // B in {0,4,8}: sub_001249A0(record+280, 10). A nonzero result uses the word at +272 as
        // the entry and handles it in this block, not in the shared tail.
        ctx->SetS32(5, 10);
        ctx->SetU64(31, 0x00130A54U);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001249A0(ctx, ram);
        bool bc = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 0x00580000);
        if (!bc)
        {
            // The +272 entry is tried with sub_00412A80(0x00585560, entry). Zero stores it at +236
            // and calls sub_004128A0. Nonzero calls sub_003F2ED8(record+12, 1) and clears +192.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 272U)));
            ctx->SetS32(18, (ctx->GetS32(2) + 21856));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00130A70U);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00412A80(ctx, ram);
            bool bd = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, (ctx->GetS32(17) + 12));
            if (!bd)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 236U), (ctx->GetU32(16)));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00130A88U);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_004128A0(ctx, ram);
                uint be = 1U;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 280U)));
                if (be is not 0)
                {
                    goto LBB_003F19E0;
                }
            }
            ctx->SetU64(31, 0x00130A98U);
            ctx->SetS32(5, 1);
            sub_003F2ED8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 192U), (ctx->GetU32(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 280U)));
          LBB_003F19E0:;;
            // Copies +272 into +268 and writes +280 back with bit 10 cleared (-1025 = ~0x400). The
            // exit then rereads +280 and clears bits 7 to 10.
            ctx->SetS32(3, -1025);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 272U)));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 268U), (ctx->GetU32(4)));
            uint bf = 1U;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 280U), (ctx->GetU32(2)));
            if (bf is not 0)
            {
                goto LBB_003F2854;
            }
        }
        // Code 10 gave zero, so try code 6. If that is nonzero and sub_0047DC18's value is a
        // multiple of 20, the entry is table+12.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00130AC4U);
        ctx->SetS32(5, 6);
        sub_001249A0(ctx, ram);
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetU64(31, 0x00130AD4U);
            sub_0047DC18(ctx, ram);
            // MIPS signed divide: LO gets the quotient and HI the remainder. The zero-divisor and
            // int.MinValue / -1 branches give fixed results instead of a .NET exception, but the
            // divisor here is 20, so the last branch runs. Example: 47 gives LO 2 and HI 7; -40
            // gives HI 0.
            ctx->SetS32(3, 20);
            int bg = ctx->GetS32(2);
            int bh = ctx->GetS32(3);
            if (bh == 0)
            {
                ctx->LO = (ulong)(bg < 0 ? 1L : -1L);
                ctx->HI = (ulong)bg;
            }
            else if (bg == int.MinValue && bh == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000U;
                ctx->HI = 0U;
            }
            else
            {
                ctx->LO = (ulong)(bg / bh);
                ctx->HI = (ulong)(bg % bh);
            }
            // r3 still holds 20 here, so the divide-by-zero break is not raised.
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                RuntimeDispatcher.Break(ctx, ram, 7U);
            }
            ctx->SetU64(4, ctx->HI);
            // A zero remainder picks table+12. Any other remainder, or a zero from code 6, goes to
            // the threshold choice below.
            bool bi = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, 0x00580000);
            if (!bi)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
                ctx->SetS32(18, (ctx->GetS32(2) + 21856));
                uint bj = 1U;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12U)));
                if (bj is not 0)
                {
                    goto LBB_003F1728;
                }
            }
        }
        // Threshold choice on R = sub_00262B48(100): R < 15 (signed) picks table+4, 15 <= R < 30
        // picks table+8, anything else picks table+0.
        ctx->SetU64(31, 0x00130B08U);
        ctx->SetS32(4, 100);
        sub_00262B48(ctx, ram);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetS64(3) < 15L ? 1UL : 0UL));
        bool bk = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (ctx->GetS32(3) + -15));
        if (!bk)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
            uint bl = 1U;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4U)));
            if (bl is not 0)
            {
                goto LBB_003F1FFC;
            }
        }
        ctx->SetU64(2, (ctx->GetU64(2) < 15UL ? 1UL : 0UL));
        bool bm = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        if (!bm)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8U)));
            uint bn = 1U;
            if (bn is not 0)
            {
                goto LBB_003F1FFC;
            }
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        }
      // Variant tail: like LBB_003F1728, but its endings, LBB_003F22F0 and LBB_003F2BD0, also
      // store the entry at +268.
      LBB_003F1FFC:;;
        ctx->SetS32(2, 0x00580000);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        ctx->SetU64(31, 0x00130B50U);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00412A80(ctx, ram);
        bool bo = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        if (bo)
        {
            goto LBB_003F22F0;
        }
        goto LBB_003F2BD0;
      LBB_003F1C8C_2:;;
        // A matched no group above, so A's table position picks the entry. table+12 gives +16;
        // table+36 gives the threshold choice over +44/+48/+40; table+24 gives +28; table+56 gives
        // +60; table+16 gives +20. Any other A goes to the threshold choice at LBB_003F24D8.
        if (!((ctx->GetU64(4) == ctx->GetU64(2))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 36U)));
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 16U)));
            ctx->SetS32(2, 0x00580000);
            uint bp = 1U;
            ctx->SetS32(18, (ctx->GetS32(2) + 21856));
            if (bp is not 0)
            {
                goto LBB_003F1728;
            }
        }
        if (!((ctx->GetU64(4) == ctx->GetU64(2))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 24U)));
        }
        else
        {
            ctx->SetU64(31, 0x00130B88U);
            ctx->SetS32(4, 100);
            sub_00262B48(ctx, ram);
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetS64(3) < 15L ? 1UL : 0UL));
            bool bq = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(3) + -15));
            if (!bq)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
                uint br = 1U;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44U)));
                if (br is not 0)
                {
                    goto LBB_003F1E44;
                }
            }
            ctx->SetU64(2, (ctx->GetU64(2) < 15UL ? 1UL : 0UL));
            bool bs = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
            if (!bs)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 48U)));
                uint bt = 1U;
                if (bt is not 0)
                {
                    goto LBB_003F1E44;
                }
            }
            else
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 40U)));
            }
          LBB_003F1E44:;;
            ctx->SetS32(2, 0x00580000);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(18, (ctx->GetS32(2) + 21856));
            uint bu = 1U;
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (bu is not 0)
            {
                goto LBB_003F1734;
            }
        }
        if (!((ctx->GetU64(4) == ctx->GetU64(2))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 56U)));
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 28U)));
            ctx->SetS32(2, 0x00580000);
            uint bv = 1U;
            ctx->SetS32(18, (ctx->GetS32(2) + 21856));
            if (bv is not 0)
            {
                goto LBB_003F1728;
            }
        }
        if (!((ctx->GetU64(4) == ctx->GetU64(2))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 16U)));
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 60U)));
            ctx->SetS32(2, 0x00580000);
            uint bw = 1U;
            ctx->SetS32(18, (ctx->GetS32(2) + 21856));
            if (bw is not 0)
            {
                goto LBB_003F1728;
            }
        }
        // bx is captured before r2 is overwritten with the high half of 0x00585560.
        bool bx = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetS32(2, 0x00580000);
        if (bx)
        {
            goto LBB_003F24D8;
        }
        // A equals table+16: table+20 is tried with sub_00412A80 here. Zero falls into
        // LBB_003F2300; nonzero jumps to LBB_003F30E0.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20U)));
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00130C1CU);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00412A80(ctx, ram);
        bool by = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        if (by)
        {
            goto LBB_003F30E0;
        }
      // Ending for a zero sub_00412A80 result: store the entry at +236, call sub_004128A0 with the
      // same two arguments, then exit with +280 reread. +268 keeps its value on this path.
      LBB_003F2300:;;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 236U), (ctx->GetU32(16)));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00130C34U);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_004128A0(ctx, ram);
        uint bz = 1U;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 280U)));
        if (bz is not 0)
        {
            goto LBB_003F2920;
        }
      // Ending for a nonzero result: sub_003F2ED8(record+12, 1), then +192 is zeroed from r0. +268
      // keeps its value on this path.
      LBB_003F30E0:;;
        ctx->SetU64(31, 0x00130C44U);
        ctx->SetS32(5, 1);
        sub_003F2ED8(ctx, ram);
        uint ca = 1U;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 192U), (ctx->GetU32(0)));
        if (ca is not 0)
        {
            goto LBB_003F2854;
        }
      // The same +4/+8/+0 threshold choice, used when A matched nothing.
      LBB_003F24D8:;;
        ctx->SetU64(31, 0x00130C54U);
        ctx->SetS32(4, 100);
        sub_00262B48(ctx, ram);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetS64(3) < 15L ? 1UL : 0UL));
        bool cb = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (ctx->GetS32(3) + -15));
        if (!cb)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
            uint cc = 1U;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4U)));
            if (cc is not 0)
            {
                goto LBB_003F2814;
            }
        }
        ctx->SetU64(2, (ctx->GetU64(2) < 15UL ? 1UL : 0UL));
        bool cd = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 264U)));
        if (!cd)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8U)));
            uint ce = 1U;
            if (ce is not 0)
            {
                goto LBB_003F2814;
            }
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        }
      LBB_003F2814:;;
        ctx->SetS32(2, 0x00580000);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(18, (ctx->GetS32(2) + 21856));
        ctx->SetU64(31, 0x00130C9CU);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00412A80(ctx, ram);
        bool cf = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        if (cf)
        {
            goto LBB_003F2BD0;
        }
      // Zero-result ending of the variant tail: as LBB_003F2300, plus the entry is recorded at
      // +268.
      LBB_003F22F0:;;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 236U), (ctx->GetU32(16)));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00130CB4U);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_004128A0(ctx, ram);
        uint cg = 1U;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 268U), (ctx->GetU32(16)));
        if (cg is not 0)
        {
            goto LBB_003F2854;
        }
      // Nonzero-result ending of the variant tail: as LBB_003F30E0, plus the entry is recorded at
      // +268.
      LBB_003F2BD0:;;
        ctx->SetU64(31, 0x00130CC4U);
        ctx->SetS32(5, 1);
        sub_003F2ED8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 192U), (ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 268U), (ctx->GetU32(16)));
      LBB_003F2854:;;
        // Rereads +280 so the exit masks the value as left by the calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 280U)));
      // Common exit. The masks -129, -257, -513 and -1025 (~0x80, ~0x100, ~0x200, ~0x400) together
      // clear bits 7 to 10 of the +280 word; for example 0x7FF becomes 0x07F. The saved registers
      // are restored from the frame between the mask steps.
      LBB_003F2920:;;
        ctx->SetS32(3, -129);
        ctx->SetS32(5, -257);
        ctx->SetS32(6, -513);
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetS32(4, -1025);
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(6)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(4)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // This write has to come before r17 is restored on the next step, because r17 holds the
        // record pointer only until then.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 280U), (ctx->GetU32(2)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        // Frees the 64-byte frame and passes the restored return address to OnReturn.
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
