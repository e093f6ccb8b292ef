/*
 * Three routines work on a CPU register context and a RAM buffer. They take their arguments from
 * numbered registers and touch memory only through Ps2Memory. Each one starts with
 * RuntimeDispatcher.CheckEntry and leaves through RuntimeDispatcher.OnReturn with the address held
 * in register 31; other routines are reached by a direct call or through
 * RuntimeDispatcher.CallIndirect. sub_00230330 and sub_002303E0 pick a case from a 16-bit code in
 * register 6 and write words at fixed offsets of a record whose address they read from the fixed
 * word at 0x00510000-22872. sub_002303E0 also walks a table of entry pointers bounded by a start
 * word and an end word, and it calls per-object function addresses held in a list. sub_00230658
 * fills bytes equal to 255 in one record from bytes of another.
 */
#pragma warning disable CS0219
#pragma warning disable CS8981

namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers 6 and 5 hold 16-bit values, a code and an argument. Code 2 sets offset 1152 of the
    /// record and calls sub_002E1D88. Code 3 sets offset 1148 and may clear a halfword of a second
    /// record. Any other code sets offset 1164; code 5 then sets 1148 and stores the argument at
    /// 1168, while every other code sets 1156 and stores 1 at 1168.
    /// </summary>
    public static unsafe void sub_00230330(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the routine returns at once, before any stack space
        // is taken.
        if (RuntimeDispatcher.CheckEntry(0x00230330, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 16);
        (*ctx).SetS32(6, (int)(*ctx).GetU32(6) << 16);
        // Register 31 is saved in the 16 reserved bytes because the code-2 path overwrites it
        // before its call. Every exit reloads it from this slot and releases the 16 bytes before
        // returning through it.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
        (*ctx).SetS32(2, 2);
        // The shift pair above sign-extends the low 16 bits, so a register holding 0x00010002
        // compares equal to 2 here.
        bool _bc1tl_1 = (*ctx).GetU64(6) != (*ctx).GetU64(2);
        (*ctx).SetS32(5, (*ctx).GetS32(5) >> 16);
        if (!_bc1tl_1)
        {
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetS32(4, 1);
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(-22872)))));
            (*ctx).SetS32(5, 0x00510000);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(1152)), (*ctx).GetU32(4));
            (*ctx).SetU64(31, 0x0023036CUL);
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(19456)))));
            // sub_002E1D88 receives the word at 0x00510000+19456 in register 4 and 0x00510000 in
            // register 5. The sign-extended argument that was in register 5 is dropped on this
            // path.
            sub_002E1D88(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }
        (*ctx).SetS32(2, 3);
        // Register 2 is set to 0x00510000 after this test in both outcomes, so the code-3 path and
        // the default path share that base.
        bool _bc1tl_4 = (*ctx).GetU64(6) != (*ctx).GetU64(2);
        (*ctx).SetS32(2, 0x00510000);
        if (!_bc1tl_4)
        {
            (*ctx).SetS32(3, 0x00510000);
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(-22872)))));
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(-22868)))));
            // Code 3 sets offset 1148 of the first record. It then looks at the halfword at offset
            // 18 of the record named by the word at 0x00510000-22868.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + unchecked((uint)(1148)), (*ctx).GetU32(5));
            (*ctx).SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(18)))));
            // The halfword is cleared only when it reads exactly 1; any other value, including
            // negative ones after sign extension, is left as it is.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(5))
            {
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(18)), unchecked((ushort)(*ctx).GetU32(0)));
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }
        (*ctx).SetS32(4, 1);
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(-22872)))));
        (*ctx).SetS32(3, 5);
        bool _bc1tl_7 = (*ctx).GetU64(6) != (*ctx).GetU64(3);
        // Offset 1164 is set to 1 for every code that gets past the tests for 2 and 3, before the
        // code-5 test takes effect.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(1164)), (*ctx).GetU32(4));
        if (!_bc1tl_7)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(1148)), (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(1168)), (*ctx).GetU32(5));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(1156)), (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(1168)), (*ctx).GetU32(4));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
    /// <summary>
    /// Does work only when the sign-extended code in register 6 is 5; for any other code it saves
    /// and restores registers and writes nothing else. Register 4 points to a record whose six
    /// halfwords at offsets 114 to 124 hold 1-based table indices. The 16-bit values in registers 5
    /// and 7 are later stored at offsets 1168 and 520 of the record.
    /// </summary>
    public static unsafe void sub_002303E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002303E0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 16);
        (*ctx).SetS32(6, (int)(*ctx).GetU32(6) << 16);
        (*ctx).SetS32(7, (int)(*ctx).GetU32(7) << 16);
        // Registers 16 to 19 go into 128-bit slots at offsets 16 to 64 of the 80-byte frame, and
        // register 31 goes to offset 0. The body reuses these registers around indirect calls, and
        // every exit reloads them from the same slots.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(64)), (*ctx).GetVec(16));
        (*ctx).SetS32(12, (*ctx).GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(48)), (*ctx).GetVec(17));
        (*ctx).SetS32(7, (*ctx).GetS32(7) >> 16);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(32)), (*ctx).GetVec(18));
        (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(16)), (*ctx).GetVec(19));
        (*ctx).SetS32(2, 5);
        bool _bc1tl_10 = (*ctx).GetU64(6) != (*ctx).GetU64(2);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!_bc1tl_10)
        {
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 114);
            (*ctx).SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(-22868)))));
            (*ctx).SetU64(13, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10))));
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4u)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // Register 10 holds the address of two words, a start pointer and an end pointer.
            // Their difference shifted right by 2 is the number of 4-byte entries; for example,
            // start 0x100 and end 0x10C give 3. A count of zero skips the first search and yields
            // index 0.
            bool _bc1t_13 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(19, 0x00510000);
            if (!_bc1t_13)
            {
                (*ctx).SetU64(8, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(3) + -4);
                (*ctx).SetS32(6, 65536);
                (*ctx).SetS32(9, 65536);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                // Finds the first non-zero entry and leaves its 1-based position in register 2, or
                // 0 when every entry is zero. The position is kept in the upper half of register
                // 6, so each step adds 65536 and a right shift by 16 recovers it; with entries 0,
                // 0, X the loop exits with 3.
                while (true)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 16);
                    bool _bc1tl_15 = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + (*ctx).GetS32(9));
                    if (_bc1tl_15)
                    {
                        break;
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(8) ? 1UL : 0UL);
                    // Stops after the last entry: once the position equals the count, the unsigned
                    // less-than test fails and the result becomes 0.
                    bool _bne_12 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    if (!(_bne_12))
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        break;
                    }
                }
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) >> 16);
            // The found position is sign-extended from 16 bits; zero means no entry qualifies, and
            // the clearing loop is skipped.
            bool _bc1t_17 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 0x00510000);
            if (!_bc1t_17)
            {
                (*ctx).SetS32(11, 65536);
                // Visits every non-zero entry in table order. For each one it clears the halfword
                // at offset 194 of the current entry, then scans forward from the next slot for
                // another non-zero entry, and stops when none is left.
                while (true)
                {
                    bool _blez_2 = (*ctx).GetS64(5) <= 0L;
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Start and end are read again on each pass, so the count reflects the table
                    // as it stands now. A position larger than the count gives a zero entry
                    // pointer.
                    if (!_blez_2)
                    {
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4u)));
                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10))));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(5) ? 1UL : 0UL);
                        bool _bc1tl_19 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (!_bc1tl_19)
                        {
                            (*ctx).SetS32(2, (*ctx).GetS32(5) + -1);
                            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 2)));
                            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
                        }
                    }
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(194)), unchecked((ushort)(*ctx).GetU32(0)));
                    (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10))));
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(8));
                    (*ctx).SetS32(6, (*ctx).GetS32(2) >> 2);
                    (*ctx).SetU64(3, (*ctx).GetU64(5) < (*ctx).GetU64(6) ? 1UL : 0UL);
                    bool _bc1t_21 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(5) << 2)));
                    // The forward scan begins at the slot just after the current position. For
                    // position 2 it reads start+8 and reports position 3 if that entry is
                    // non-zero. When the current position is already the last one, the result is
                    // 0.
                    if (!_bc1t_21)
                    {
                        (*ctx).SetU64(9, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + -4);
                        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(5) << 16)));
                        (*ctx).SetS32(6, (*ctx).GetS32(2) + (*ctx).GetS32(8));
                        (*ctx).SetS32(5, (*ctx).GetS32(3) + (*ctx).GetS32(11));
                        (*ctx).SetS32(8, 65536);
                        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4);
                        while (true)
                        {
                            (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 16);
                            // This uses the same packed scheme as the first search: the position
                            // sits in the upper half of register 5, and the entry address is in
                            // register 6.
                            bool _bc1tl_23 = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(8));
                            if (_bc1tl_23)
                            {
                                break;
                            }
                            (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(9) ? 1UL : 0UL);
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            {
                                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                break;
                            }
                            (*ctx).SetS32(6, (*ctx).GetS32(6) + 4);
                        }
                    }
                    else
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 16)));
                    (*ctx).SetS32(5, (*ctx).GetS32(2) >> 16);
                    // Register 2 is reset to 0x00510000 on every exit, and the slot loop below
                    // uses it as its base.
                    bool _bne_15 = (*ctx).GetU64(5) != (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 0x00510000);
                    if (!(_bne_15))
                    {
                        break;
                    }
                }
            }
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(9, (*ctx).GetS32(2) + 19760);
            (*ctx).SetS32(8, 5);
            // Runs exactly six times. Register 8 starts at 5, drops by one each pass, and the loop
            // ends when it goes below zero. Register 6 steps through the halfwords at offsets 114,
            // 116, up to 124 of the caller's record.
            while (true)
            {
                // A zero pointer in register 4 skips the lookup but still uses up a pass.
                if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(8, (*ctx).GetS32(8) + -1);
                }
                else
                {
                    (*ctx).SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6))));
                    bool _bgtz_1 = (*ctx).GetS64(3) > 0L;
                    // Indices of zero or below are skipped. A positive index larger than the
                    // current count yields a zero entry, so nothing is written for that slot.
                    if (!_bgtz_1)
                    {
                        (*ctx).SetS32(8, (*ctx).GetS32(8) + -1);
                    }
                    else
                    {
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4u)));
                        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10))));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(3) ? 1UL : 0UL);
                        bool _bgtz_4 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                        (*ctx).SetS32(2, (*ctx).GetS32(3) + -1);
                        if (_bgtz_4)
                        {
                            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                        else
                        {
                            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) << 2)));
                            (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(2));
                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
                            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        }
                        bool _beq_6 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                        (*ctx).SetS32(8, (*ctx).GetS32(8) + -1);
                        // For a non-zero entry, the halfword at offset 60 of the object named by
                        // the word at 0x00510000+19760+376 is copied to offset 194 of that entry.
                        // For example, index 2 updates the entry stored at start+4.
                        if (!_beq_6)
                        {
                            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + unchecked((uint)(376)))));
                            (*ctx).SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(60)))));
                            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(194)), unchecked((ushort)(*ctx).GetU32(3)));
                        }
                    }
                }
                bool _bgez_8 = (*ctx).GetS64(8) >= 0L;
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 2);
                if (!_bgez_8)
                {
                    break;
                }
            }
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + unchecked((uint)(-22872)))));
            (*ctx).SetS32(4, 1);
            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(13) + unchecked((uint)(-22868)))));
            (*ctx).SetS32(2, 0x00510000);
            // The record named by the word at 0x00510000-22872 receives the register-7 argument at
            // offset 520 and the register-5 argument at offset 1168. It also has offsets 1148 and
            // 1164 set to 1.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(520)), (*ctx).GetU32(7));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 19376);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(1168)), (*ctx).GetU32(12));
            (*ctx).SetS32(6, (*ctx).GetS32(5) + 176);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(1148)), (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(1164)), (*ctx).GetU32(4));
            (*ctx).SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(172)))));
            (*ctx).SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(176)))));
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u)));
            // Register 16 walks the words from offset 176 of the table holder up to the end
            // pointer stored at offset 180. Register 18 holds the target value read from
            // 0x00510000+19376+172. An empty range leaves register 7 at 0.
            bool _bc1t_24 = (*ctx).GetU64(16) == (*ctx).GetU64(2);
            (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            if (!_bc1t_24)
            {
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
                // Each listed word points to an object whose first word points to a record. The
                // signed halfword at offset 168 of that record is added to the object address to
                // form register 4, and the word at offset 172 is the address called. The first
                // object whose call returns the target value is kept in register 7.
                while (true)
                {
                    (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))));
                    (*ctx).SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(168)))));
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(172)))));
                    uint _jalr_1 = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x002305FCUL);
                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jalr_1, ctx, ram);
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(18))
                    {
                        (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
                        break;
                    }
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u)));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                    // The end pointer is read again through register 17 after each call rather
                    // than kept in a register, so the walk uses the value at offset 180 as it
                    // stands after the call.
                    if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
                    {
                        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        break;
                    }
                    (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
                }
            }
            else
            {
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            // When an object matched, the address in the word at offset 196 of its record is
            // called. Register 4 is set to the object address plus the halfword at offset 192, and
            // register 5 holds the current word at offset 1168 of the record.
            bool _bc1t_26 = (*ctx).GetU64(7) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + unchecked((uint)(-22872)))));
            if (!_bc1t_26)
            {
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7))));
                (*ctx).SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(192)))));
                (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(196)))));
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(1168)))));
                uint _jalr_3 = (*ctx).GetU32(6);
                (*ctx).SetU64(31, 0x0023063CUL);
                (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(_jalr_3, ctx, ram);
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(64))));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(48))));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(32))));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)(16))));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // All exits meet here: registers 16 to 19 and 31 are reloaded from the frame before the 80
        // bytes are released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
    /// <summary>
    /// Bytes at offsets 2, 3, 4, 6 and 0 of the record in register 5 that equal 255 are replaced
    /// with one more than the byte at offset 114, 118, 120, 116 or 122 of the record in register 4,
    /// paired in that order. Other bytes stay as they are, and the sum is cut to 8 bits, so a
    /// source byte of 255 writes 0. No stack space is used.
    /// </summary>
    public static unsafe void sub_00230658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00230658, ctx, ram)) return;
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(2))));
        (*ctx).SetS32(3, 255);
        // Both branches load the next target byte, so the following test always sees it whether or
        // not this byte was replaced.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(3))));
        }
        else
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + unchecked((uint)(114))));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            // Example: with 4 at offset 114 of the source record, 5 is stored at offset 2.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(2)), unchecked((byte)(*ctx).GetU32(2)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(3))));
        }
        if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(4))));
        }
        else
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 118u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(3)), unchecked((byte)(*ctx).GetU32(2)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(4))));
        }
        if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(6))));
        }
        else
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 120u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(4)), unchecked((byte)(*ctx).GetU32(2)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(6))));
        }
        if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5)));
        }
        else
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 116u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + unchecked((uint)(6)), unchecked((byte)(*ctx).GetU32(2)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5)));
        }
        // The last byte, at offset 0, has no byte after it to preload, so only the replacing
        // branch is needed.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 122u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5), unchecked((byte)(*ctx).GetU32(2)));
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
