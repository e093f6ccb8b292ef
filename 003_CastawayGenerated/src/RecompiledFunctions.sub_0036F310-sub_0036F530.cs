/*
 * Two routines work on a structure passed in register 4: a 32-bit count at offset 0 and, at offset
 * 8, a base address for 4-byte entry pointers that are used as a stack. sub_0036F310 increments a
 * 16-bit counter in RAM on entry and decrements it at exit, calling sub_003AD7F8 when the counter
 * returns to zero. When the stack holds at least two entries, it calls a handler on each of the
 * top two and pops them. It then calls sub_00368698 and pushes either that result or a global
 * entry. sub_0036F530 picks one of two call paths by the word at offset 48 of the structure, then
 * calls the top entry's handler and pops it if the count is positive. Both routines keep registers
 * 16 and up in their own stack frame and return through RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the stack structure and register 5 a block whose words at offsets 4 and 8
    /// feed sub_00368698. Register 29 is the stack pointer. A 160-byte frame holds registers 16 to
    /// 23 as 128-bit values, register 31 at offset 16, and the counter's address at offset 0.
    /// </summary>
    public static unsafe void sub_0036F310(CpuContext* ctx, byte* ram)
    {
        // 3601168 is 0x36F310, the address in this method's name. When CheckEntry returns true,
        // the body is skipped before any frame is set up.
        if (RuntimeDispatcher.CheckEntry(3601168, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -160);
        ctx->SetS32(7, 4849664);
        // Registers 16 to 23 carry values across the calls below, so their full 128-bit contents
        // are saved here and restored at the end. The saves are interleaved with setup, and each
        // lands at a distinct offset from 32 to 144.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetS32(8, (int)ctx->GetS32(7) + -2520);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // Register 0 serves as zero throughout, so adding it copies. r17 keeps the structure
        // pointer and r21 the second argument across calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetS32(20, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // r23 = 2 is the loop bound tested in the pop loop. r20 and r22 keep a base to which fixed
        // offsets are added later for call arguments.
        ctx->SetS32(23, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        ctx->SetS32(22, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // 4294964776 is 2^32 minus 2520, so as a 32-bit address this reads the halfword r8 points
        // to (r7 - 2520). The value is zero-extended, incremented, and written back masked to 16
        // bits, so 65535 wraps to 0.
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4294964776));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // r3 is the count and r4 the entry base. With count 5, r3 becomes 20 and r2 becomes 16.
        // Reading 4 bytes below base+20 and base+16 gives indexes 4 and 3, the top two entries.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(6, (int)ctx->GetS32(6) + 1);
        ctx->SetS32(2, (int)ctx->GetS32(3) + -1);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));
        ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 4294964776, (ushort)(ctx->GetU32(6) & 0xFFFF));
        // Register 31 gets the address just past this call site. Callees hand it to
        // RuntimeDispatcher.OnReturn when they finish, as this method does with its restored
        // value.
        ctx->SetU64(31, 3601296);
        // The counter's address is parked at the frame base so it can be reloaded after all the
        // calls, for the decrement at the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(8));
        // sub_003A8AC8 gets the top entry, the frame address in r5 and the incremented counter in
        // r6. sub_003A8700 then gets the second entry, and its r2 result is held in r19 for
        // sub_00368698.
        sub_003A8AC8(ctx, ram);
        ctx->SetU64(31, 3601304);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003A8700(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // This is a signed compare. With fewer than two entries, the pop loop is skipped and only
        // r6 is loaded for the next call.
        ctx->SetU64(2, (ctx->GetS64(2) < 2) ? 1UL : 0UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
        }
        else
        {
            // The loop runs with r16 = 1, then 2, calling the entry at index count - r16. The
            // count is reread after each call. r16 rises before the test, and the loop exits once
            // 2 < r16, so it makes exactly two passes.
            ctx->SetS32(16, 1);
            ctx->SetS32(18, 5111808);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool cond_0;
            do
            {
                ctx->SetS32(5, (int)ctx->GetS32(18) + -6224);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(6, (int)ctx->GetS32(20) + -6424);
                ctx->SetS32(2, (int)ctx->GetS32(2) - (int)ctx->GetS32(16));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Each entry points at offset 8 to a table. The signed halfword at table offset 16
                // is added to the entry pointer to form r4, and the word at offset 20 is the call
                // target. r5, r6 and r7 = 180 are fixed arguments.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint callTarget_1 = (uint)ctx->GetU32(8);
                ctx->SetU64(31, 3601392);
                ctx->SetS32(4, (int)ctx->GetS32(9) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget_1, ctx, ram);
                ctx->SetU64(2, (ctx->GetS64(23) < ctx->GetS64(16)) ? 1UL : 0UL);
                cond_0 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            while (cond_0);
            // The count drops by two, taken from the value reread after the second handler call,
            // which removes both entries.
            ctx->SetS32(2, (int)ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
        }
        // sub_00368698 gets the structure, words 4 and 8 of the second block, the frame address in
        // r7, r19 in r8 and 1 in r9. Whether its result is zero decides what is pushed.
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3601440);
        ctx->SetS32(9, 1);
        sub_00368698(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_2 = ctx->GetU64(16) == ctx->GetU64(0);
        // r5 is set before the branch because both paths pass it to their first handler call.
        ctx->SetS32(5, (int)ctx->GetS32(22) + -6480);
        if (!cond_2)
        {
            // On a non-zero result, the result is stored at array[count] and the count rises by
            // one: with count 3, it lands at base+12 and the count becomes 4. Its table's halfword
            // at 8 and word at 12 drive one call. The halfword at 16 and word at 20 drive a second
            // call, with r7 = 5287.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(6, (int)ctx->GetS32(20) + -6424);
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(7, 138);
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));
            ctx->SetS32(3, (int)ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint callTarget_3 = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 3601508);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_3, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, (int)ctx->GetS32(5) + -3784);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 16));
            ctx->SetS32(6, (int)ctx->GetS32(6) + -6008);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
            ctx->SetS32(7, 5287);
            uint callTarget_5 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 3601548);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_5, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            // On a zero result, the word at r4 + 4294945772 is pushed the same way instead. That
            // offset is 2^32 minus 21524, so the address is 5439488 - 21524. This entry gets only
            // the offset 8/12 call, with r7 = 138.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 5439488);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294945772));
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(6));
            ctx->SetS32(3, (int)ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
            ctx->SetS32(6, (int)ctx->GetS32(20) + -6424);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            ctx->SetS32(7, 138);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint callTarget_2 = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 3601620);
            ctx->SetS32(4, (int)ctx->GetS32(8) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_2, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // r5 is the counter address reloaded from the frame base on both paths. The zero test uses
        // the decremented value masked to 16 bits, so a counter at 0 becomes 65535 and does not
        // trigger it.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
        ctx->SetU64(3, (ctx->GetU64(2) & 65535));
        bool cond_4 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2) & 0xFFFF));
        if (!cond_4)
        {
            // When the counter reaches zero, sub_003AD7F8 is called. r6 is the halfword 4 bytes
            // past the counter plus 9, and r4 is the word at 5439488 - 26344, since 4294940952 is
            // 2^32 minus 26344.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            ctx->SetU64(31, 3601664);
            ctx->SetS32(6, (int)ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Registers are restored from the offsets used on entry. Register 31 is read back before
        // the frame is released, and that address goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 holds the same stack structure, and register 5 a block whose words at offsets 4
    /// and 8 feed sub_00367848 and sub_00365690. The 112-byte frame keeps registers 16 to 21 at
    /// offsets 16 to 96 and register 31 at offset 0.
    /// </summary>
    public static unsafe void sub_0036F530(CpuContext* ctx, byte* ram)
    {
        // 3601712 is 0x36F530, this method's own address. A true result skips the body.
        if (RuntimeDispatcher.CheckEntry(3601712, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // These steps read the top entry, array[count-1], with the same address arithmetic as in
        // sub_0036F310.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // This takes the top 7 bits of the entry's first word. Only when they equal 1 (r5, set
        // just above) is the entry itself kept; otherwise the word at its offset 36 replaces it.
        // That pointer plus 12 becomes r19, an argument for later calls.
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
        if (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
        }
        ctx->SetS32(20, 5439488);
        // The word at offset 48 of the structure picks the path. Non-zero goes through
        // sub_003A2AB8 and sub_003A26B0; zero goes through sub_00367848 and sub_00365690.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetU64(21, ctx->GetU64(20) + ctx->GetU64(0));
        bool cond_0 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(19, (int)ctx->GetS32(4) + 12);
        if (!cond_0)
        {
            ctx->SetS32(2, 4849664);
            // 4294964720 is 2^32 minus 2576, so this reads a global word at 4849664 - 2576. If
            // that word is zero, offset 44 of the offset-48 object is used instead. Only when both
            // are zero is sub_003A2AB8 skipped, with r2 taken as 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294964720));
            bool cond_1 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond_2 = true;
            if (!cond_1)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                cond_2 = !(ctx->GetU64(4) == ctx->GetU64(0));
            }
            // The 12 is added before the test, so whichever pointer was chosen reaches
            // sub_003A2AB8 offset by 12.
            ctx->SetS32(4, (int)ctx->GetS32(4) + 12);
            if (cond_2)
            {
                ctx->SetU64(31, 3601860);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003A2AB8(ctx, ram);
                // The unsigned test 0 < r2 maps any non-zero result to 1, which skips to rereading
                // the count.
                ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                // r18 is free here and takes the word at 5439488 - 21524, the same global that
                // sub_0036F310 pushes on its zero-result path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294964720));
                bool cond_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294945772));
                // If the 4849664 - 2576 global is zero, sub_003B0458 gets the offset-48 object.
                // The global is reread afterwards, so any change that call made is what reaches
                // sub_003A26B0, plus 12.
                if (!cond_4)
                {
                    ctx->SetU64(31, 3601892);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003B0458(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294964720));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3601912);
                ctx->SetS32(4, (int)ctx->GetS32(4) + 12);
                sub_003A26B0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            // sub_00367848 gets the structure, words 4 and 8 of the second block, r19 in r7 and 0,
            // 1, 0 in r8 to r10. Bit 4 of the word its result points to is tested next.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, 1);
            ctx->SetU64(31, 3601952);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00367848(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // The shift, mask and xor leave 1 when bit 4 is clear: 0x10 gives 0 and 0x00 gives 1.
            // Only the 1 case calls sub_00365690, with similar arguments plus the 5439488 - 21524
            // global in r8 and 0, 1, 0 in r9 to r11.
            ctx->SetS32(3, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(3, ctx->GetU64(3) & 1);
            ctx->SetU64(3, ctx->GetU64(3) ^ 1);
            bool cond_5 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            if (!cond_5)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294945772));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(10, 1);
                ctx->SetU64(31, 3602008);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00365690(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Every path rereads the count, so changes made by callees are seen. A positive count runs
        // the top entry's offset 16/20 handler with r7 = 160, then lowers the count, reread after
        // that call, by one to pop the entry. A count of zero or less skips both.
        bool cond_6 = ctx->GetS64(2) <= 0;
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        if (!cond_6)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
            ctx->SetS32(5, (int)ctx->GetS32(5) + -6264);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            ctx->SetS32(6, (int)ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint callTarget_1 = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 3602072);
            ctx->SetS32(4, (int)ctx->GetS32(8) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_1, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        // Registers are restored from the entry offsets, and register 31 is read before the
        // 112-byte frame is released for OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
