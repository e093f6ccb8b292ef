/*
 * Initialises a record addressed by the first argument, fills a four-entry pointer array inside
 * it, then configures it through a fixed series of direct and table-driven calls, leaving 1 in
 * register 2. The first argument (register 4) is kept in register 17 and serves as the base for
 * nearly every field access. The second argument (register 5) is kept in register 16 until it is
 * stored at offset 144. Two loops walk the same four words at offset 1736: the first loop fills
 * them with results from sub_003BFC60, and the second hands each one to sub_00124888. Callee-saved
 * registers are kept in a 192-byte stack frame for the whole call and restored before returning.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001160A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the whole body is skipped, including
        // the frame setup, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0011_60A8U, ctx, ram))
        {
            return;
        }

        // Register 29 acts as the stack pointer: 192 bytes are reserved here and given back just
        // before OnReturn, and every frame slot below is an offset from it.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // The 128-bit saves of registers 16 to 23 and 30 are interleaved with argument copies;
        // each save happens before its register is overwritten, so the order matters.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(17));
        // Adding register 0 (always zero) is a plain copy, so register 17 now holds the first
        // argument for the rest of the function.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(16));
        // This address (base + 1736) is parked in frame slot 28 before the call, because register
        // 2 is overwritten by the callee's result; slot 28 is reloaded later as the start of the
        // four-word array.
        ctx->SetS32(2, ctx->GetS32(17) + 1736);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(18));
        ctx->SetS32(4, 100);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(20));
        // Register 19 is the index for the first loop and starts at 0.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(30));
        // Register 23 holds the constant 1 that the first loop writes into flag words.
        ctx->SetS32(23, 1);
        // Register 31 is reloaded with a return address before every call, so its entry value must
        // be saved to the frame first and is restored at exit.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
        ctx->SetU64(31, 0x0011_60F4U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28U, ctx->GetU32(2));
        // Called with 100 in register 4; its result comes back in register 2 and is used as the
        // base of the block written next.
        sub_003C03B0(ctx, ram);
        // Frame words 0, 4 and 8 are zeroed so that the unaligned 8-byte copy plus the following
        // 4-byte copy move 12 zero bytes into the block.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        ctx->SetS32(4, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
        ctx->SetS32(3, -65536);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
        // Register 4 is built in two steps, and the result is stored at block + 96, which later
        // supplies the call table for the block.
        ctx->SetS32(4, ctx->GetS32(4) + -30008);
        // -65536 is 0xFFFF0000; OR-ing in 65534 (0xFFFE) gives 0xFFFFFFFE, so the AND below clears
        // only bit 0 of the word at base + 1708.
        ctx->SetU64(3, ctx->GetU64(3) | (ulong)65534);
        ctx->SetS32(6, -1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708U));
        ctx->SetS32(7, ctx->GetS32(16) + 1436);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96U, ctx->GetU32(4));
        ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));
        // The left/right load pair reads 8 bytes from frame + 0 without needing alignment, and the
        // matching store pair writes them to block + 12..19, so block bytes 12..23 end up zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 19U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 12U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20U, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708U, ctx->GetU32(5));
        ctx->SetS32(4, 28);
        // Base + 1716 keeps the block pointer; it is read back later to reach the block's table at
        // + 96.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1716U, ctx->GetU32(2));
        // The zeroed frame words are used again as the source for clearing block bytes 40..51.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
        // Register 18 now holds base + 1736 from slot 28 and is stepped by 4 in the first loop.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144U, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1712U, ctx->GetU32(0));
        // Register 6 holds -1, so block + 28 and block + 84 become all-ones words, while the
        // neighbouring fields are zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28U, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36U, ctx->GetU32(0));
        // The word at offset 20 of the second argument is cached at base + 148; later steps
        // dereference this pointer many times.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0U);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(2) + 47U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(2) + 40U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48U, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 84U, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 92U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 88U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 80U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0U, ctx->GetU32(0));
        // Base + 148 and base + 152 are written only after all the block fields above are set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148U, ctx->GetU32(3));
        ctx->SetU64(31, 0x0011_61C8U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152U, ctx->GetU32(7));
        // Register 4 still holds 28 from earlier. The result in register 2 becomes the first
        // argument of sub_00122FF8, with the base as the second argument.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_61D4U);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00122FF8(ctx, ram);
        // Registers 1 and 0 of the floating-point unit are loaded from raw bit patterns built in
        // integer register 1, not from converted integers.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 2);
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong)16384);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The result of sub_00122FF8 is kept at base + 1724.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1724U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1656U, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 432U, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 424U, ctx->GetFpuBits(1));
        // The word at base + 0 points to a table. Its entry at + 272 is a signed 16-bit amount
        // added to the base to form register 4, and the word at + 276 is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 452U, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 444U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 456U, ctx->GetU32(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276U));
        var callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x0011_6228U);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // Register 5 still holds 0 from the line that cleared it earlier, so the indirect call
        // receives the adjusted base and zero.
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // After the call, several fields are cleared, including a halfword at 528 and bytes at
        // 1637 and 1638; these widths must match the fields' sizes.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 528U, (ushort)ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 548U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1620U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1624U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1628U, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1637U, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1638U, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184U, ctx->GetU32(0));
        // This is the same table pattern, applied to the block saved at base + 1716: the table
        // pointer is at block + 96, with the adjustment at + 8 and the target at + 12. The
        // arguments are the adjusted block, the base, and the pointer at base + 148 plus 924.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1716U));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96U));
        ctx->SetS32(6, ctx->GetS32(6) + 924);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
        var callTarget2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0011_6270U);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
        // Base + 148 is read twice rather than once, because each store could be seen through it;
        // both reads then receive the value 1 at + 1092 and + 1096.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(4, 1);
        ctx->SetS32(8, 43);
        ctx->SetS32(9, 22);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1092U, ctx->GetU32(4));
        ctx->SetS32(10, 25);
        ctx->SetS32(11, 14);
        ctx->SetS32(5, 15);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(6, 11);
        ctx->SetS32(7, 5);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1096U, ctx->GetU32(4));
        // Registers 30, 22 and 21 point at frame words 16, 20 and 24; the second loop passes them
        // as three output addresses.
        ctx->SetS32(30, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1660U, ctx->GetU32(8));
        ctx->SetS32(22, ctx->GetS32(29) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1664U, ctx->GetU32(9));
        ctx->SetS32(21, ctx->GetS32(29) + 24);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1668U, ctx->GetU32(10));
        // Register 20 is stored at offset 704 of each object that the first loop creates.
        ctx->SetS32(20, ctx->GetS32(2) + 31344);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1672U, ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1676U, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1704U, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1700U, ctx->GetU32(7));

        // The first loop runs exactly four times, for indices 0 to 3 in register 19. Each pass
        // gets a value from sub_003BD250 and passes it to sub_003BFC60 together with 720, 16, 0
        // and 0. The result is kept in register 16, passed to sub_0011ABA8, and stored in the next
        // array word.
        do
        {
            ctx->SetU64(31, 0x0011_62D8U);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 720);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011_62F0U);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011_62FCU);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011ABA8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 704U, ctx->GetU32(20));

            // The two checks below write the flag at + 696 only for indices 0 and 2. For index 1,
            // skipFlag is true because 1 != 2, so + 696 is left as sub_003BFC60/sub_0011ABA8 left
            // it.
            var isFirstPass = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));

            var skipFlag = false;
            if (!isFirstPass)
            {
                // Register 10 is set to 2 only to compare against the index; it is not used after
                // this.
                ctx->SetS32(10, 2);
                skipFlag = ctx->GetU64(19) != ctx->GetU64(10);
            }

            if (!skipFlag)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 696U, ctx->GetU32(23));
            }

            // Indices 0 and 1 get 1 at + 700, and indices 2 and 3 get 0. The object is read back
            // from the array word just written, so it is the same pointer as register 16.
            ctx->SetU64(2, (ctx->GetU64(19) < (ulong)2) ? 1UL : 0UL);
            var isLowIndex = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));

            if (isLowIndex)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 700U, ctx->GetU32(23));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 700U, ctx->GetU32(0));
            }

            // The index is incremented before the test, so the loop exits once register 19 reaches
            // 4. At that point register 18 has advanced 16 bytes, past the last entry.
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetU64(2, (ctx->GetU64(19) < (ulong)4) ? 1UL : 0UL);
            ctx->SetS32(18, ctx->GetS32(18) + 4);
        }
        while (ctx->GetU64(2) != ctx->GetU64(0));
        // Slot 28 is reloaded so the second loop starts again at the first array entry. Register
        // 16 is reused as this loop's counter, starting at 0.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28U));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));

        while (true)
        {
            // Register 5 receives the counter before it is incremented, so the table call sees
            // indices 0 to 3 along with the three frame addresses.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            // The table entry at + 536 gives the base adjustment and + 540 gives the target, which
            // is the same pattern as the earlier table call.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 536U));
            ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 540U));
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            var callTarget3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0011_6374U);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
            // The stored object and the three frame words, which were given to the table call as
            // output addresses, become the four arguments of sub_00124888.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
            ctx->SetU64(31, 0x0011_638CU);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U));
            sub_00124888(ctx, ram);

            // The counter was already incremented, so the loop exits after the pass with index 3,
            // giving four passes in total.
            ctx->SetU64(2, (ctx->GetU64(16) < (ulong)4) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }

            // Register 3 is reloaded from base + 0 because the calls above may change it before
            // the next pass reads the table.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 1);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // The word at + 1064 of the pointer at base + 148 is cleared before the calls on the
        // region at + 1052.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1064U, ctx->GetU32(0));
        // sub_003DD740 is called 21 times, each time on the pointer at base + 148 plus 1052, with
        // a number pair in registers 5 and 6 and zero in register 7. The pointer is re-read every
        // time because register 4 does not survive a call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetU64(31, 0x0011_63B8U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 31);
        ctx->SetS32(6, 31);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_63D0U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 14);
        ctx->SetS32(6, 14);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_63E8U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 15);
        ctx->SetS32(6, 15);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6400U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 16);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6418U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 23);
        ctx->SetS32(6, 23);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6430U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 24);
        ctx->SetS32(6, 24);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6448U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 25);
        ctx->SetS32(6, 25);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6460U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 8);
        ctx->SetS32(6, 2);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6478U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 10);
        ctx->SetS32(6, 4);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6490U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 11);
        ctx->SetS32(6, 5);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_64A8U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 12);
        ctx->SetS32(6, 6);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_64C0U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 13);
        ctx->SetS32(6, 7);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_64D8U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 27);
        ctx->SetS32(6, 26);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_64F0U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 39);
        ctx->SetS32(6, 18);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6508U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 41);
        ctx->SetS32(6, 20);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6520U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 40);
        ctx->SetS32(6, 19);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6538U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 42);
        ctx->SetS32(6, 21);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6550U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        // The pair 43 and 22 is the same as the values stored at base + 1660 and + 1664 earlier.
        ctx->SetS32(5, 43);
        ctx->SetS32(6, 22);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6568U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(5, 34);
        ctx->SetS32(6, 33);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011_6580U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(6, 35);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 36);
        ctx->SetU64(31, 0x0011_6598U);
        ctx->SetS32(4, ctx->GetS32(4) + 1052);
        sub_003DD740(ctx, ram);
        // The call through the block's table is repeated with the same arguments as before: the
        // adjusted block, the base, and the pointer at base + 148 plus 924.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1716U));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96U));
        ctx->SetS32(6, ctx->GetS32(6) + 924);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
        var callTarget4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0011_65BCU);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget4, ctx, ram);
        // The saved registers are restored from the same frame offsets they were written to.
        // Register 2 is set to 1 here, so the caller receives 1.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
        // The stack pointer is restored by the full 192 bytes before control returns through the
        // restored address in register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
