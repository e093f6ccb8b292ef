/*
 * Routines that run on a CpuContext register file and a ram byte array. Each is entered at a guest
 * address and first asks RuntimeDispatcher.CheckEntry whether to run its body; most end by handing
 * register 31 to OnReturn. They follow MIPS conventions visible in the code: r29 is lowered to
 * make a stack frame, r31 and r16–r19 are saved there around calls, arguments arrive in r4–r7 and
 * results leave in r2, and r0 supplies zero. The larger routines call out through a table reached
 * from object+0x60, stamp a constant at object+0x20 around calls, or fill records. The smaller
 * ones read or write single words, copy 32 bytes, or turn two words into floats.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps its inputs in saved registers: the object from r4 in r16, r5 in r18, a pointer to four
    /// floats from r6 in r17, and a pointer to two floats from r7 in r19. It makes three indirect
    /// calls through a table whose address is stored at object+0x60, and fills the record returned
    /// by the second call.
    /// </summary>
    public static unsafe void sub_00409408(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the routine returns before any register
        // or memory is touched, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00409408, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-80)));
        // The routine saves r16–r19 as full 128-bit values at frame offsets 0x40, 0x30, 0x20 and
        // 0x10, and saves r31 at offset 0. The restore block at the end reads the same offsets, so
        // the two blocks must change together.
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000040u), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000030u), (*ctx).GetVec(17));
        (*ctx).SetU64(16, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000020u), (*ctx).GetVec(18));
        (*ctx).SetU64(17, unchecked((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000010u), (*ctx).GetVec(19));
        (*ctx).SetU64(18, unchecked((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(19, unchecked((*ctx).GetU64(7) + (*ctx).GetU64(0)));
        (*ctx).SetU64(6, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetU64(5, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 0x00000060u)))));
        (*ctx).SetS32(4, unchecked((int)(((short)(Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 0x000002c8u)))))));
        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 0x000002ccu)))));
        // The first call's target is the word at table+0x2cc. Its r4 is the object rebased by the
        // signed halfword at table+0x2c8: for example, an object at 0x00100000 with a halfword of
        // 0xFFF8 gives r4 = 0x000FFFF8. r5 and r6 were cleared just above, so the callee gets
        // zeros there.
        uint t0 = unchecked((*ctx).GetU32(2));
        (*ctx).SetU64(31, unchecked((ulong)0x0040944c));
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(16) + (*ctx).GetS32(4)));
        // r31 holds the guest address just past this call, so the callee returns to the right
        // place. The table pointer is read again from object+0x60 after each call, rather than
        // kept in a register.
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        (*ctx).SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 0x00000060u)))));
        (*ctx).SetS32(5, unchecked((int)(0x00000004u)));
        (*ctx).SetS32(4, unchecked((int)(((short)(Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + 0x000002c0u)))))));
        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 0x000002c4u)))));
        // The second entry uses table+0x2c0 for the offset and table+0x2c4 for the target, with r5
        // = 4. The r2 it returns is used below as the base of the record being filled.
        uint t1 = unchecked((*ctx).GetU32(2));
        (*ctx).SetU64(31, unchecked((ulong)0x00409464));
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(16) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        (*ctx).SetS32(3, unchecked((int)(0x00000040u)));
        // Record +0x04 receives the caller's original r5, kept in r18.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x00000004u), (*ctx).GetU32(18));
        // Only the low byte of r3 (0x40) is written, at record +0x00.
        Ps2Memory.Write8(ctx, ram, unchecked((*ctx).GetU32(2)), unchecked((byte)(unchecked((*ctx).GetU32(3)))));
        (*ctx).SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 0x00000008u)))));
        (*ctx).SetFpuBits(1, unchecked((uint)(Ps2Float.CvtWS((*ctx).F[0]))));
        // Each float read from r17 is converted to a 32-bit integer by CvtWS, and those integer
        // bits are stored. The fields are permuted: r17+8 goes to +0x08, r17+4 to +0x0C, r17+0x0C
        // to +0x10 and r17+0 to +0x14. For example, 12.0 at r17+8 becomes integer 12 at record+8.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x00000008u), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 0x00000004u)))));
        (*ctx).SetFpuBits(0, unchecked((uint)(Ps2Float.CvtWS((*ctx).F[1]))));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x0000000cu), (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 0x0000000cu)))));
        (*ctx).SetFpuBits(1, unchecked((uint)(Ps2Float.CvtWS((*ctx).F[0]))));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x00000010u), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17))))));
        (*ctx).SetFpuBits(0, unchecked((uint)(Ps2Float.CvtWS((*ctx).F[1]))));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x00000014u), (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(19))))));
        (*ctx).SetFpuBits(1, unchecked((uint)(Ps2Float.CvtWS((*ctx).F[0]))));
        // The two floats at r19+0 and r19+4 are converted the same way into +0x18 and +0x1C. With
        // this, the record fields written here run from +0x00 to +0x1F.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x00000018u), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(19) + 0x00000004u)))));
        (*ctx).SetFpuBits(0, unchecked((uint)(Ps2Float.CvtWS((*ctx).F[1]))));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x0000001cu), (*ctx).GetFpuBits(0));
        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 0x00000060u)))));
        (*ctx).SetS32(4, unchecked((int)(((short)(Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2) + 0x000002d0u)))))));
        (*ctx).SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 0x000002d4u)))));
        // The third entry uses table+0x2d0 and table+0x2d4. Nothing after this call writes r2, so
        // its result becomes this routine's result.
        uint t2 = unchecked((*ctx).GetU32(3));
        (*ctx).SetU64(31, unchecked((ulong)0x004094cc));
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(16) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000040u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000030u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000020u)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000010u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 80));
        // r16–r19 and r31 come back from the frame and r29 rises by 80, so the caller sees its
        // saved registers and stack pointer unchanged.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Loads the word that r4 points to and passes it to sub_003BE2A8 as r4, leaving r5 onward as
    /// the caller set them. r31 is saved in a 16-byte frame because the call replaces it, and r2
    /// from the callee passes through as the result.
    /// </summary>
    public static unsafe void sub_004094E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004094e8, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-16)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(31, unchecked((ulong)0x004094f8));
        (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4))))));
        sub_003BE2A8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Raises r29 by 16 and then runs sub_00409510, whose prologue lowers it by 16 again. That
    /// frame therefore sits at the caller's r29, and r29 is left 16 higher on exit. Trace: entry
    /// 0x1000 goes to 0x1010, the frame is at 0x1000, and the exit value is 0x1010.
    /// </summary>
    public static unsafe void sub_00409508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409508, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        // No OnReturn follows here; the return to the caller is made by sub_00409510's own
        // epilogue.
        sub_00409510(ctx, ram);
    }

    /// <summary>
    /// Loads the word at r4, adds 24 to it and passes the sum to sub_003BE2A8 as r4. For example, a
    /// stored 0x00200000 becomes r4 = 0x00200018. Other argument registers are passed through
    /// untouched.
    /// </summary>
    public static unsafe void sub_00409510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409510, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-16)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4))))));
        (*ctx).SetU64(31, unchecked((ulong)0x00409524));
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + 24));
        sub_003BE2A8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same pointer load and +24 adjustment as sub_00409510, but the call goes to sub_003DCED0.
    /// </summary>
    public static unsafe void sub_00409530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409530, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-16)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4))))));
        (*ctx).SetU64(31, unchecked((ulong)0x00409544));
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + 24));
        sub_003DCED0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 0 in r2 without calling anything when r5 is zero. Otherwise it calls sub_003BE2A8
    /// with the word at r4, the caller's r6 as r5 and 16 as r6, and keeps that result in r16. It
    /// then calls sub_00463750 with r4 = that result, r5 = the caller's r5 and r6 = the caller's
    /// r6, and returns the first result, not the second.
    /// </summary>
    public static unsafe void sub_00409550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409550, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-64)));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000020u), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000010u), (*ctx).GetVec(18));
        (*ctx).SetU64(17, unchecked((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000030u), (*ctx).GetVec(16));
        (*ctx).SetU64(18, unchecked((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        // r5 and r6 are copied into r17 and r18 first because the calls below reuse the argument
        // registers. The zero test is made on the copy.
        bool t0 = unchecked((*ctx).GetU64(17) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        // Any nonzero r5 takes the call path; only r5 == 0 skips both calls.
        if (!(t0))
        {
            (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4))))));
            (*ctx).SetU64(5, unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, unchecked((ulong)0x00409580));
            (*ctx).SetS32(6, unchecked((int)(0x00000010u)));
            sub_003BE2A8(ctx, ram);
            (*ctx).SetU64(16, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            (*ctx).SetU64(5, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            (*ctx).SetU64(6, unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, unchecked((ulong)0x00409594));
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // r16, the result of sub_003BE2A8, is passed as r4 here and copied back into r2
            // afterwards, so sub_00463750's own r2 is dropped.
            sub_00463750(ctx, ram);
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000030u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000020u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000010u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same pattern as sub_00409508: r29 rises by 16 and sub_004095C0's prologue lowers it again,
    /// so r29 ends 16 higher than on entry.
    /// </summary>
    public static unsafe void sub_004095B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004095b8, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        sub_004095C0(ctx, ram);
    }

    /// <summary>
    /// Calls sub_003E2100 with the caller's r4, then writes 0x00500000 + 1872 = 0x00500750 into
    /// word +0x20 of that same object and returns the object pointer in r2. r4 is kept in r16
    /// across the call because the callee may change it. The store comes after the call, so the
    /// word at +0x20 on return is this constant whatever the callee wrote there.
    /// </summary>
    public static unsafe void sub_004095C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004095c0, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-32)));
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000010u), (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(31, unchecked((ulong)0x004095d4));
        (*ctx).SetU64(16, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        sub_003E2100(ctx, ram);
        (*ctx).SetS32(3, unchecked((int)(0x00500000u)));
        (*ctx).SetU64(2, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 1872));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 0x00000020u), (*ctx).GetU32(3));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000010u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Writes the same 0x00500750 into word +0x20 of the r4 object, then calls sub_003E2148 with r4
    /// unchanged. Unlike sub_004095C0, the store happens before the call, so the callee sees the
    /// new value. r2 is whatever sub_003E2148 returns.
    /// </summary>
    public static unsafe void sub_004095F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004095f8, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-16)));
        (*ctx).SetS32(2, unchecked((int)(0x00500000u)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(3, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + 1872));
        (*ctx).SetU64(31, unchecked((ulong)0x00409614));
        // A copy of r4 in r3 serves as the store base, and r4 goes to the callee as it arrived.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(3) + 0x00000020u), (*ctx).GetU32(2));
        sub_003E2148(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Fills a record at r4 without calling anything, so r31 is not saved and the 16-byte frame
    /// serves only as zeroed scratch. Final contents: words +0x00 and +0x04 = 0xFFFFFFFF, +0x08 =
    /// 3, bytes +0x0C through +0x17 = 0, words +0x18 and +0x1C = 1, and +0x20 = 0x00500000 + 1936 =
    /// 0x00500790. r2 returns r4.
    /// </summary>
    public static unsafe void sub_00409620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409620, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-16)));
        (*ctx).SetS32(3, unchecked((int)(0x00500000u)));
        // The routine zeroes twelve bytes at r29+0 through r29+0x0B, which are copied into the
        // record below.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000008u), (*ctx).GetU32(0));
        (*ctx).SetS32(5, unchecked((int)(0x00000040u)));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000004u), (*ctx).GetU32(0));
        (*ctx).SetS32(6, unchecked((int)(0x00000001u)));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU32(0));
        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 1936));
        (*ctx).SetS32(7, unchecked((int)(0x00000003u)));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4)), (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000004u), (*ctx).GetU32(5));
        (*ctx).SetS32(8, unchecked((int)(0xffffffffu)));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000020u), (*ctx).GetU32(3));
        (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000008u), (*ctx).GetU32(7));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x0000001cu), (*ctx).GetU32(6));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000018u), (*ctx).GetU32(6));
        // The LoadDoubleLeft/LoadDoubleRight pair loads eight bytes starting at r29 into r3 as one
        // doubleword. This is the MIPS way to load from an address that need not be 8-byte
        // aligned: the left half takes address+7 and the right half the base.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(29) + 0x00000007u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(29)));
        (*ctx).SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 0x00000008u)))));
        // The matching store pair writes the eight zero bytes to record +0x0C through +0x13. If r4
        // is 8-byte aligned, r4+0x0C is not, so the unaligned form is needed here.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(4) + 0x00000013u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(4) + 0x0000000cu));
        // +0x14 receives the word from r29+8, also zero, completing the twelve zero bytes.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000014u), (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4)), (*ctx).GetU32(8));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000004u), (*ctx).GetU32(8));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Stores 0x00500790, the same value sub_00409620 puts in this slot, into word +0x20 of the r4
    /// object. It then calls sub_003C0480 with r4 only when bit 0 of the caller's r5 is set.
    /// </summary>
    public static unsafe void sub_00409690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409690, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked(-16)));
        (*ctx).SetS32(2, unchecked((int)(0x00500000u)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + 1936));
        (*ctx).SetU64(5, unchecked((*ctx).GetU64(5) & 0x00000001));
        // Only bit 0 matters because r5 is masked first. r5 = 3 makes the call with r5 = 1. r5 = 2
        // makes no call, and r2 is left holding 0x00500790.
        bool t0 = unchecked((*ctx).GetU64(5) == (*ctx).GetU64(0));
        // The store comes before the branch, so the slot is updated on both paths and the callee
        // already sees it.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000020u), (*ctx).GetU32(2));
        if (!(t0))
        {
            (*ctx).SetU64(31, unchecked((ulong)0x004096b4));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Copies 32 bytes from r5 to r4 with four unaligned doubleword load pairs followed by four
    /// store pairs, so neither pointer needs 8-byte alignment, and returns 1 in r2. All 32 bytes
    /// are held in r3, r6, r7 and r8 before the first store, so overlapping ranges still receive
    /// the source's earlier bytes. It has no frame and overwrites those four registers.
    /// </summary>
    public static unsafe void sub_004096C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004096c0, ctx, ram))
        {
            return;
        }

        // In each pair, the left half addresses the last byte of its 8-byte block (+7, +0x0F,
        // +0x17 or +0x1F) and the right half addresses the first byte.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(5) + 0x00000007u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(5)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((*ctx).GetU32(5) + 0x0000000fu));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((*ctx).GetU32(5) + 0x00000008u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(5) + 0x00000017u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(5) + 0x00000010u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(5) + 0x0000001fu));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(5) + 0x00000018u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(4) + 0x00000007u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(4)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((*ctx).GetU32(4) + 0x0000000fu));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((*ctx).GetU32(4) + 0x00000008u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(4) + 0x00000017u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(4) + 0x00000010u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(4) + 0x0000001fu));
        (*ctx).SetS32(2, unchecked((int)(0x00000001u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(4) + 0x00000018u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the word at r4+0x00, the slot that sub_00409620 sets to 0xFFFFFFFF and
    /// sub_00409720 sets from r5. It has no frame and changes no other register.
    /// </summary>
    public static unsafe void sub_00409708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409708, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4))))));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the word at r4+0x04, the slot that sub_00409620 sets to 0xFFFFFFFF and
    /// sub_00409720 sets from r6.
    /// </summary>
    public static unsafe void sub_00409710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409710, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000004u)))));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Stores r5 into word +0x08, the slot sub_00409620 sets to 3. It writes no result, so r2 keeps
    /// whatever the caller left in it.
    /// </summary>
    public static unsafe void sub_00409718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409718, ctx, ram))
        {
            return;
        }

        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000008u), (*ctx).GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Sets words +0x00, +0x04 and +0x18 from r5, r6 and r7 and returns 1. +0x08, +0x1C and +0x20
    /// are untouched.
    /// </summary>
    public static unsafe void sub_00409720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409720, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, unchecked((int)(0x00000001u)));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000018u), (*ctx).GetU32(7));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4)), (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000004u), (*ctx).GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reads words +0x04 and +0x00 of the r4 record, subtracts 1 from each, and writes 16 bytes at
    /// r5: +0x00 and +0x04 are zero, +0x08 holds word0 − 1 and +0x0C holds word4 − 1, both as
    /// floats. For example, words 640 and 480 give 0, 0, 639.0f and 479.0f. A word of 0 gives
    /// -1.0f, and because the subtraction wraps, 0x80000000 becomes 0x7FFFFFFF before conversion.
    /// </summary>
    public static unsafe void sub_00409738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409738, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + 0x00000004u)))));
        (*ctx).SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4))))));
        (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + unchecked(-1)));
        // r0 supplies the zero word written at r5+0x00 here and at r5+0x04 below.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5)), (*ctx).GetU32(0));
        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + unchecked(-1)));
        (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(2)));
        (*ctx).F[0] = Ps2Float.CvtSW(unchecked((int)((*ctx).GetFpuBits(0))));
        (*ctx).SetFpuBits(1, unchecked((*ctx).GetU32(3)));
        (*ctx).F[1] = Ps2Float.CvtSW(unchecked((int)((*ctx).GetFpuBits(1))));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 0x00000004u), (*ctx).GetU32(0));
        // CvtSW turns the integer placed in each FPU register by SetFpuBits into a float in F.
        // GetFpuBits then yields that float's bit pattern for the store, which writes F0 (from
        // word4) to +0x0C and F1 (from word0) to +0x08.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 0x0000000cu), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + 0x00000008u), (*ctx).GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
