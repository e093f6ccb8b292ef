/*
 * Two routines run against a CPU register file (CpuContext) and a flat RAM buffer. Each opens a
 * stack frame by moving register 29 down and spills there the upper registers it reuses plus
 * register 31. At the end it restores them and passes register 31 to RuntimeDispatcher.OnReturn.
 * Arguments arrive in registers 4 to 9 and results leave in register 2, and every call to another
 * routine first loads register 31 with the address execution continues at. sub_001EB618 zeroes
 * four caller-supplied 32-bit totals, walks a cursor toward an end value and adds per-item
 * counters into those totals, while sub_001EB850 counts a structure's field down and, when it is
 * or becomes zero, marks a linked record and scans its 48-byte entries.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a structure in register 4, whose address plus 8 goes to several helpers, an incoming
    /// value in register 5 and four output pointers in registers 6 to 9. It returns 0 in register 2
    /// when sub_001A60F0 yields zero and 1 otherwise.
    /// </summary>
    public static void sub_001EB618(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the method returns before touching
        // the stack or any register; 2012696 is 0x1EB618, the value in the method's name.
        if (RuntimeDispatcher.CheckEntry(2012696u, ctx, ram))
        {
            return;
        }
        // Reserves a 256-byte frame: offsets 96 to 255 take the spills, and below them sit the
        // areas at 0, 16, 32 and 48 handed to helpers, the parked register-5 word at 64, four
        // per-item counters at 68 to 80 and pointers to three of them at 84 to 92.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        // Spill stores are interleaved with copies into saved registers: 22, 21, 19 and 20 keep
        // the output pointers from 6, 7, 8 and 9, register 17 keeps register 4 plus 8, and
        // register 16 keeps sp+64.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(29) + 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(4) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // All four totals start at zero so the loop below can add into them; the incoming register
        // 5 is parked at sp+64, whose address goes to both following helpers in register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
        ctx->SetU64(31, 2012800ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Both helpers get the structure address plus 8 in register 5; the first gets sp+0 and the
        // second sp+16 in register 4, and the word at sp+16 later serves as the end value the
        // cursor is compared with.
        sub_001E5508(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2012816ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E5548(ctx, ram);
        // The word at 5308416 plus 1424 is used as a pointer, and the word at offset 88 from it
        // becomes the first argument, with the reloaded sp+64 word second and zero third.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2012840ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 88u));
        sub_001A60F0(ctx, ram);
        // The result stays in register 18 for the later calls; zero means there is nothing to
        // walk, so the method returns 0 with all totals still zero.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool b = !(ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        if (!b)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // sub_001E54F8 receives sp+32 and sp+0, and register 23 keeps sp+32 as the cursor
            // address; if the cursor word already equals the word at sp+16 the loop never runs.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2012872ul);
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            sub_001E54F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool d = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, ctx->GetS32(29) + 68);
            if (!d)
            {
                // The addresses of three counters are stored at sp+84, 88 and 92, and sp+80 stays
                // in register 30, so the second branch can pass all four counters as pointer
                // arguments in registers 7 to 10.
                ctx->SetS32(30, ctx->GetS32(29) + 80);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                ctx->SetS32(2, ctx->GetS32(29) + 72);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(2));
                ctx->SetS32(2, ctx->GetS32(29) + 76);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(2));
                do
                {
                    ctx->SetU64(31, 2012920ul);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    // Each pass asks sub_00256220 about the cursor and reads the word at offset 4
                    // of the returned address into register 17 as the current item, then clears
                    // the counters so values from the previous pass are not added twice.
                    sub_00256220(ctx, ram);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(0));
                    ctx->SetU64(31, 2012948ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
                    sub_001DBDE0(ctx, ram);
                    // A result of exactly 2 from sub_001DBDE0 takes the first branch; any other
                    // value takes the second.
                    ctx->SetS32(3, 2);
                    bool e = !(ctx->GetU64(2) == ctx->GetU64(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!e)
                    {
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 2012972ul);
                        ctx->SetS32(6, ctx->GetS32(29) + 68);
                        // sub_001EA190 gets sp+68 as a pointer; afterwards a count of zero or
                        // below is forced to 1, so 0 becomes 1 while 5 stays 5.
                        sub_001EA190(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        bool f = ctx->GetS64(3) > 0L;
                        ctx->SetS32(2, 1024);
                        if (!f)
                        {
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                            ctx->SetS32(2, 1024);
                        }
                        // Here 1024 is stored straight through the third output pointer and zero
                        // through the fourth, and the count is copied into the second counter.
                        // Example: with totals 2 and 2 and a count of 3, the first two totals
                        // become 5 and 5, the third stays 1024 and the fourth 0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
                    }
                    else
                    {
                        // For other results, two queries on register 18 supply the second and
                        // third arguments of sub_001E9FA8, which also gets the item and pointers
                        // to all four counters.
                        ctx->SetU64(31, 2013024ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DBDC0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2013036ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DBDD0(ctx, ram);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2013068ul);
                        ctx->SetU64(10, ctx->GetU64(30) + ctx->GetU64(0));
                        sub_001E9FA8(ctx, ram);
                    }
                    // Each counter is added to its output total: sp+68 into register 22's target,
                    // sp+72 into 21's, sp+76 into 19's and sp+80 into 20's.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
                    ctx->SetU64(31, 2013148ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
                    // sub_002561D0 receives sp+48 and the cursor address; the loop repeats until
                    // the word at sp+32 equals the word at sp+16, so the exit relies on that word
                    // changing across passes.
                    sub_002561D0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                }
                while (!(ctx->GetU64(3) == ctx->GetU64(2)));
            }
            // If the four totals sum to zero, the first three are set to 1 and the fourth stays 0;
            // either way register 2 ends as 1, the non-zero return value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            bool h = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!h)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
                ctx->SetS32(2, 1);
            }
        }
        // Restores the spilled registers and the return address from the same offsets, then
        // releases the 256 bytes before handing register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a structure pointer in register 4 whose word at offset 108 works as a countdown. A
    /// value of 5 becomes 4 and nothing else happens. A value of 1 becomes 0, and a value already 0
    /// is left as is; in both of those cases the record at offset 92 is processed.
    /// </summary>
    public static void sub_001EB850(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2013264u, ctx, ram))
        {
            return;
        }
        // The 64-byte frame holds the return address at 0 and three 16-byte spills at 16, 32 and
        // 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108u));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // The decremented value is written back only when the old one was non-zero, so a zero
        // counter never goes negative; c is true only when the new value is still non-zero, and
        // that skips all further work.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool c = false;
        if (!b)
        {
            c = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 108u, ctx->GetU32(2));
        }
        if (!c)
        {
            // A zero pointer at offset 92 ends the work; otherwise the record's first word is set
            // to 1 whether or not it has entries, and its entry base at offset 12 must be non-zero
            // for the scan.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92u));
            bool d = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!d)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                bool e = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                if (!e)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    bool f = ctx->GetS64(2) <= 0L;
                    // Register 18 counts entries and register 17 holds the byte offset of the
                    // current one, stepping by 48. The count at offset 28 is read again in each
                    // pass, so it bounds the scan as it stands then; with a count of 3 the entries
                    // at base+0, base+48 and base+96 are visited.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!f)
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        bool g;
                        do
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                            ctx->SetU64(31, 2013356ul);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                            // An entry goes to sub_002459A8 only when sub_00245B30 returns
                            // non-zero for it; a non-zero result from the second call stops the
                            // scan at once, leaving that entry's index in register 18.
                            sub_00245B30(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                            }
                            else
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                ctx->SetU64(31, 2013376ul);
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                                sub_002459A8(ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                            }
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            // Signed less-than compare: the loop continues while the incremented
                            // index is below the count.
                            ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0);
                            g = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(17) + 48);
                        }
                        while (g);
                    }
                }
            }
        }
        // Restores registers 16 to 18 and the return address, frees the frame and returns through
        // the dispatcher; register 2 keeps whatever value was last computed, not a fixed result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
