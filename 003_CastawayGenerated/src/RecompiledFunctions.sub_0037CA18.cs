/*
 * Runs one routine of the emulated MIPS CPU against a register context and the RAM buffer. It
 * takes an object address in register 4 and a flag in register 5, walks several structures hanging
 * off that object, and hands their pointers with sizes to sub_003AD7F8, sub_003639D0, sub_0037EF28
 * and sub_003945D0. Along the way it visits an array of 32-byte elements from last to first, then
 * three lists of entries, calling a function pointer read from each entry's table through
 * RuntimeDispatcher.CallIndirect. Registers 16 to 23 and 30 carry values across these calls; they
 * are saved to a 176-byte stack frame at entry and reloaded before returning. The final call on
 * the object itself happens only when the low bit of the incoming flag is set, and control leaves
 * through RuntimeDispatcher.OnReturn unless CheckEntry diverted it at the start.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0037CA18(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher for this entry address ends the method at once, before
        // any frame is built or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x0037CA18u, ctx, ram))
            return;
{
        // Register 29 is the stack pointer; adding 0xFFFFFF50 (that is, -176) opens the frame
        // whose slots at +16 to +160 receive the saved registers and whose slot at +0 later keeps
        // the flag bit.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF50u));
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(19));
        // Adding register 0, which reads zero in the MIPS convention, makes these plain copies:
        // register 18 keeps the incoming flag, register 19 the object address and register 22 the
        // base from register 2, all in registers restored on exit and kept across the calls below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), (ulong)(ctx->GetU64(31)));
        // The offset 4294940952 wraps round in 32-bit unsigned addition, so it subtracts 26344
        // from the base 5439488; the same word is reread through register 22 before every later
        // sub_003AD7F8 call, since register 4 is overwritten in between.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 164u))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 56u))));
        // Register 31 gets the address just after the call site, the return point of the emulated
        // call; every call below is preceded by such a store.
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656296))))); /* 0x0037ca68 */
        // The count read from offset 164 is shifted left by 2, so a count of 10 becomes 40 in
        // register 6.
        ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(6)) << 2)));
        sub_003AD7F8(ctx, ram);
        // Offset 44 holds a pointer to an array of 32-byte elements whose element count sits in
        // the word 16 bytes before it; a null pointer skips straight to the pointer at offset 20.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u))));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u))));
        }
        else
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294967280u))));
        // Shifting by 5 multiplies the count by 32, so register 16 becomes the end of the array;
        // with count 0 it equals the start and no element is visited.
        ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(2)) << 5)));
        ctx->SetS32(16, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        if (ctx->GetU64(3) == ctx->GetU64(16))
        {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u))));
        }
        else
        {
        // Register 16 starts on the last element and register 17 at end plus 20; each pass first
        // drops register 17 by 32, so offsets 8 and 4 reach bytes 28 and 24 of the current
        // element. With count 2 at address A, pass one handles A+32 and goes on; pass two handles
        // A, matches offset 44 and stops.
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 20));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + unchecked((int)0xFFFFFFE0u)));
        bool __continue_loop;
        do
        {
        ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((int)0xFFFFFFE0u)));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656348))))); /* 0x0037ca9c */
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_0037EE48 gets the current element in register 4.
        sub_0037EE48(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))));
        // A zero word at element byte 28 skips the sub_003AD7F8 call for this element; the global
        // word is loaded in either case.
        bool __is_empty = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294940952u))));
        if (!__is_empty)
        {
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656372))))); /* 0x0037cab4 */
        ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(6)) << 2)));
        sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u))));
        // The test compares the element just handled with the array start before register 16 steps
        // back, so the loop ends right after the first element.
        __continue_loop = !(ctx->GetU64(2) == ctx->GetU64(16));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + unchecked((int)0xFFFFFFE0u)));
        } while (__continue_loop);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u))));
        }
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656396))))); /* 0x0037cacc */
        // Subtracting 16 passes the start of the count header rather than the first element to
        // sub_003639D0; this runs for any non-null array, even with count 0.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xFFFFFFF0u)));
        sub_003639D0(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u))));
        }
        // The word from offset 20 is handed to sub_003639D0 only when it is non-zero.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 156u))));
        }
        else
        {
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656416))))); /* 0x0037cae0 */
        sub_003639D0(ctx, ram);
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 156u))));
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294940952u))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656436))))); /* 0x0037caf4 */
        ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(6)) << 2)));
        sub_003AD7F8(ctx, ram);
        // Offset 152 holds an optional pointer; when non-zero, its first word goes to sub_003639D0
        // if set, and then the pointer itself goes to sub_0037EF28 with 20 in register 5.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 152u))));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)(ctx->GetS32(19) + 40));
        }
        else
        {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656468))))); /* 0x0037cb14 */
        sub_003639D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656480))))); /* 0x0037cb20 */
        ctx->SetS32(5, 20);
        sub_0037EF28(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + 40));
        }
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656492))))); /* 0x0037cb2c */
        ctx->SetS32(5, 2);
        // sub_003945D0 runs on every path, with the object address plus 40 and 2 in register 5.
        sub_003945D0(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(19) + 32));
        // Only the low bit of the incoming flag is kept, and it is parked at stack slot +0 because
        // register 18 is reused as a countdown below.
        ctx->SetU64(18, ctx->GetU64(18) & (ulong)(1));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 2u))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU32(18)));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // The list at offset 32 has a 16-bit value at +0, read here as a countdown, a 16-bit entry
        // count at +2 and an entry-pointer array at +4; the lists at offsets 24 and 8 have the
        // same layout.
        ctx->SetZ32(18, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(19) + 32u))));
        ctx->SetS32(20, (int)(ctx->GetS32(19) + 24));
        bool __list_empty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(21, (int)(ctx->GetS32(19) + 8));
        if (!__list_empty)
        {
        ctx->SetS32(30, 5111808);
        ctx->SetS32(23, 5111808);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
        while (true)
        {
        // Index times 4 plus the array base addresses the entry pointer; the base is reread at the
        // end of each pass because register 3 is reused for the entry's table pointer.
        ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        bool __entry_empty = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(30) + 488));
        // Null entries are skipped and do not lower the countdown.
        if (!__entry_empty)
        {
        // Word 8 of an entry points to a table: its signed 16-bit value at +16 is added to the
        // entry address to form register 4, and its word at +20 is the function called; registers
        // 5, 6 and 7 carry two values built from 5111808 and the constant 25.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u))));
        ctx->SetS32(6, (int)(ctx->GetS32(23) + 528));
        ctx->SetS32(7, 25);
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))));
        ctx->SetS32(18, (int)(ctx->GetS32(18) + unchecked((int)0xFFFFFFFFu)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        uint __target_address = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656596))))); /* 0x0037cb94 */
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target_address, ctx, ram);
        // Once the countdown reaches zero the loop leaves early, loading the entry count into
        // register 6 for the sub_003AD7F8 call after L0. With count 3 and countdown 2, entries 0
        // and 1 are called and entry 2 is never read.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 2u))));
            goto L0;
        }
        }
        // The count is reread on each pass, so the bound follows any change made by the called
        // function.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 2u))));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        break;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
        }
        }
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 2u))));
        L0: ;
        // Register 16 is reset to index 0 for the next list, while the current list's pointer
        // array and its count times 4 go to sub_003AD7F8.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294940952u))));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656648))))); /* 0x0037cbc8 */
        ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(6)) << 2)));
        sub_003AD7F8(ctx, ram);
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(20) + 2u))));
        bool __second_list_empty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetZ32(17, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(19) + 24u))));
        if (!__second_list_empty)
        {
        // This loop repeats the first one for the list at offset 24, except that register 5 is
        // built with 616 instead of 488.
        ctx->SetS32(23, 5111808);
        ctx->SetS32(18, 5111808);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u))));
        while (true)
        {
        ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        bool __entry_empty = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(23) + 616));
        if (!__entry_empty)
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u))));
        ctx->SetS32(6, (int)(ctx->GetS32(18) + 528));
        ctx->SetS32(7, 25);
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((int)0xFFFFFFFFu)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        uint __target_address = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656724))))); /* 0x0037cc14 */
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target_address, ctx, ram);
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(20) + 2u))));
            goto L1;
        }
        }
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(20) + 2u))));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        break;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u))));
        }
        }
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(20) + 2u))));
        L1: ;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294940952u))));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656776))))); /* 0x0037cc48 */
        ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(6)) << 2)));
        sub_003AD7F8(ctx, ram);
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(21) + 2u))));
        bool __third_list_empty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetZ32(17, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(19) + 8u))));
        if (!__third_list_empty)
        {
        // The third pass works on the list at offset 8 with the same steps as the first, including
        // the 488 offset.
        ctx->SetS32(20, 5111808);
        ctx->SetS32(18, 5111808);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
        while (true)
        {
        ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(16)) << 2)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        bool __entry_empty = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(20) + 488));
        if (!__entry_empty)
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u))));
        ctx->SetS32(6, (int)(ctx->GetS32(18) + 528));
        ctx->SetS32(7, 25);
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((int)0xFFFFFFFFu)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        uint __target_address = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656852))))); /* 0x0037cc94 */
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target_address, ctx, ram);
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(21) + 2u))));
            goto L2;
        }
        }
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(21) + 2u))));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        break;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
        }
        }
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(21) + 2u))));
        L2: ;
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294940952u))));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656900))))); /* 0x0037ccc4 */
        ctx->SetS32(6, unchecked((int)((uint)(ctx->GetU32(6)) << 2)));
        sub_003AD7F8(ctx, ram);
        // The flag bit saved at stack slot +0 decides the last call: when set, sub_003AD7F8
        // receives the object address with a fixed 172 in register 6.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        bool __flag_clear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4294940952u))));
        if (!__flag_clear)
        {
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)(unchecked((long)(3656924))))); /* 0x0037ccdc */
        ctx->SetS32(6, 172);
        sub_003AD7F8(ctx, ram);
        }
        // Registers are reloaded from the same slots they were saved to, and adding 0xB0 (176)
        // closes the frame opened at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xB0u)));
}
        // Control returns through the dispatcher using register 31 as reloaded from slot +16, the
        // caller's return address, not the last call-site value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
