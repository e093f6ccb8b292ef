/*
 * Each routine reads and updates guest CPU state through CpuContext and guest RAM through
 * Ps2Memory, with registers addressed by number and register 0 used throughout as the zero value.
 * Each one opens with RuntimeDispatcher.CheckEntry and normally ends by passing the address in
 * register 31 to RuntimeDispatcher.OnReturn. Routines that call others move register 29 down to
 * open a stack frame, spill registers 16–18 as 128-bit values and register 31 into it, set
 * register 31 before each call, and restore everything before returning. Several routines share
 * one object layout: a word at +68 that is released and replaced, fields at +52, +60 and +64 that
 * are used and cleared, and a 64-byte block at +160 that is exchanged with a buffer before a call
 * on +224. The last routine fills the fields of a fresh object and returns its address in register
 * 2.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x406470
    /// </summary>
    public static unsafe void sub_00406470(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the OnReturn call;
        // every routine below starts the same way.
        if (RuntimeDispatcher.CheckEntry(0x406470u, ctx, ram)) return;
        // Reserves 64 bytes of stack; the spills below use offsets 0, 16, 32 and 48. The restores
        // at the end must use the same offsets and the matching +64.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // The incoming register 4 is copied to register 17 so the object base is still available
        // after the calls below; adding register 0 is a plain move.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // If the word at object+68 is non-zero, it is passed in register 4 to sub_004525B8 and the
        // field is then zeroed, so a stored value is handed on at most once.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u));
        var isZero = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 5 is kept in register 18 because its low bit is tested only after all three
        // call rounds below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isZero) {
        ctx->SetU64(31, 4220060UL);
        sub_004525B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(0));
        }
        ctx->SetU64(31, 4220072UL);
        // There are three rounds: call sub_003BD250, then call sub_003BFF60 with register 4 set to
        // the result in register 2 and register 5 set to an object field. The fields are +52, then
        // +64, then +60. The +64 and +60 fields are zeroed after their round; +52 is left
        // unchanged.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
        ctx->SetU64(31, 4220084UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 4220092UL);
        // The field is loaded into register 16, which this routine saves and restores, so it is
        // still available to become register 5 after sub_003BD250 returns.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4220104UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(0));
        ctx->SetU64(31, 4220116UL);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4220128UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Calls sub_003C0480 on the object only if bit 0 of the saved register 5 is set. For
        // example, 3 & 1 = 1 runs the call, while 2 & 1 = 0 skips it.
        ctx->SetU64(2, ctx->GetU64(18) & 1);
        var flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60u, ctx->GetU32(0));
        if (!flagClear) {
        ctx->SetU64(31, 4220148UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        }
        // Restores registers 16–18 and 31 from the frame and releases the 64 bytes before handing
        // register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x406510
    /// </summary>
    public static unsafe void sub_00406510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406510u, ctx, ram)) return;
        // Leaf routine with no frame: stores the low 32 bits of register 5 into the word at
        // register 4 + 56.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x406518
    /// </summary>
    public static unsafe void sub_00406518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406518u, ctx, ram)) return;
        // Multiplies register 5 by 12 as a signed 64-bit product. LO and HI receive the
        // sign-extended low and high halves, and register 3 receives the low half; for example, 5
        // × 12 = 60.
        ctx->SetS32(2, 12);
        var product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(3, (int)product);
        // Register 4 becomes base + 12 × register 5, the start of a 12-byte slot.
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        // The left/right load pair assembles the 8 bytes at register 6 through register 6 + 7 into
        // register 5 whatever their alignment. The word at +8 follows, so 12 bytes are read in
        // total.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(6));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        // The matching store pair writes those 8 bytes to slot + 4 through slot + 11, and the word
        // goes to +12, so the copy lands 4 bytes into the computed slot.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 11u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(7));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x406548
    /// </summary>
    public static unsafe void sub_00406548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406548u, ctx, ram)) return;
        // This frame is 48 bytes and holds registers 16, 17 and 31.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Same release step as sub_00406470: a non-zero word at object+68 goes to sub_004525B8,
        // and the field is then zeroed.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        var isZero = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isZero) {
        ctx->SetU64(31, 4220272UL);
        sub_004525B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
        }
        // Register 4 is built in two steps, 5832704 − 6384 = 5826320. It is passed to sub_004127D8
        // along with the saved register 5 and zeros in registers 6 and 7.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4220300UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        // The result of sub_004127D8 in register 2 becomes the new object+68 value, which the
        // release step above passes on the next time this routine runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4065A8
    /// </summary>
    public static unsafe void sub_004065A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4065A8u, ctx, ram)) return;
        // This frame is 112 bytes. Offsets 0–63 hold a 64-byte scratch block, 64 holds register
        // 31, 80 holds register 17 and 96 holds register 16.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // The first object moves to register 7 so that register 4 can point at the stack scratch
        // block.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The second object comes from register 5; register 16 points at its 64-byte block at
        // +160.
        ctx->SetS32(16, ctx->GetS32(17) + 160);
        // Copies that 64-byte block, in four 128-bit moves, into the buffer addressed by the first
        // object's +60 field.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 160u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 32u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 48u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetVec(2));
        ctx->SetU64(31, 4220408UL);
        // Calls sub_003DB2C8 with register 4 = scratch, register 5 = the first object's +64 field
        // and register 6 = the +160 block. The 64 bytes left in scratch are then written back over
        // +160 to +223.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 64u));
        sub_003DB2C8(ctx, ram);
        ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
        // Then sub_003C7878 is called with register 4 = second object + 224 and register 5 = the
        // scratch block, and afterwards sub_003EC258 is called with the second object.
        ctx->SetS32(4, ctx->GetS32(17) + 224);
        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetVec(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetVec(7));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetVec(3));
        ctx->SetU64(31, 4220452UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetVec(2));
        sub_003C7878(ctx, ram);
        ctx->SetU64(31, 4220460UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003EC258(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x406640
    /// </summary>
    public static unsafe void sub_00406640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406640u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Copies in the reverse direction from sub_004065A8 and has no sub_003DB2C8 step: the 64
        // bytes in the buffer addressed by the first object's +60 field are copied into the second
        // object's +160 to +223 block.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(16) + 160);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
        ctx->SetS32(4, ctx->GetS32(16) + 224);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
        // Register 5 keeps the buffer address for sub_003C7878, whose register 4 is second object
        // + 224; sub_003EC258 then receives the second object.
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 16u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 32u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 32u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 48u));
        ctx->SetU64(31, 4220548UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 48u, ctx->GetVec(2));
        sub_003C7878(ctx, ram);
        ctx->SetU64(31, 4220556UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003EC258(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4066A8
    /// </summary>
    public static unsafe void sub_004066A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4066A8u, ctx, ram)) return;
        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4066B0
    /// </summary>
    public static unsafe void sub_004066B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4066B0u, ctx, ram)) return;
        // Stores register 6 at register 4 + 4 and register 5 at register 4, filling a two-word
        // record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4066C0
    /// </summary>
    public static unsafe void sub_004066C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4066C0u, ctx, ram)) return;
        // Has no effect beyond the entry check and the return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4066C8
    /// </summary>
    public static unsafe void sub_004066C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4066C8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4066D0
    /// </summary>
    public static unsafe void sub_004066D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4066D0u, ctx, ram)) return;
        // Returns 1 in register 2.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4066D8
    /// </summary>
    public static unsafe void sub_004066D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4066D8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 2 becomes 5242880 + 1800 = 5244680 and is stored at register 4 + 8 whether or
        // not the call below runs.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 1800);
        // sub_003C0480 runs only if bit 0 of register 5 is set, with the object still in register
        // 4, the same test as in sub_00406470.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        if (!flagClear) {
        ctx->SetU64(31, 4220668UL);
        sub_003C0480(ctx, ram);
        }
        // Only register 31 was saved, in a 16-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x406708
    /// </summary>
    public static unsafe void sub_00406708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406708u, ctx, ram)) return;
        // Stores register 3 at register 4 + 8, then continues straight into sub_00406710, which
        // performs the return for both routines.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
        sub_00406710(ctx, ram);
    }

    /// <summary>
    /// Recompiled from 0x406710
    /// </summary>
    public static unsafe void sub_00406710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406710u, ctx, ram)) return;
        // This frame is 64 bytes and saves registers 16–18 and 31; register 18 keeps the object
        // from register 4.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Indirect call through a table: the word at object+8 points to a table. That table's
        // signed 16-bit entry at +40 is added to the object to form register 4, and its word at
        // +44 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        var target = ctx->GetU32(2);
        ctx->SetU64(31, 4220732UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // A non-zero register 2 from that call skips the block below; a zero result runs three
        // more table calls.
        var isNonZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!isNonZero) {
        // The word at 4849664 + 1832 is an object whose table, at its first word, supplies entries
        // +144 and +148. That call receives register 5 = 0.
        ctx->SetS32(17, 4849664);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
        var target2 = ctx->GetU32(2);
        ctx->SetU64(31, 4220772UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        // The returned object is kept in register 16, and the call goes through the table at its
        // +96 word, entries +608 and +612. That call receives register 5 = the original object.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 608u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 612u));
        var target3 = ctx->GetU32(3);
        ctx->SetU64(31, 4220800UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        // The +1832 word is read again, and its table entries +152 and +156 are called with
        // register 5 = the object returned earlier.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
        var target4 = ctx->GetU32(2);
        ctx->SetU64(31, 4220828UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target4, ctx, ram);
        // Register 16 was already restored before the branch, but this path used it as scratch, so
        // it is restored again here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x4067B8
    /// </summary>
    public static unsafe void sub_004067B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4067B8u, ctx, ram)) return;
        // Sets up the object at register 4 and returns its address in register 2; only registers
        // 16 and 31 are saved.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Stores 5242880 + 3176 = 5246056 at object+96, then calls sub_003DE498 with register 4 =
        // object + 92.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 3176);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 92);
        ctx->SetU64(31, 4220892UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(2));
        sub_003DE498(ctx, ram);
        // After the call, the word at +32 and the byte at +24 are zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        // The loop writes 255 to the words at +48, +44, +40 and +36. Register 3 counts 3, 2, 1, 0
        // and the loop stops when it drops to −1, while register 2 moves down 4 bytes each pass.
        ctx->SetS32(4, 255);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 24u, (byte)ctx->GetU32(0));
        ctx->SetS32(3, 3);
        ctx->SetS32(2, ctx->GetS32(16) + 48);
        bool keepGoing;
        do {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        keepGoing = ctx->GetS64(3) >= 0;
        ctx->SetS32(2, ctx->GetS32(2) + -4);
        } while (keepGoing);
        // Register 2 now returns the object; the fields at +52 to +64, +84 and +88 are cleared to
        // zero.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
