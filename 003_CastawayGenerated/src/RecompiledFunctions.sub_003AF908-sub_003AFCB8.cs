/*
 * Six routines that operate on guest memory through CpuContext registers. Arguments arrive in
 * registers 4–7, the result goes back in register 2, and register 29 serves as the stack pointer.
 * sub_003AF908 builds the object at register 4: it stamps addresses at offset 8, clears and copies
 * fields from a source object, picks one of two helpers from a bit test, and calls through
 * per-object tables, updating two pointer fields. The four short routines call either sub_003AF620
 * or sub_003AF908 with 43 or 44, then overwrite offsets 8 and 52. Every routine saves its callee
 * registers and register 31 in a stack frame and restores them before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the destination object in r4, the value passed on to sub_003ACB48 in r5, a source
    /// object in r6 and another object in r7. It returns the destination in r2.
    /// </summary>
    public static void sub_003AF908(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, so none of the register or
        // memory effects below happen.
        if (RuntimeDispatcher.CheckEntry(3864840u, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16–20 are saved as 128-bit values at offsets 16–80 and
        // r31 at offset 0; the restores at the end read the same offsets, so the two must change
        // together.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Adding register 0 copies a value. The destination stays in r18, r7 in r16 and r6 in r19,
        // because r4–r7 are overwritten for each call below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Before each call, r31 gets the point to resume at; 3864884 is 44 bytes past the entry
        // address 3864840.
        ctx->SetU64(31, 3864884ul);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // Receives r4–r7 exactly as this routine got them, so the 43 or 44 set by the wrappers
        // reaches this call in r5.
        sub_003ACB48(ctx, ram);
        // Stores 5177344 + 4928 = 5182272 at destination+8, then calls sub_003A2418 with
        // destination+12 and 8.
        ctx->SetS32(3, unchecked(5177344));
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + 12));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4928));
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3864908ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        // Zeroes the low byte at +32, then reads the word back and clears bits 8 and 9 with the
        // -257 and -513 masks; for example 0x12345FFF becomes 0x12345C00.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 32, (byte)(ctx->GetU32(0) & 0xFF));
        ctx->SetS32(4, unchecked(-257));
        ctx->SetS32(5, unchecked(-513));
        ctx->SetS32(2, unchecked(5177344));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
        // 5177344 + 24520 = 5201864 replaces the value written at +8 before the sub_003A2418 call.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 24520));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        // Field layout: +36 holds the r7 object, +40 gets a zero placeholder that a branch below
        // fills, +48 is a zeroed halfword, and +44 is copied from source+44.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(16));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 48, (ushort)(ctx->GetU32(0) & 0xFFFF));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(2));
        // Tests the first word of the r7 object. r6 becomes 1 only when its top seven bits give a
        // value from 12 to 19 and bit 4 is set. Example: 0x18000010 >> 25 = 12, and 12 - 12 = 0 <
        // 8; then (0x18000010 >> 4) & 1 = 1. A top value below 12 wraps to a large unsigned number
        // and fails the < 8 test.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -12));
        ctx->SetU64(2, ctx->GetU64(2) < 8 ? 1u : 0);
        bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond)
        {
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(6, ctx->GetU64(2) & 1);
        }
        // A set r6 calls sub_0038D080 with the r7 object; otherwise sub_00361640 is called with 0.
        // Either way, the callee's r2 lands at destination+40.
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 3865016ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0038D080(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(31, 3865032ul);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00361640(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(2));
        }
        // When +44 is nonzero, dispatches through that object. The word at its +8 points to an
        // entry: the signed halfword at entry+8 is added to the object pointer to form r4, and the
        // word at entry+12 is the function called. r5 = 5200776, r6 = 5200552 and r7 = 317.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
        ctx->SetS32(16, unchecked(5177344));
        _cond = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(17, unchecked(5177344));
        if (!_cond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(5, unchecked(ctx->GetS32(16) + 23432));
            ctx->SetS32(6, unchecked(ctx->GetS32(17) + 23208));
            ctx->SetS32(7, 317);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint _fnAddr = ctx->GetU32(3);
            ctx->SetU64(31, 3865084ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_fnAddr, ctx, ram);
        }
        // The objects at +36 and +40 are then dispatched the same way unconditionally, with 318
        // and 319 in r7.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
        // r16 and r17 only gain their offsets here. The branch above added them into r5 and r6
        // itself, so both paths pass the same two addresses.
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 23432));
        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 23208));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, 318);
        // r20 = source+12 and r19 = destination+12, so the later +8 and +12 offsets reach fields
        // 20 and 24 of each object.
        ctx->SetS32(20, unchecked(ctx->GetS32(19) + 12));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(19, unchecked(ctx->GetS32(18) + 12));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        uint _fnAddr_1 = ctx->GetU32(2);
        ctx->SetU64(31, 3865136ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_fnAddr_1, ctx, ram);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, 319);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint _fnAddr_2 = ctx->GetU32(3);
        ctx->SetU64(31, 3865172ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_fnAddr_2, ctx, ram);
        // Increments the halfword at +92 of the +40 object; masking to 16 bits wraps 65535 to 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 92));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 92, (ushort)(ctx->GetU32(2) & 0xFFFF));
        // If source field 24 is nonzero, dispatches through its entry at +8/+12 with r7 = 102, r5
        // = 5198440 and r6 = 5198312.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
        _cond = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(5177344));
        if (!_cond)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(6, unchecked(5177344));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 21096));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 20968));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            ctx->SetS32(7, 102);
            uint _fnAddr_3 = ctx->GetU32(2);
            ctx->SetU64(31, 3865236ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_fnAddr_3, ctx, ram);
        }
        // The old destination field 24 is dispatched through the second entry (+16/+20) with 103,
        // and is overwritten only after that call. When both fields hold the same pointer, the
        // incoming call runs first.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
        _cond = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(5177344));
        if (!_cond)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, unchecked(5177344));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 21096));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 20968));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 103);
            uint _fnAddr_4 = ctx->GetU32(2);
            ctx->SetU64(31, 3865284ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_fnAddr_4, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(16));
        // Field 20 repeats the same pattern: 80 for the incoming value and 81 for the old one,
        // with r5 = 5177344 + 20920 = 5198264.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        _cond = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(5177344));
        if (!_cond)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(6, unchecked(5177344));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 20920));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 20968));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            ctx->SetS32(7, 80);
            uint _fnAddr_5 = ctx->GetU32(2);
            ctx->SetU64(31, 3865336ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_fnAddr_5, ctx, ram);
        }
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        _cond = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(5177344));
        if (!_cond)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, unchecked(5177344));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 20920));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 20968));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 81);
            uint _fnAddr_6 = ctx->GetU32(2);
            ctx->SetU64(31, 3865384ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_fnAddr_6, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(16));
        // Returns the destination in r2, then reloads the saved registers and releases the frame.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        // Resumes at the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in r4 and flags in r5.
    /// </summary>
    public static void sub_003AFB50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3865424u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(2, unchecked(5177344));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // 5177344 + 17464 = 5194808 is written at object+8 before either call runs.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 17464));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 12));
        ctx->SetU64(31, 3865472ul);
        ctx->SetS32(5, 2);
        // Calls sub_003A2478 with object+12 and 2, then sub_003ACCC8 with the object and 0.
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3865484ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // Only bit 0 of the incoming r5 counts: 3 leads to the call below, 2 skips it.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked(5439488));
        if (!_cond)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 5439488 + 4294940956 wraps modulo 2^32 to 5413148. The word read there goes in r4,
            // with the object in r5 and 52 in r6.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940956u)));
            ctx->SetU64(31, 3865512ul);
            ctx->SetS32(6, 52);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003AF620 with the object, 43, the incoming r5 in r6, r7 untouched, and 1 in r8.
    /// Afterwards it sets +52 from the incoming r6 and returns the object.
    /// </summary>
    public static void sub_003AFBC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3865536u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(8, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 3865576ul);
        ctx->SetS32(5, 43);
        sub_003AF620(ctx, ram);
        ctx->SetS32(3, unchecked(5177344));
        // Both stores come after the call, so they override anything sub_003AF620 left at +8 or
        // +52. The address is 5177344 + 24304 = 5201648.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(17));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 24304));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003AF908 with the destination, 43, the incoming r5 as its source and the incoming
    /// r6 as its r7 object. The incoming r6 is therefore the object stored at +36 and bit-tested
    /// there.
    /// </summary>
    public static void sub_003AFC10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3865616u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3865656ul);
        ctx->SetS32(5, 43);
        sub_003AF908(ctx, ram);
        ctx->SetS32(3, unchecked(5177344));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 24304));
        // The restores are interleaved, and each saved register is last used before it is
        // reloaded.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        // Unlike sub_003AFBC0, +52 is copied from source+52 rather than taken from an argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_003AFBC0 but with 44 and 5177344 + 24088 = 5201432.
    /// </summary>
    public static void sub_003AFC68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3865704u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(8, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 3865744ul);
        ctx->SetS32(5, 44);
        sub_003AF620(ctx, ram);
        ctx->SetS32(3, unchecked(5177344));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(17));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 24088));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_003AFC10 but with 44 and the address 5201432 at +8.
    /// </summary>
    public static void sub_003AFCB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3865784u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3865824ul);
        ctx->SetS32(5, 44);
        sub_003AF908(ctx, ram);
        ctx->SetS32(3, unchecked(5177344));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 24088));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
