/*
 * Three routines that build or share a record holding a run of 16-bit units, working on the
 * register file in ctx and the memory in ram. Each routine takes pointers to handle words in
 * registers 4 and 5, keeps its working values in registers 16–20 after saving them on the stack,
 * and returns the destination handle pointer in register 2. A record is 16 bytes: +0 points to the
 * unit buffer, +4 holds the length, +8 holds the capacity (length plus one) and +12 holds a count.
 * sub_0025E8B0 and sub_0025EB10 reuse a source record by raising that count unless it reads -1.
 * Otherwise they copy its units into a new record, and sub_0025EB10 also lowers the count of the
 * record the destination held before.
 */
using Castaway.Core;


namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Copies a slice of the record behind the handle in register 5 into the handle at register 4,
    /// taking the start unit from register 6 and the unit count from register 7.
    /// </summary>
    public static void sub_0025E8B0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry means the dispatcher has taken this entry, so the method
        // returns before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x25e8b0, ctx, ram)) return;
        // Opens a 96-byte frame: registers 16–20 are saved as 128-bit values at offsets 16–80 and
        // the return address at offset 0, and the end of the method restores them from the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        // Register 18 keeps the source handle, 20 the destination handle, 16 the count and 19 the
        // start, so the values survive the calls below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x25e8dc + 8);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The result of this first call is overwritten by the next call before it is read.
        sub_00261F98(ctx, ram);
        ctx->SetU64(31, 0x25e8e4 + 8);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // Length minus start is compared unsigned with the count, and the count is lowered to that
        // difference when it is smaller: a length of 10, start 4 and count 20 give 6 < 20, so the
        // count becomes 6.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(16)) ? 1u : 0u);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetU64(31, 0x25e8fc + 8);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(19));
        }
        ctx->SetU64(31, 0x25e908 + 8);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // The source record is shared only when the count equals the value sub_00261F98 returns
        // here.
        if (ctx->GetU64(16) == ctx->GetU64(2)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // -65536 sign-extended and ORed with 65535 gives all ones, the -1 that marks a record
        // whose count at +12 must not be raised.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
        // The destination handle takes the source record and its count at +12 goes up by one.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // The flag is always 1, so the store below runs and control then always jumps to L2.
        int _delay_slot_5 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
        if (_delay_slot_5 != 0) {
        goto L2;
        }
        }
        }
        // A new record is obtained by passing the result of sub_003BD250, a size of 16 and a zero
        // to sub_003BFB58; the pointer returned is kept in register 17.
        ctx->SetU64(31, 0x25e944 + 8);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x25e954 + 8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // Length and capacity both start at the count. With a count of zero, control jumps to the
        // store of a null buffer pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
        bool _cond_0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
        if (!_cond_0) {
        // The capacity grows by one unit for the zero terminator, and the buffer request is
        // capacity times two bytes: a count of 5 gives capacity 6 and 12 bytes.
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        bool _cond_1 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
        // If the count plus one wraps to zero, no buffer is requested and +0 is set to zero
        // instead.
        if (!_cond_1) {
        ctx->SetU64(31, 0x25e978 + 8);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
        ctx->SetU64(31, 0x25e988 + 8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        int _delay_slot_6 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (_delay_slot_6 != 0) {
        goto L0;
        }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        L0:
        ctx->SetU64(31, 0x25e9a0 + 8);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // When sub_00261F98 returns zero the copy source base is zero; otherwise it is the first
        // word of the source record, its buffer pointer.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        // The source address is the base plus start times two, so a start of 4 begins 8 bytes in.
        ctx->SetS32(5, (int)ctx->GetU32(19) << 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetU64(31, 0x25e9c8 + 8);
        // sub_0047C384 gets the destination buffer, the source address and length times two bytes.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
        sub_0047C384(ctx, ram);
        // The terminator goes at buffer plus length times two: a length of 6 writes a zero unit at
        // byte 12, the last unit of a capacity of 7.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        int _delay_slot_7 = 1;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
        if (_delay_slot_7 != 0) {
        goto L1;
        }
        }
        // Reached only when the count is zero, leaving buffer, length and capacity all zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        L1:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(17));
        L2:
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // The restored return address is passed to the dispatcher, which resumes the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds a new record in the handle at register 4 from the data at register 5, using the
    /// result of sub_003DFC40 on that data as the unit length.
    /// </summary>
    public static void sub_0025EA20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x25ea20, ctx, ram)) return;
        // Opens an 80-byte frame saving registers 16–19 and the return address, restored in the
        // same layout at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x25ea3c + 8);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x25ea4c + 8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // A zero source pointer skips sub_003DFC40 and gives length and capacity zero.
        bool _cond_0 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (!_cond_0) {
        ctx->SetU64(31, 0x25ea5c + 8);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        int _delay_slot_5 = 1;
        // The flag is always 1, so length is stored at +4 and control then always jumps to L0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        if (_delay_slot_5 != 0) {
        goto L0;
        }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        L0:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        bool _cond_1 = ctx->GetU64(5) == ctx->GetU64(0);
        // The capacity is length plus one unit for the terminator; a length of zero skips the
        // buffer and stores a null pointer at +0.
        ctx->SetS32(16, ctx->GetS32(5) + 1);
        if (!_cond_1) {
        bool _cond_2 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
        // If length plus one wraps to zero, the buffer pointer becomes zero rather than requesting
        // a buffer.
        if (!_cond_2) {
        ctx->SetU64(31, 0x25ea8c + 8);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
        ctx->SetU64(31, 0x25ea9c + 8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        int _delay_slot_6 = 1;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        if (_delay_slot_6 != 0) {
        goto L1;
        }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        L1:
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // The buffer pointer is stored at +0 before the copy so the terminator step below can read
        // it back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        ctx->SetU64(31, 0x25eac0 + 8);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
        // Copies length times two bytes from the source pointer into the new buffer, then a zero
        // unit is written just past them.
        sub_0047C384(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        int _delay_slot_7 = 1;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
        if (_delay_slot_7 != 0) {
        goto L2;
        }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        L2:
        ctx->SetS32(3, 1);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Assigns the record behind the handle at register 5 to the handle at register 4, releasing
    /// what the destination held before.
    /// </summary>
    public static void sub_0025EB10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x25eb10, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // When both handle pointers are equal, nothing is changed and the destination pointer is
        // returned.
        bool _cond_0 = ctx->GetU64(18) == ctx->GetU64(19);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_cond_0) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        // Lowers the count at +12 of the record the destination held; the value is then read back
        // to decide whether that record is dropped.
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        } else {
        ctx->SetU64(31, 0x25eb54 + 8);
        ctx->SetS32(5, 2);
        // At a count of zero the old record goes to sub_002614F8 with 2 in register 5, and then to
        // sub_003BFF60 together with the result of sub_003BD250.
        sub_002614F8(ctx, ram);
        ctx->SetU64(31, 0x25eb5c + 8);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x25eb68 + 8);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        // From here the steps match sub_0025E8B0: a source count other than -1 is raised and the
        // source record is shared.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        int _delay_slot_5 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
        if (_delay_slot_5 != 0) {
        goto L2;
        }
        }
        ctx->SetU64(31, 0x25eb9c + 8);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x25ebac + 8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x25ebb8 + 8);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The copy length is the value sub_00261F98 returns for the source handle, with no start
        // offset.
        sub_00261F98(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        bool _cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        if (!_cond_1) {
        ctx->SetS32(16, ctx->GetS32(2) + 1);
        bool _cond_2 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
        // A length of 0xFFFFFFFF wraps the capacity to zero, so no buffer is requested and +0
        // becomes zero.
        if (!_cond_2) {
        ctx->SetU64(31, 0x25ebd8 + 8);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
        ctx->SetU64(31, 0x25ebe8 + 8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        int _delay_slot_6 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (_delay_slot_6 != 0) {
        goto L0;
        }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        L0:
        ctx->SetU64(31, 0x25ec00 + 8);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // Register 5, the copy source, is the source buffer pointer when sub_00261F98 returns
        // nonzero and zero otherwise.
        bool _cond_3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond_3) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(31, 0x25ec20 + 8);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
        sub_0047C384(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        int _delay_slot_7 = 1;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
        if (_delay_slot_7 != 0) {
        goto L1;
        }
        }
        // Reached only for a zero length, leaving +0 null.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        L1:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        // The destination handle now owns a new record with a count of 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
        }
        L2:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
