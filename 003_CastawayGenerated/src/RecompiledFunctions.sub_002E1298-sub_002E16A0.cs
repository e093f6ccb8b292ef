/*
 * Implements a group of routines that run against a shared CpuContext register file and a flat RAM
 * image, reading arguments from registers 4 through 8 and leaving any result in register 2. Most
 * routines follow one pattern: CheckEntry may take over and skip the body, register 29 is lowered
 * to open a stack frame where registers 31, 16 and 17 are saved, and register 31 is loaded before
 * each call to another routine. The saved registers are restored before OnReturn receives register
 * 31. Several routines share a record passed in register 4: one pair sets up and clears a value
 * kept at offset 188, others set the state word at offset 180, and sub_002E15E8 tracks a mode at
 * 184 and a countdown at 136. sub_002E1420 uses sub_002E1508's zero-or-one answer to decide
 * whether to call sub_002E16A0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record in register 4 and keeps it in register 17. It gets a value from sub_004111C0,
    /// passes it to sub_00462CF0 and stores that call's result at record offset 188. It then calls
    /// sub_00462EE8 twice, each time with the sub_004111C0 result in register 4 and the stored
    /// value in register 5, and with 39, then 40, in register 6. sub_002E1310 is the matching path
    /// that clears offset 188.
    /// </summary>
    public static unsafe void sub_002E1298(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // registers are saved or restored here.
        if (RuntimeDispatcher.CheckEntry(0x002E1298, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -48)));
        (*ctx).SetS32(2, 4849664);
        // Register 17 must be written to the frame before it is overwritten with the record
        // pointer in the next statement; the caller's value is read back from frame offset 16 just
        // before returning.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(17));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetVec(16));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)1664)));
        // Register 31 is saved at frame offset 0 because every call below receives a new value in
        // register 31; it is reloaded from there just before OnReturn.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3019452ul);
        // The only argument set here is register 4, the word at offset 1664 from the base in
        // register 2. The returned register 2 is copied to register 16 because later calls need it
        // after register 2 has been reused.
        sub_004111C0(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, 5046272);
        (*ctx).SetS32(7, (*ctx).GetS32(0) + 100);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, unchecked((int)((*ctx).GetS32(6) + -168)));
        (*ctx).SetU64(31, 3019480ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Called with register 4 = the sub_004111C0 result, register 5 = 0, register 6 = 5046272
        // minus 168 and register 7 = 100; its register 2 result becomes the value stored at offset
        // 188.
        sub_00462CF0(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The value is stored in the record before the first sub_00462EE8 call, so the second call
        // can reload it from offset 188 rather than rely on register 5 surviving the first call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)188, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 3019500ul);
        (*ctx).SetS32(6, 39);
        sub_00462EE8(ctx, ram);
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)188)));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3019516ul);
        (*ctx).SetS32(6, 40);
        // Same call with 40 in register 6; register 4 is recopied from register 16 because
        // argument registers are not assumed to survive a call.
        sub_00462EE8(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Clears what sub_002E1298 set up for the record in register 4 (kept in register 17). When
    /// offset 188 is zero no call is made. Otherwise it calls sub_004111B8, then sub_00411190, then
    /// sub_00462E08 with the value still held at 188, and finally clears offset 188. The first two
    /// calls each receive the word at offset 1664 from the base in register 16.
    /// </summary>
    public static unsafe void sub_002E1310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1310, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)188)));
        // A zero at offset 188 means nothing is held; the comparison is captured before register
        // 16 is loaded, and register 16 is set on both paths though only the non-zero path uses
        // it.
        bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(16, 4849664);
        if (!b)
        {
        (*ctx).SetU64(31, 3019576ul);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1664)));
        sub_004111B8(ctx, ram);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1664)));
        (*ctx).SetU64(31, 3019588ul);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Register 5 is whatever register 2 holds after sub_004111B8 returns, and register 4 is
        // reloaded from the global word because the previous call may have changed it.
        sub_00411190(ctx, ram);
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)188)));
        (*ctx).SetU64(31, 3019600ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Register 4 is the result of sub_00411190 and register 5 is reread from offset 188, since
        // register 5 was reused for the previous call.
        sub_00462E08(ctx, ram);
        // Clearing offset 188 makes a repeated call a no-op, because the zero check above then
        // skips all three calls.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)188, (*ctx).GetU32(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_002C6288 with the argument registers unchanged, using a 16-byte frame only
    /// to keep register 31 across the call; sub_002E1388 and sub_002E13A8 have the same shape for
    /// sub_002C6440 and sub_002C65E0.
    /// </summary>
    public static unsafe void sub_002E1368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1368, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3019640ul);
        sub_002C6288(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_002E1388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1388, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3019672ul);
        sub_002C6440(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_002E13A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E13A8, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3019704ul);
        sub_002C65E0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Sets the record's state word at offset 180 to 2, then calls sub_002E16A0 with register 5 =
    /// 1. Register 4 still holds the record, but sub_002E16A0 replaces register 4 before using it.
    /// </summary>
    public static unsafe void sub_002E13D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E13D8, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -16)));
        (*ctx).SetS32(2, (*ctx).GetS32(0) + 2);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(5, (*ctx).GetS32(0) + 1);
        (*ctx).SetU64(31, 3019760ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)180, (*ctx).GetU32(2));
        sub_002E16A0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Clears offset 180 of the record in register 4, addressing it through the copy in register 2,
    /// and then calls sub_002C67D0 with register 4 still pointing at the record.
    /// </summary>
    public static unsafe void sub_002E1400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1400, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -16)));
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3019796ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)180, (*ctx).GetU32(0));
        sub_002C67D0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Handles two things for the record in register 4 (kept in register 17). The first is an
    /// object reached through the pointer at offset 200 and then through that block's offset 144;
    /// its fields at 352, 356, 360 and 364 decide whether sub_002C28A0 runs or 1 is written at 360,
    /// and also whether a further chain of calls runs. The second is the sub_002E1508 check. Offset
    /// 180 is set to 1 on every path that reaches the end.
    /// </summary>
    public static unsafe void sub_002E1420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1420, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)200)));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)144)));
        // A zero pointer at offset 144 skips all of the object handling and goes straight to the
        // sub_002E1508 check.
        bool b0 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        if (!b0)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)352)));
        bool b5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        bool b1 = false;
        // Chooses the next field to test. A non-zero offset 352 leads to a test of offset 356. A
        // zero 352 checks offset 364 first: a zero there skips the rest of the object handling,
        // and otherwise 356 is tested as well. Example: 352 = 0 and 364 = 5 gives b1 false with
        // register 2 loaded from 356.
        if (!b5)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)356)));
        }
        else
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)364)));
        b1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        if (!b1)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)356)));
        }
        }
        if (!b1)
        {
        // A non-zero offset 356 calls sub_002C28A0 with the object and 0; a zero 356 instead
        // writes 1 to offset 360, the 1 having been placed in register 2 beforehand.
        bool b6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(0) + 1);
        if (!b6)
        {
        (*ctx).SetU64(31, 3019888ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_002C28A0(ctx, ram);
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)360, (*ctx).GetU32(2));
        }
        (*ctx).SetU64(31, 3019908ul);
        // The chain starts from sub_00177FC8's result, which is kept in register 16. sub_00178030
        // is called on it, and a non-zero answer leads to sub_00177F18 with 0 in registers 5 and
        // 6. A non-zero result from that call is passed alone to sub_00176698, and any zero result
        // ends the chain. Register 16 may be reused here because it is restored from the frame at
        // exit.
        sub_00177FC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3019920ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00178030(ctx, ram);
        bool b7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        if (!b7)
        {
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3019940ul);
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00177F18(ctx, ram);
        bool b8 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        if (!b8)
        {
        (*ctx).SetU64(31, 3019956ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00176698(ctx, ram);
        }
        }
        }
        }
        (*ctx).SetU64(31, 3019964ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // sub_002E1508 answers 1 or 0 in register 2 for this record; register 2 is then set to 1
        // regardless, so the comparison has to be captured first.
        sub_002E1508(ctx, ram);
        bool b2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(0) + 1);
        // On a zero answer sub_002E16A0 is called with register 5 = 0, and register 2 is set back
        // to 1 afterwards because the call may change it.
        if (!b2)
        {
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3019984ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_002E16A0(ctx, ram);
        (*ctx).SetS32(2, (*ctx).GetS32(0) + 1);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)32));
        // Register 2 is 1 on both paths, so offset 180 always ends at 1 when the function reaches
        // this point.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)180, (*ctx).GetU32(2));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Does no work beyond the entry check and passes register 31 straight to OnReturn;
    /// sub_002E14F8 and sub_002E1500 have the same body.
    /// </summary>
    public static unsafe void sub_002E14F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E14F0, ctx, ram))
            return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_002E14F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E14F8, ctx, ram))
            return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_002E1500(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1500, ctx, ram))
            return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Answers in register 2 for the record in register 4 (kept in register 16), returning 1 only
    /// when every check passes. The gate word must be non-zero, the words at 128 and 124 past base
    /// 5308416 OR 19376 must be non-zero, and the optional object at offset 464 must pass. The
    /// words at 1156 and 1152 must be zero, record offset 172 must be non-zero and record offset
    /// 192 zero. Any other outcome returns 0. The done flag marks an answer already placed in
    /// register 2.
    /// </summary>
    public static unsafe void sub_002E1508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1508, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -48)));
        (*ctx).SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetVec(16));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294944384u)));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(17));
        // The gate word was read from register 3 plus 4294944384u, which wraps in uint arithmetic
        // to register 3 minus 22912; a zero gate leaves done false, so the closing step returns 0.
        bool b1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        bool done = false;
        if (!b1)
        {
        (*ctx).SetS32(2, 5308416);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 19376ul);
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)128)));
        // OR-ing 19376 into 5308416 acts as an addition because the low bits of that constant are
        // clear; a zero word at 128 sets register 2 to 0 and marks done.
        bool b7 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        if (b7)
        {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        done = true;
        }
        else
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)124)));
        bool b2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5308416);
        // A zero word at 124 also ends with 0, through the closing step rather than through done.
        if (!b2)
        {
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, unchecked((int)((*ctx).GetS32(2) + 19760)));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)464)));
        bool b5 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, unchecked((int)((*ctx).GetS32(17) + 19760)));
        // Register 3 is preset to 5308416 plus 19760, so the 1156 and 1152 checks have an address
        // even when the pointer at 464 is zero and the object checks are skipped.
        if (!b5)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)688)));
        bool b3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Register 3 becomes 1 only when the word at 688 is non-zero and not 8, because XOR with 8
        // yields zero only for 8; for example 8 gives 0 and 3 gives 1.
        if (!b3)
        {
        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 8ul);
        (*ctx).SetU64(3, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1ul : 0ul);
        }
        bool b4 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // For any other value at 688 the word at 716 is checked, and a non-zero 716 returns 0
        // without calling sub_00346670.
        if (!b4)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)716)));
        bool b6 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        done = b6;
        }
        if (!done)
        {
        (*ctx).SetU64(31, 3020172ul);
        // A non-zero result from sub_00346670 returns 0; otherwise register 3 is rebuilt, because
        // it may have been zeroed above and the call may also have changed it.
        sub_00346670(ctx, ram);
        bool b8 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        done = b8;
        if (!done)
        {
        (*ctx).SetS32(3, unchecked((int)((*ctx).GetS32(17) + 19760)));
        }
        }
        }
        // The words at register 3 plus 1156 and plus 1152 must both be zero; either one being
        // non-zero returns 0.
        if (!done)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)1156)));
        bool b9 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        done = b9;
        }
        if (!done)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)1152)));
        bool b10 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        done = b10;
        }
        // The record's own fields come last: a zero at offset 172 returns 0, and at offset 192 the
        // test inverts, so a zero there is the one outcome that finishes with register 2 = 1.
        if (!done)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)172)));
        bool b11 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        done = b11;
        }
        if (!done)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)192)));
        bool b12 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(0) + 1);
        done = b12;
        }
        }
        }
        }
        // Paths that end without done set arrive here with register 2 still holding the gate word,
        // the base 5308416 or 1. Clearing it makes all of them return 0.
        if (!done)
        {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 and continues straight into sub_002E15E8, which lowers it by 32
    /// again. As a result, sub_002E15E8 builds its frame at the incoming register 29 value instead
    /// of 32 bytes below it. There is no return step here because sub_002E15E8 ends with its own
    /// OnReturn.
    /// </summary>
    public static unsafe void sub_002E15E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E15E0, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 32)));
        sub_002E15E8(ctx, ram);
    }

    /// <summary>
    /// Works on the record in register 4 (kept in register 16). It copies a global mode word into
    /// offset 184 and reacts when that word has just changed to 1. It also counts down offset 136,
    /// calling sub_002C68E0 and reloading 30 whenever the count reaches zero.
    /// </summary>
    public static unsafe void sub_002E15E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E15E8, ctx, ram))
            return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -32)));
        (*ctx).SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294941076u)));
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)184)));
        // The global word was read at 4849664 plus 4294941076u, a uint wrap equal to 4849664 minus
        // 26220. It is compared with the previous value at 184 before being stored there, so the
        // change handling runs only on a call where the value differs.
        bool b3 = (*ctx).GetU64(4) == (*ctx).GetU64(3);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)184, (*ctx).GetU32(4));
        if (!b3)
        {
        (*ctx).SetS32(2, (*ctx).GetS32(0) + 1);
        bool b0 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
        // Only a change to exactly 1 goes further, and then only when bit 0 of the word at 5046272
        // plus 4294967056u (a wrap to minus 240) is clear.
        if (b0)
        {
        (*ctx).SetS32(3, 5046272);
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967056u)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
        bool b1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        if (b1)
        {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)172)));
        bool b2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // A non-zero offset 172 calls sub_002C68E0 with the record. If offset 176 is then zero,
        // sub_00306610 is called with the word at 5373952 plus 22284 in register 4, 5046272 plus
        // 200 in register 5 and zeros in registers 6 to 8.
        if (b2)
        {
        (*ctx).SetU64(31, 3020352ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_002C68E0(ctx, ram);
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)176)));
        bool b4 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        if (!b4)
        {
        (*ctx).SetS32(2, 5373952);
        (*ctx).SetS32(5, 5046272);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)22284)));
        (*ctx).SetS32(5, unchecked((int)((*ctx).GetS32(5) + 200)));
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3020396ul);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00306610(ctx, ram);
        }
        }
        }
        }
        }
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)136)));
        (*ctx).SetS32(2, unchecked((int)((*ctx).GetS32(2) + -1)));
        // The countdown at 136 is decremented and stored on every call. When it reaches zero it is
        // reloaded with 30 and sub_002C68E0 runs, so a count of 1 triggers now and the next
        // trigger comes 30 calls later. A count of 0 wraps to -1 and does not trigger.
        bool b5 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)136, (*ctx).GetU32(2));
        if (!b5)
        {
        (*ctx).SetS32(2, (*ctx).GetS32(0) + 30);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3020428ul);
        // The reload to 30 is stored before sub_002C68E0 is called, so the callee sees the
        // refreshed count.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)136, (*ctx).GetU32(2));
        sub_002C68E0(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Ignores the incoming register 4 and loads the word at 5308416 plus 20132 into it instead.
    /// Only if that word is non-zero does it call sub_001DCFE8, with register 5 passed through from
    /// the caller, such as the 1 from sub_002E13D8 or the 0 from sub_002E1420.
    /// </summary>
    public static unsafe void sub_002E16A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E16A0, ctx, ram))
            return;
        (*ctx).SetS32(2, 5308416);
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -16)));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)20132)));
        // A zero word skips the call, yet register 31 is still saved and restored, so the 16-byte
        // frame is opened and closed on both paths.
        bool b0 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!b0)
        {
        (*ctx).SetU64(31, 3020476ul);
        sub_001DCFE8(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
