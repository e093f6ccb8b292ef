/*
 * Six routines work on an object whose pointer arrives in register 4, using the register file in
 * CpuContext and the emulated memory in ram. Each begins with RuntimeDispatcher.CheckEntry and
 * ends by passing register 31 to RuntimeDispatcher.OnReturn. All but the leaf sub_00406AA8 build a
 * stack frame below register 29 holding registers 16–18 and 31, and restore them before returning.
 * Table calls read a signed halfword and a target word from the table addressed by object offset
 * 96, add the halfword to the object pointer to form register 4, and go through CallIndirect.
 * sub_00406890 fills the slot-pool fields at offsets 0–32, sub_004069F0 hands out 8-byte slots
 * from them, and sub_00406AA8 marks the slot at the old cursor when a new block is taken.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Records the second argument, points object offset 96 at a fixed table address, calls
    /// sub_003DE4A8, and calls sub_003C0480 only when bit 0 of the second argument is set.
    /// </summary>
    public static unsafe void sub_00406838(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns before register 29 moves, so nothing is
        // saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x406838, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5242880);
        // The saves at sp+32, sp+16 and sp+0 must match the reloads at the end, and must change
        // together with the 48-byte frame adjustment.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 3176);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 92);
        // The address built in register 2 (5242880 + 3176) becomes offset 96, the field that
        // sub_00406890, sub_00406948 and sub_00406AB8 read their table entries from.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 96, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 4221032ul);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 92));
        // sub_003DE4A8 receives the address of object offset 92 in register 4 and the word stored
        // there in register 5.
        sub_003DE4A8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        // Only bit 0 decides: a second argument of 5 calls sub_003C0480, while 4 skips it. The
        // test is taken before register 16 is reloaded, because the reload overwrites the masked
        // bit.
        bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        if (!b)
        {
            (*ctx).SetU64(31, 4221052ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // Register 16 is reloaded after this call, so it ends with its entry value on either
            // path.
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Stores the second argument, makes two table calls, stores the second call's result at offset
    /// 0, then sets up the slot-pool fields from sub_00409510's result.
    /// </summary>
    public static unsafe void sub_00406890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406890, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Offset 12 gets the second argument before either table call runs, so those callees can
        // already read it.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 1);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 680));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 684));
        uint v3 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 4221124ul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        // The halfword at table+680 adjusts the object pointer into register 4, the word at
        // table+684 is the target, and register 5 is 1.
        RuntimeDispatcher.CallIndirect(v3, ctx, ram);
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1832));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 464));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 468));
        uint v2 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 4221156ul);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(v2, ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The second table call's register 2 result becomes object offset 0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
        (*ctx).SetS32(5, 4096);
        (*ctx).SetU64(31, 4221176ul);
        (*ctx).SetS32(6, 16);
        // The arguments are 4096 and 16. The result in register 2 feeds the stores below.
        sub_00409510(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32));
        (*ctx).SetS32(6, 512);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(4, -1);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // Offset 32 counts successful sub_00409510 results; sub_004069F0 increments it the same
        // way.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32, (*ctx).GetU32(3));
        // The sub_00409510 result goes both to offset 72 of the record at offset 0 and to object
        // offset 8. Offset 4 becomes 512; 512 eight-byte slots total the 4096 passed above.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 72, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68, (*ctx).GetU32(4));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(6));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(2));
        // Offsets 16, 20 and 28 and the byte at 24 start at zero. sub_00406948 later compares
        // against offset 28 and increments the byte at 24.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(0));
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 24, (byte)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Replaces the value at offset 28 with the second argument, makes table calls on certain
    /// old/new transitions, and counts changes in the byte at offset 24.
    /// </summary>
    public static unsafe void sub_00406948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406948, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
        bool b = !((*ctx).GetU64(18) == (*ctx).GetU64(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(17));
        // This block runs only when the old value is 1. If the new value differs, entry 736/740 is
        // called with the new value still in register 5.
        if (!b)
        {
            bool v2 = (*ctx).GetU64(17) == (*ctx).GetU64(18);
            (*ctx).SetS32(2, 2);
            if (!v2)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 736));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 740));
                uint v3 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 4221328ul);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(v3, ctx, ram);
            }
        }
        (*ctx).SetS32(2, 2);
        bool b2 = !((*ctx).GetU64(17) == (*ctx).GetU64(2));
        (*ctx).SetS32(2, 1);
        // Entry 728/732 runs only when the new value is 2 and the old value was not. Old 1 and new
        // 2 runs both calls; old 2 and new 2 runs neither.
        if (!b2 && !((*ctx).GetU64(18) == (*ctx).GetU64(17)))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 728));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 732));
            uint v = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 4221368ul);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(v, ctx, ram);
            (*ctx).SetS32(2, 1);
        }
        // The byte is left alone only when both the old and new values are 1; old 2 and new 2
        // still increments it. The byte store wraps 255 to 0.
        if (!((*ctx).GetU64(17) == (*ctx).GetU64(2)) || !((*ctx).GetU64(18) == (*ctx).GetU64(17)))
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 24));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 24, (byte)(*ctx).GetU32(2));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Takes n = register 5 eight-byte slots from the current block and returns their address in
    /// register 2. It starts a new block when too few slots remain, and returns 0 if sub_00409510
    /// yields 0.
    /// </summary>
    public static unsafe void sub_004069F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4069F0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(18) < (*ctx).GetS64(3) ? 1 : 0));
        bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)(*ctx).GetU32(18) << 3);
        if (!b)
        {
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(18));
            (*ctx).SetS32(2, (*ctx).GetS32(17) + (*ctx).GetS32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(2));
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(5, 4096);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4221508ul);
            (*ctx).SetS32(6, 16);
            sub_00409510(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // A zero result from sub_00409510 means no new block was obtained.
            if (!((*ctx).GetU64(5) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32));
                (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                (*ctx).SetU64(31, 4221552ul);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32, (*ctx).GetU32(2));
                // Register 4 holds the old cursor from offset 8. sub_00406AA8 writes the new block
                // address at cursor+4 and the byte 7 at cursor+0.
                sub_00406AA8(ctx, ram);
                (*ctx).SetS32(3, (int)(*ctx).GetU32(18) << 3);
                (*ctx).SetS32(2, 512);
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(18));
                (*ctx).SetS32(3, (*ctx).GetS32(17) + (*ctx).GetS32(3));
                // A new block starts with 512 − n slots remaining and the cursor at block + n·8,
                // and the block start is returned. With n 3 that is 509 slots and block+24.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(3));
                (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            }
            else
            {
                // On failure offset 4 keeps its old count and offset 32 is not incremented.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(0));
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// This leaf builds no frame and leaves register 31 untouched. It leaves 7 in register 2.
    /// </summary>
    public static unsafe void sub_00406AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406AA8, ctx, ram)) return;
        (*ctx).SetS32(2, 7);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4, (*ctx).GetU32(5));
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4) + 0, (byte)(*ctx).GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Handles a count in register 6. A zero count skips all calls, so only the frame is saved and
    /// restored.
    /// </summary>
    public static unsafe void sub_00406AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406AB8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        bool b = (*ctx).GetU64(18) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        if (!b)
        {
            (*ctx).SetS32(6, 80);
            // The signed 32-bit product count·80 goes to LO, sign-extended, and its high half to
            // HI; only LO becomes register 6. A count of 3 gives 240.
            long v2 = (long)(*ctx).GetS32(18) * (long)(*ctx).GetS32(6);
            (*ctx).LO = (ulong)(int)v2;
            (*ctx).HI = (ulong)(int)(v2 >> 32);
            (*ctx).SetU64(6, (*ctx).LO);
            (*ctx).SetU64(31, 4221676ul);
            // Registers 4 and 5 still hold the object pointer and the original second argument.
            // The result is kept in register 16 for the record written below.
            sub_00409550(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 96));
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 2);
            (*ctx).SetS32(6, 1);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 712));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 716));
            uint v3 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4221708ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Entry 712/716 is called with register 5 = 2 and register 6 = 1.
            RuntimeDispatcher.CallIndirect(v3, ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 84));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(18));
            // The word at offset 84 of the record that object offset 0 points to grows by the
            // count.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 84, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 96));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 704));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 708));
            uint v = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4221748ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(v, ctx, ram);
            // The entry 704/708 call returned a record address in register 2. That record gets the
            // sub_00409550 result at +4, the count's low 16 bits at +2 and a zero byte at +0.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4, (*ctx).GetU32(16));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + 2, (ushort)(*ctx).GetU32(18));
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + 0, (byte)(*ctx).GetU32(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 96));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 720));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 724));
            uint v4 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 4221780ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Entry 720/724 is the last call. Register 2 is not touched afterwards, so its value
            // reaches the caller.
            RuntimeDispatcher.CallIndirect(v4, ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
