/*
 * Each of the four routines appends a 32-bit pointer to a list object passed in register 4, whose
 * word at offset 0 is a count and word at offset 8 is an array base. The pointer goes into element
 * [count] and the count is raised by one. Each then calls a target read from the appended object's
 * table, adding the signed halfword at table+8 to the object pointer, with fixed arguments
 * 0x4DE6B0, 0x4DE6E8 and 138. Arguments arrive in registers 4 and 5, results return in register 2,
 * and register 31 is loaded before every call.
 */
using Castaway.Core;
using System.Numerics;

namespace Castaway.Generated;

#pragma warning disable CS0164, CS0219, CS1718

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x379178
    /// </summary>
    public static unsafe void sub_00379178(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely; nothing has been saved yet,
        // so the stack pointer and registers stay as the caller left them.
        if (RuntimeDispatcher.CheckEntry(0x379178, ctx, ram)) return;
        // Opens a 112-byte frame: registers 16–20 are saved as 128-bit values at offsets 96, 80,
        // 64, 48 and 32, the return address at 16, and the word at offset 0 is an output slot for
        // sub_003B5168.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Register 7 holds 0x4A0000; adding 4294964800 wraps in 32-bit unsigned arithmetic to a
        // subtraction of 2496, so the head word read below lives at 0x49F640.
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Register 18 keeps the first argument (the list that receives the entry) and register 19
        // the second (a pointer to a cursor word) across all the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // The low 32 bits of register 5 become 0xFFFFFFFC, a mask that clears the bottom two bits.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) | 65532);
        // Register 16 gets the head of a chain at 0x49F640; zero means the chain is empty and a
        // new entry is obtained by calls instead.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // Rounds the cursor up to a multiple of four: 0x1001 becomes 0x1004 & mask = 0x1004, and
        // 0x1004 becomes 0x1007 & mask = 0x1004. Register 20 keeps that aligned address, and the
        // cursor is moved past the 32-bit word there, to 0x1008 in both examples.
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        ctx->SetU64(20, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(2, ctx->GetS32(20) + 4);
        // The condition is taken from register 16 before the cursor write, so that write happens
        // on both paths.
        bool __branch_L_379240 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        if (!__branch_L_379240)
        {
            // Reuse path: the link at offset 16 of the chain entry becomes the new head, and bit 2
            // (value 4) is set in the entry's flag word at offset 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            // Register 5 gets the structure at 0x49DF74 (0x4A0000 minus 8332), with a capacity
            // word at offset 0, a count at 4 and an array base at 8.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            ctx->SetU64(6, ctx->GetU64(2) | 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // The entry is recorded only while count < capacity, compared as signed values; for
            // count 3 and capacity 4 it lands in slot 3 and the count becomes 4.
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            }
            else
            {
                // With the array full, -5 (low bits …FFFB) clears bit 2 again, so that bit in the
                // flag word shows whether the entry was recorded in the array.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // Register 17 is entry + 12, the field overwritten later; sub_00364250 is called with
            // it, and a zero result in register 2 leads to sub_003B3B98 being called with the same
            // address and a zero second argument.
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            ctx->SetU64(31, 3641892);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364250(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3641912);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003B3B98(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            }
        }
        else
        {
            // Empty-chain path: sub_003AD6B8 is called with the word at 0x529918 (0x530000 minus
            // 26344) and the constant 20, its result is passed to sub_003A4BC0, and that result
            // becomes the entry in register 16.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 20);
            ctx->SetU64(31, 3641936);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(31, 3641944);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A4BC0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        }
        ctx->SetU64(31, 3641960);
        // All three paths load the word at the aligned cursor into register 5; sub_003B5168 gets
        // it plus the frame address, and leaves a pointer in the frame's word at offset 0.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003B5168(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The 16-bit counter at offset 0 of the frame-slot pointer is raised by one before the
        // field at entry+12 is overwritten.
        ctx->SetZ32(2, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // The old pointer at entry+12 has its 16-bit counter lowered; when the low 16 bits reach
        // zero (for example 1 to 0), sub_003AD7F8 is called with the word at 0x529918, that
        // pointer, and the halfword at its offset 4 plus 9.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetZ32(2, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool __branch_L_3793d8 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!__branch_L_3793d8)
        {
            ctx->SetZ32(6, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            ctx->SetU64(31, 3642020);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // The frame-slot pointer replaces the old one at entry+12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
        // Lowers the frame-slot pointer's counter, undoing the raise above; if its low 16 bits
        // reach zero it goes to the same sub_003AD7F8 call as the old pointer.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool __branch_L_379470 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!__branch_L_379470)
        {
            ctx->SetZ32(6, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            ctx->SetU64(31, 3642072);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Appends the entry to the list in register 18: element at base + count*4, then count+1;
        // for count 2 and base 0x2000 the entry goes to 0x2008.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Fixed arguments for the table call: register 5 = 0x4DE6B0 (0x4E0000 minus 6480),
        // register 6 = 0x4DE6E8 (minus 6424), register 7 = 138.
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(7, 138);
        // Register 2 is the table at entry offset 8; the signed halfword at table+8 is added to
        // the entry pointer for the first argument, so a halfword of -4 with entry 0x1000 passes
        // 0xFFC, and the word at table+12 is the target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(4, (int)(short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint __function_jump_target_379528 = ctx->GetU32(3);
        ctx->SetU64(31, 3642140);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__function_jump_target_379528, ctx, ram);
        // sub_00373C60 then gets the same list and cursor pointer received on entry, still held in
        // registers 18 and 19.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3642152);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00373C60(ctx, ram);
        // Restores registers 16–20 and the return address from the frame and releases its 112
        // bytes before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from MIPS at 0x379348
    /// </summary>
    public static unsafe void sub_00379348(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x379348, ctx, ram)) return;
        // Opens a 32-byte frame holding register 16 at offset 16 and the return address at 0;
        // register 8 keeps the cursor pointer and register 16 the object.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(5, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Reads one byte at the cursor and moves the cursor one forward; the byte times four
        // indexes the pointer table at object offset 56, so byte 3 selects the word at table+12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        ctx->SetZ32(3, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // The unsigned shift leaves the top 7 bits of the selected entry's first word (0–127);
        // unless they equal 1, the entry is replaced by the word at its offset 36.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
        if (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
        }
        // Arguments for sub_00367848: the object, the cursor structure's words at offsets 4 and 8,
        // the entry + 12, and registers 8, 9 and 10 set to 1, 1 and 0.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(7, ctx->GetS32(4) + 12);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(8, 1);
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 3642288);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00367848(ctx, ram);
        // The pointer returned in register 2 is appended to the object's list, then gets the table
        // call through its own table's fields at +8 and +12.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(7, 138);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(4, (int)(short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        uint __function_jump_target_379374 = ctx->GetU32(8);
        ctx->SetU64(31, 3642356);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__function_jump_target_379374, ctx, ram);
        // Restores register 16 and the return address and releases the 32-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from MIPS at 0x379408
    /// </summary>
    public static unsafe void sub_00379408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x379408, ctx, ram)) return;
        // Opens a 48-byte frame saving registers 16 and 17 at offsets 32 and 16 and the return
        // address at 0; register 16 keeps the object, register 17 the cursor pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(7, 138);
        // One byte is taken from the cursor and the cursor advanced; the byte (0–255) indexes the
        // pointer table at object offset 56, and the word found there, in register 8, is appended
        // to the object's list.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetZ32(4, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // The table call uses the appended entry's table: the halfword at +8 adjusts the entry
        // pointer and the word at +12 is the target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int)(short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint __function_jump_target_3794e4 = ctx->GetU32(3);
        ctx->SetU64(31, 3642500);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__function_jump_target_3794e4, ctx, ram);
        // sub_003737D0 then gets the object and the cursor pointer, whose cursor has already moved
        // past the consumed byte.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3642512);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003737D0(ctx, ram);
        // Restores registers 16 and 17 and the return address, then releases the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from MIPS at 0x3794a8
    /// </summary>
    public static unsafe void sub_003794A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3794a8, ctx, ram)) return;
        // Opens a 64-byte frame saving registers 16–18 at 48, 32 and 16 and the return address at
        // 0; register 16 keeps the cursor pointer, register 17 the object, and register 18 holds
        // 0x4DE6E8 for both table calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(7, 138);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, ctx->GetS32(2) + -6424);
        ctx->SetS32(5, 5111808);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // Same byte fetch, table lookup at object offset 56 and append as in sub_00379408,
        // followed by the table call through fields +8 and +12.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetZ32(4, (uint) Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int)(short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint __function_jump_target_379604 = ctx->GetU32(3);
        ctx->SetU64(31, 3642668);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__function_jump_target_379604, ctx, ram);
        // sub_0036EE30 gets the object and cursor pointer; the object's count is read again
        // afterwards, so any change that call made is seen.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3642680);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0036EE30(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // Only a positive count, compared signed, leads to the pop; the shift to count*4 is done
        // on both paths but used only inside.
        bool __branch_L_379638 = ctx->GetS64(2) <= 0;
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        if (!__branch_L_379638)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            // Reads the last element at base + count*4 - 4, since 4294967292 wraps to -4; for
            // count 2 this is element 1. Its table call uses fields +16 and +20 and fixed
            // arguments 0x4DE788 (0x4E0000 minus 6264), 0x4DE6E8 and 160.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(4, (int)(short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint __function_jump_target_379524 = ctx->GetU32(3);
            ctx->SetU64(31, 3642740);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__function_jump_target_379524, ctx, ram);
            // The count is reloaded after the call before being lowered by one, so it includes any
            // change the callee made.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        }
        // Register 4 gets the structure at 0x49DF74 that sub_00379178 fills; sub_003B35D8 is
        // called with it only when its count at offset 4 is nonzero and this object's count is
        // zero.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        bool __branch_L_379698 = ctx->GetU64(3) == ctx->GetU64(0);
        // Registers 16 and 17 are restored from the frame on every path, and read again after
        // sub_003B35D8 so they still match the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (!__branch_L_379698)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool __branch_L_3796a8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            if (!__branch_L_3796a8)
            {
                ctx->SetU64(31, 3642792);
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }
        else
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        // Restores register 18 and the return address and releases the 64-byte frame before
        // OnReturn.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
