/*
 * Three routines run on an emulated register context and memory image, each taking an object in
 * register 4 and a second argument in register 5, and returning its result in register 2. Each one
 * lowers register 29 to open a stack frame, saves the registers from 16 upward that it uses plus
 * register 31, and wraps its work between two indirect calls through the table whose address is
 * stored at offset 728 of the object. The opening call uses the table entry at 16/20 and the
 * closing call uses the entry at 24/28, and both are given that field's address. Register 0 serves
 * as zero: adding it copies a register, and comparing against it tests for zero. Between the two
 * calls, sub_00100368 clears one of seven 40-byte entries at the start of the object. The other
 * two routines scan twelve 12-byte slots starting at offset 240: sub_001004C0 fills the first
 * empty slot, and sub_001005D0 spreads one nonzero value across every slot that holds a given key.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4 and an entry index in register 5, and clears that entry
    /// between the opening and closing calls when the index is below 7.
    /// </summary>
    public static void sub_00100368(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00100368u, ctx, ram)) return;
        // The 80-byte frame holds the saved 128-bit registers at 32 to 79 and the return address
        // at 16. Slot 0 holds the address of the object's field 728, which the closing call needs.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // Register 16 takes the second argument, the entry index, and register 17 takes the
        // object.
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(6, unchecked(ctx->GetS32(17) + 728));
        // Together with the OR below, this sets the low 32 bits to all ones, which is −1 as a
        // signed 32-bit value, and passes it as the second argument of the opening call.
        ctx->SetS32(5, unchecked((int)0xFFFF0000u));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 728u))));
        ctx->SetU64(5, unchecked(ctx->GetU64(5) | 65535u));
        // The field address is kept in stack slot 0 and read back into register 5 before the
        // closing call.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(6));
        // Table entries pair a sign-extended 16-bit adjustment with a target address 4 bytes
        // later. The adjustment is added to the field address to form the first argument in
        // register 4.
        ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        var tmp93480368 = ctx->GetU32(2);
        // Register 31 gets the address to continue at, which the called code sees as its return
        // address.
        ctx->SetU64(31, 0x001003A8u);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp93480368, ctx, ram);
        // The comparison is unsigned, so a negative index reads as a huge value and skips the
        // clearing. Only indices 0 to 6 pass.
        ctx->SetU64(3, unchecked(ctx->GetU64(16) < 7UL ? 1UL : 0UL));
        var cond4c500368 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 40);
        if (!cond4c500368)
        {
            {
            // The signed 64-bit product is split into LO and HI like a hardware multiply. Because
            // the index is below 7, the product is at most 240 and fits in the low half. Example:
            // index 3 gives 120.
            var mds = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2));
            ctx->LO = unchecked((ulong)(int)(mds));
            ctx->HI = unchecked((ulong)(int)(mds >> 32));
            ctx->SetS32(2, unchecked((int)mds));
            }
            // Register 16 points at the 40-byte entry, and register 18, set below, points at the
            // word 20 bytes into it. With index 3 these are object+120 and object+140.
            ctx->SetS32(16, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 20));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
            // When the entry's first word is zero, the calls and the reset below are skipped.
            var cond53a80368 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(18, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
            if (!cond53a80368)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                var cond53ac0368 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 17 now holds the base of a global whose word at 1648 points to the
                // object whose table supplies the next calls.
                ctx->SetS32(17, unchecked((int)0x004A0000u));
                if (!cond53ac0368)
                {
                    // An optional call goes through entry 176/180 of that object's table, with
                    // register 5 still holding the entry's first word. The entry's word at 4 is
                    // then zeroed.
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1648u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 0u))));
                    ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 176u)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 180u))));
                    var tmp94500368 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001003F0u);
                    ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp94500368, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(0));
                }
                // A call goes through entry 160/164 with the entry's first word. The entry is then
                // reset: its first word becomes zero and its words at 8 and 12 become 1.0.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1648u))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 0u))));
                ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 160u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 164u))));
                var tmp95f80368 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00100410u);
                ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp95f80368, ctx, ram);
                // 0x3F800000 is the IEEE-754 single-precision bit pattern of 1.0. It is moved into
                // FPU register 0 and stored as raw bits.
                ctx->SetS32(1, unchecked((int)0x3F800000u));
                ctx->SetFpuBits(0,unchecked(ctx->GetU32(1)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetFpuBits(0));
            }
            // The word 20 bytes into the entry decides whether the second sequence runs. When that
            // word is zero, control jumps straight to the closing call with register 5 already
            // loaded from stack slot 0, which is why L0 sits after the reload below.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u))));
            var cond4b180368 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
            if (cond4b180368) goto L0;
            // The second sequence repeats the optional 176/180 call and the 160/164 call with the
            // same resets, addressing its fields through register 16.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
            var cond4b0c0368 = ctx->GetU64(2) == ctx->GetU64(0);
            // This is set again because the block above may have been skipped, which would leave
            // register 17 holding the object pointer.
            ctx->SetS32(17, unchecked((int)0x004A0000u));
            if (!cond4b0c0368)
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1648u))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 0u))));
                ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 176u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 180u))));
                var tmp96880368 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00100458u);
                ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp96880368, ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(0));
            }
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1648u))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 0u))));
            ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 160u)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 164u))));
            var tmp97680368 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00100478u);
            ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmp97680368, ctx, ram);
            ctx->SetS32(1, unchecked((int)0x3F800000u));
            ctx->SetFpuBits(0,unchecked(ctx->GetU32(1)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetFpuBits(0));
        }
        // Reached when the index is out of range or after both sequences. L0 skips this load
        // because register 5 is already set on that path.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
        L0:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
        // The closing call goes through entry 24/28 of the same table, using the saved field
        // address plus its adjustment as the first argument.
        ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
        var tmp98480368 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001004A4u);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp98480368, ctx, ram);
        // The saved registers and return address are restored from the same offsets used in the
        // prologue, the frame is released, and control passes to RuntimeDispatcher.OnReturn with
        // that address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes the object in register 4 and a value in register 5. Returns 1 in register 2 when it
    /// stored the value in an empty slot, and 0 when the value is zero or all twelve slots are
    /// occupied.
    /// </summary>
    public static void sub_001004C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001004C0u, ctx, ram)) return;
        // The 112-byte frame holds registers 16 to 20, with the return address at 16 and the field
        // address at 0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetS32(6, unchecked(ctx->GetS32(16) + 728));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(20));
        ctx->SetS32(5, unchecked((int)0xFFFF0000u));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(5, unchecked(ctx->GetU64(5) | 65535u));
        // Register 19 is the result flag: it is cleared here and set to 1 once a slot is filled.
        ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 728u))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(6));
        ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        var tmpA5F004C0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0010050Cu);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmpA5F004C0, ctx, ram);
        // The value is tested before register 16 moves to the slot table at offset 240. A zero
        // value takes the early exit below.
        var cond3f0004C0 = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 240));
        if (!cond3f0004C0)
        {
            // For a zero value, only the closing call is made and the routine returns 0 without
            // touching the slots.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
            ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
            var tmpA6B004C0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0010052Cu);
            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmpA6B004C0, ctx, ram);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            goto L3;
        }
        // Register 18 counts the slots visited. The first pass enters at L1, which skips the flag
        // test at L0.
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // This is the base of a global whose word at 28656 points to the object that is called for
        // a filled slot.
        ctx->SetS32(20, unchecked((int)0x00590000u));
        goto L1;
        L0:
        var cond3f5004C0 = ctx->GetU64(19) != ctx->GetU64(0);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
        if (cond3f5004C0) goto L2;
        L1:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
        var cond3f6004C0 = ctx->GetU64(2) != ctx->GetU64(0);
        if (!cond3f6004C0)
        {
            // The value claims the slot. Then a call goes through entry 32/36 of the table found
            // at offset 3380 in that global object, with the value passed in register 5.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), ctx->GetU32(17));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 28656u))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 3380u))));
            ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 32u)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 36u))));
            var tmpA78004C0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00100574u);
            ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmpA78004C0, ctx, ram);
            // The slot's second word ends up equal to the call's result: zero is written first and
            // is replaced only when the result is nonzero.
            var cond3f8004C0 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(0));
            if (!cond3f8004C0)
            {
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(2));
            }
            ctx->SetS32(19, 1);
            ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
        }
        else
        {
            ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
        }
        // The bound of 12 slots of 12 bytes each is checked as a signed comparison. Example: with
        // slots 0–2 occupied and slot 3 empty, slot 3 is filled, the count reaches 4, and the flag
        // test at L0 ends the loop with result 1. With all twelve slots occupied, the count
        // reaches 12 and the result is 0.
        ctx->SetU64(2, unchecked(ctx->GetS64(18) < 12L ? 1UL : 0UL));
        var cond3fc004C0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 12));
        if (cond3fc004C0) goto L0;
        // Reached when the loop ran out of slots without filling one.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
        L2:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
        ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
        var tmpA81004C0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001005ACu);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmpA81004C0, ctx, ram);
        // The result is the flag: 1 if a slot was filled, 0 otherwise.
        ctx->SetU64(2, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        L3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes the object in register 4 and a key in register 5. Returns 1 in register 2 when some
    /// slot holds the key and every matching slot's second word is, or becomes, nonzero, and 0
    /// otherwise.
    /// </summary>
    public static void sub_001005D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001005D0u, ctx, ram)) return;
        // The 64-byte frame holds registers 16 and 17, with the return address at 16 and the field
        // address at 0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(6, unchecked(ctx->GetS32(16) + 728));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 728u))));
        ctx->SetS32(5, unchecked((int)0xFFFF0000u));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(6));
        ctx->SetU64(5, unchecked(ctx->GetU64(5) | 65535u));
        ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        var tmpB3B005D0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0010060Cu);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmpB3B005D0, ctx, ram);
        // The scan state starts at zero. Register 5 holds the last slot containing the key,
        // register 7 counts matches, register 8 counts matches whose second word is nonzero, and
        // register 6 keeps the last such nonzero word.
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked(ctx->GetS32(16) + 240));
        // Counting down from 11 while the count stays non-negative gives exactly 12 passes,
        // covering offsets 240 to 383.
        ctx->SetS32(4, 11);
        bool cond3F5005D0;
        do
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0u))));
            // On a key match, the slot is remembered and counted. When its second word is nonzero,
            // that word is kept and the match is counted again in register 8.
            var cond3EE005D0 = ctx->GetU64(2) == ctx->GetU64(17);
            if (!cond3EE005D0)
            {
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + -1));
            }
            else
            {
                ctx->SetU64(5, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u))));
                var cond3F2005D0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(7, unchecked(ctx->GetS32(7) + 1));
                if (!cond3F2005D0)
                {
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(8, unchecked(ctx->GetS32(8) + 1));
                }
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + -1));
            }
            cond3F5005D0 = ctx->GetS64(4) >= 0L;
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 12));
        } while(cond3F5005D0);
        // When there is at least one match and every match already has a nonzero second word,
        // nothing changes and the result is 1. Example: two matches with second words 5 and 9 give
        // counts of 2 and 2.
        var cond3FA005D0 = ctx->GetS64(7) > 0L && ctx->GetU64(7) == ctx->GetU64(8);
        if (cond3FA005D0)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
        }
        else
        {
            // When no slot holds the key, only the closing call is made and the result is 0.
            var cond3FC005D0 = ctx->GetU64(5) == ctx->GetU64(0);
            if (cond3FC005D0)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
            }
            else
            {
                // Here some match has a zero second word. If another match supplied a nonzero
                // word, that word is spread to all matches at L4; otherwise sub_0040D9C0 is asked
                // for one.
                var cond410005D0 = ctx->GetU64(6) != ctx->GetU64(0);
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + 240));
                if (cond410005D0) goto L4;
                // sub_0040D9C0 is called directly, with the global object read from
                // 0x00590000+28656 in register 4 and the key read back from the last matching slot
                // in register 5. Its register 2 result becomes the value to spread.
                ctx->SetS32(2, unchecked((int)0x00590000u));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
                ctx->SetU64(31, 0x00100688u);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 28656u))));
                sub_0040D9C0(ctx, ram);
                ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                var cond44B005D0 = ctx->GetU64(6) != ctx->GetU64(0);
                if (cond44B005D0)
                {
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + 240));
                    goto L4;
                }
                // If sub_0040D9C0 returned zero, the slots are left untouched, the closing call is
                // made, and the result is 0.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
            ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
            var tmpB4F005D0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001006ACu);
            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmpB4F005D0, ctx, ram);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            goto L3;
            L4:
            ctx->SetS32(3, unchecked(11));
            bool cond474005D0;
            do
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0u))));
                var cond470005D0 = ctx->GetU64(2) == ctx->GetU64(17);
                if (cond470005D0)
                {
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4u), ctx->GetU32(6));
                }
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                cond474005D0 = ctx->GetS64(3) >= 0L;
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 12));
            } while(cond474005D0);
            // Reached after the fill, this falls into the closing call with result 1.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
        }
        // The closing call goes through entry 24/28, using the saved field address plus its
        // adjustment.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
        ctx->SetS32(4, checked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
        var tmpB53005D0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001006E8u);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmpB53005D0, ctx, ram);
        // The result is 1 both when the matches were already complete and after the fill.
        ctx->SetS32(2, unchecked(1));
        L3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
