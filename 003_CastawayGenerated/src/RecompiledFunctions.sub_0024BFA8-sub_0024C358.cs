/*
 * Routines that each work on a shared CpuContext of numbered registers and a flat byte RAM.
 * Arguments arrive in r4–r6, results leave in r2, r29 serves as a downward-growing stack pointer,
 * and r31 holds the value handed to RuntimeDispatcher.OnReturn at exit. Every routine first asks
 * RuntimeDispatcher.CheckEntry whether to run. Most then reserve a frame, save the r16–r18 they
 * use as 128-bit vectors and r31 as 64 bits, and restore them before releasing it. sub_0024C048
 * writes words near 0x510000 (0x50A680, 0x50A684, 0x50A698) that sub_0024C0E8, sub_0024C228 and
 * sub_0024C280 read back.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
#pragma warning disable CS0164, CS0219

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0024BFA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine does nothing at all: no frame, no register
        // changes.
        if (RuntimeDispatcher.CheckEntry(0x24BFA8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // Together with the -18176 added two lines below, this gives r2 = 4980736 - 18176 =
        // 4962560, the first value stored into word +12 of the object.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -18176));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // The object pointer in r4 and the flag word in r5 move to r16 and r17, which are saved
        // above, so both survive the calls that follow.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Each call is preceded by loading r31 with a value the callee passes to OnReturn; 2408400
        // is this routine's entry 0x24BFA8 plus 40.
        ctx->SetU64(31, 2408400);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        sub_001F4CF8(ctx, ram);
        // The second call gets the field at object+20 and the constant 2; r16 still holds the
        // object because it is kept across calls.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 20));
        ctx->SetU64(31, 2408412);
        ctx->SetS32(5, 2);
        sub_00261160(ctx, ram);
        // r2 = 4980736 - 14304 = 4966432 replaces the word at object+12 only after both calls have
        // run, so those calls still see 4962560 there.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -14304));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        // Reads the head word of a singly linked list at 4784128 + 9384 = 4793512; a zero head
        // skips the search entirely.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 9384u));
        bool _b0 = ctx->GetU64(3) == ctx->GetU64(0);
        // r5 always points at the link word currently being examined, starting with the head word
        // itself, so unlinking can overwrite whichever word points at the object.
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 9384));
        if (!_b0) do
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // A link that is not the object makes that node's offset-0 word the next slot to examine;
        // the loop ends when a zero link is reached without a match.
        if (!(ctx->GetU64(2) == ctx->GetU64(16))) 
        {
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            // On a match, the object's own offset-0 word is copied into the slot that pointed at
            // it, removing the object from the list; only the first match is removed, because the
            // loop breaks here.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            int _i0 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
            if (_i0 != 0) break;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        // Only bit 0 of the second argument decides whether sub_003C0480 is also called with the
        // object; for example, a flag value of 2 skips it and 3 calls it.
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 2408496);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs a fixed sequence of calls and stores their results: three into words below 0x510000 and
    /// one into field +16 of the object passed in r4.
    /// </summary>
    public static unsafe void sub_0024C048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C048u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r16 and r17 both hold 0x510000; adding the wrapped offset 4294944384u gives 5308416 -
        // 22912 = 0x50A680 after 32-bit wraparound.
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 2408556);
        ctx->SetS32(17, 5308416);
        sub_001E4C70(ctx, ram);
        ctx->SetU64(31, 2408564);
        // sub_003C03B0 is called three times with a constant in r4 (228, 8412, 72), and each time
        // its r2 result becomes the r4 argument of the next call.
        ctx->SetS32(4, 228);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2408572);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001E0738(ctx, ram);
        // Stores the r2 left by sub_001E0738 at 0x50A680; sub_0024C280 later reads a halfword
        // through this pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294944384u, ctx->GetU32(2));
        ctx->SetU64(31, 2408584);
        ctx->SetS32(4, 8412);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2408592);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00220308(ctx, ram);
        // The pointer just stored at 0x50A680 is reloaded as the argument for sub_001BEAB8, while
        // the result of sub_00220308 goes to 0x50A684 (offset -22908).
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944384u));
        ctx->SetU64(31, 2408604);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294944388u, ctx->GetU32(2));
        sub_001BEAB8(ctx, ram);
        ctx->SetU64(31, 2408612);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944388u));
        sub_00220F78(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2408628);
        // Offset 4294944428u wraps to -22868, i.e. 0x50A6AC, a word this routine reads but does
        // not write; r5 is zeroed first as the second argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
        sub_002517A8(ctx, ram);
        // The result of sub_002517A8 is kept in the object at +16 via r18, the saved copy of the
        // incoming r4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(2));
        ctx->SetU64(31, 2408640);
        ctx->SetS32(4, 72);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2408648);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001B8C00(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // This store happens after the saved registers are reloaded, which is fine because it uses
        // r2 and r3, neither of which is restored; it fills 0x510000 - 22888 = 0x50A698.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944408u, ctx->GetU32(2));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls five routines in order, passing words at 0x50A698 (twice), 0x50A6A0 and 0x50A6B4, plus
    /// the constant address 5308416 + 19760 = 5328176.
    /// </summary>
    public static unsafe void sub_0024C0E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C0E8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 2408704);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944408u));
        sub_001DFE08(ctx, ram);
        ctx->SetS32(2, 5308416);
        // r5 is cleared so sub_001C64E8 receives zero as its second argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2408720);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        sub_001C64E8(ctx, ram);
        ctx->SetU64(31, 2408728);
        // The word at 0x50A698 is read again rather than reused, because r4 was overwritten by the
        // intervening argument setup.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944408u));
        sub_001B8DC8(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 2408740);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
        sub_0034B0D8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 2408752);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
        sub_001F5058(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Gives back 64 bytes of stack and continues directly into sub_0024C148 with the adjusted r29;
    /// it has no OnReturn of its own, so the return happens through sub_0024C148's exit.
    /// </summary>
    public static unsafe void sub_0024C140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C140u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        sub_0024C148(ctx, ram);
    }

    /// <summary>
    /// Returns r2 = 1 only when both indirect calls return nonzero, otherwise 0; the incoming r5 is
    /// passed unchanged as the second argument to both.
    /// </summary>
    public static unsafe void sub_0024C148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C148u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Loads the object pointer stored at 0x50A6B4 and the table pointer at its offset 12; the
        // signed halfword at table+24 is added to the object pointer, and the word at table+28 is
        // the call target.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        // The halfword is sign-extended, so a stored 0xFFF8 adjusts the pointer by -8 rather than
        // +65528.
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var _t = ctx->GetU32(2);
        ctx->SetU64(31, 2408820);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t, ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result from the first call skips the second call and yields 0.
        bool _b0 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_b0)
        {
            // The second call uses the same layout one level down: the returned object's table at
            // offset 0 supplies the adjustment at +96 and the target at +100.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
            var _t1 = ctx->GetU32(2);
            ctx->SetU64(31, 2408852);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // Turns any nonzero result into exactly 1; for example, a result of 0x1234 gives r2 =
            // 1, and 0 gives r2 = 0.
            bool _b1 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!_b1)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs exactly the same table-driven double call and 1/0 result as sub_0024C148; only the
    /// values loaded into r31 before the calls differ.
    /// </summary>
    public static unsafe void sub_0024C1B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C1B8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var _t = ctx->GetU32(2);
        ctx->SetU64(31, 2408932);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t, ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        bool _b0 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_b0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
            var _t1 = ctx->GetU32(2);
            ctx->SetU64(31, 2408964);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool _b1 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!_b1)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs four calls against the words at 0x50A698 (three times) and 0x50A684, then passes its
    /// own r4 argument, saved in r17, to sub_001F5058.
    /// </summary>
    public static unsafe void sub_0024C228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C228u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(16, 5308416);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 2409032);
        // The pointer at 0x50A698 is reloaded before each of the three calls, so each call
        // receives that word's current contents.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944408u));
        sub_001B96F0(ctx, ram);
        ctx->SetU64(31, 2409040);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944408u));
        sub_001DFE08(ctx, ram);
        ctx->SetU64(31, 2409048);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944408u));
        sub_001B8DC8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 2409060);
        // Offset 4294944388u wraps to 0x50A684, the word sub_0024C048 filled with the result of
        // sub_00220308.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        sub_00255410(ctx, ram);
        ctx->SetU64(31, 2409068);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001F5058(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_001F5058 with the incoming r4 unless a signed halfword at +94 of the object
    /// pointed to by 0x50A680 equals 1.
    /// </summary>
    public static unsafe void sub_0024C280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C280u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
        ctx->SetS32(4, 1);
        // The halfword is sign-extended before being compared with 1, so 0x0001 skips the call
        // while 0x0000 or 0xFFFF makes it.
        ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 94u)));
        bool _b0 = ctx->GetU64(2) == ctx->GetU64(4);
        // r31 is reloaded before the branch for the path with no call, and again after the call,
        // because the call path overwrites r31 with its own return value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        if (!_b0)
        {
            ctx->SetU64(31, 2409132);
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            sub_001F5058(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_001B77C8 with the second argument and the first argument plus 20, then, only when
    /// the third argument is below 90, makes 12 calls to sub_001B7348.
    /// </summary>
    public static unsafe void sub_0024C2B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C2B8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 20));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 2409180);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001B77C8(ctx, ram);
        // Signed 64-bit comparison: a third argument of 89 or -5 enters the loop, while 90 or 200
        // skips all further calls.
        ctx->SetU64(16, ((ctx->GetS64(16) < 90L) ? 1UL : 0UL));
        bool _b0 = ctx->GetU64(16) == ctx->GetU64(0);
        // Counter r16 starts at 4 and is decremented before the test, so the loop body runs for
        // r16 = 3, 2, 1, 0, -1 (five times); its two calls plus the two after the loop make 12.
        ctx->SetS32(16, 4);
        if (!_b0)
        {
            // r5 points at the bottom of the frame, the 16 bytes below the saved r31 at +16, which
            // serve as a scratch buffer for every sub_001B7348 call.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            bool _b1;
            do
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2409216);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                sub_001B7348(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2409232);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                _b1 = ctx->GetS64(16) >= 0L;
                // r5 is reset after each pair of calls because the callees may leave a different
                // value in it.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            } while (_b1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2409252);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2409268);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets two fields of the object passed in r4, then calls sub_0024C9A0, optionally
    /// sub_001F5DF0, then sub_00262840 and sub_001DF988.
    /// </summary>
    public static unsafe void sub_0024C358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x24C358u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Yields r2 = 4980736 - 18496 = 4962240 for field +308 and r3 = 4980736 - 18472 = 4962264
        // for field +12.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -18496));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -18472));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
        ctx->SetU64(31, 2409356);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        sub_0024C9A0(ctx, ram);
        // A nonzero result from sub_0024C9A0 triggers a call to sub_001F5DF0 with the object; a
        // zero result skips it.
        bool _b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 16));
        if (!_b0)
        {
            ctx->SetU64(31, 2409372);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001F5DF0(ctx, ram);
            // r4 is rebuilt as object+16 because sub_001F5DF0 was given the object itself in r4,
            // so both paths reach sub_00262840 with the same argument.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 16));
        }
        ctx->SetU64(31, 2409384);
        // sub_00262840 receives zero as its second argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00262840(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2409396);
        // The second argument originally passed to this routine, saved in r17, goes to
        // sub_001DF988 together with the object.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DF988(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
