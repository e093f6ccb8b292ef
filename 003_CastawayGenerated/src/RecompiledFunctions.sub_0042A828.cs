/*
 * Builds a table of nine 16-byte records in a 256-byte stack frame and passes it to two routines.
 * The first word of the frame is the record count, and records are appended at frame + 4 + 16 *
 * count. Every record is four words: a small size word, a constant or computed word, a data word
 * taken from an argument or a pointed-to block, and a zero. sub_004389B0 is called first with a
 * fixed address, several original arguments and a scratch area at frame +160. Then sub_0042A3D8
 * gets the original first two arguments, the frame base holding the table, and that scratch area.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0042A828(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function returns at once, before the frame is
        // allocated or any register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0042A828u, ctx, ram)) { return; }
        // Frame layout relative to register 29: count at +0, records from +4 to +148, scratch area
        // at +160, return address at +192, and registers 18, 17 and 16 at +208, +224 and +240.
        ctx->SetS32(29, ctx->GetS32(29) + ((int)-256));
        // The count starts at 1 because record 0 at +4 is written directly through register 12,
        // not by the append sequence used for the later records.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(3)));
        ctx->SetS32(12, ctx->GetS32(29) + ((int)4));
        // Registers 16 to 18 are saved at full 128-bit width because they hold working values
        // across both calls; they are restored before returning.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(16));
        ctx->SetS32(2, 1811939328);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(17));
        ctx->SetS32(3, 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(18));
        ctx->SetS32(14, 4);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetU64(31));
        ctx->SetS32(16, 1845493760);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(12) + 4u)), (uint)(ctx->GetU32(2)));
        // The first, fourth and second arguments (registers 4, 7 and 5) are copied into 18, 24 and
        // 17 because registers 4 to 7 are overwritten while the table is built.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // Record 0 is 16, 0x6C000000, the third argument (register 6), then zero.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4u)), (uint)(ctx->GetU32(3)));
        ctx->SetS32(13, 2);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(12) + 8u)), (uint)(ctx->GetU32(6)));
        ctx->SetU64(24, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(12) + 12u)), (uint)(ctx->GetU32(0)));
        ctx->SetS32(15, 1610612736);
        ctx->SetS32(12, 1845493760);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Append step used for each later record: read count n from +0, place the record at n * 16
        // + 4, and store n + 1 back. Here n = 1, so record 1 lands at +20.
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetU64(12, ctx->GetU64(12) | 16384UL);
        // Reads the word just above this frame, which belongs to the caller. It chooses the size
        // in record 2 and is also passed to sub_004389B0 in register 7.
        ctx->SetS32(25, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256u))));
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(6))) << 4);
        ctx->SetS32(2, ctx->GetS32(2) + ((int)4));
        ctx->SetS32(6, ctx->GetS32(6) + ((int)1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(6)));
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 8u)), (uint)(ctx->GetU32(9)));
        // Register 13 is 2 by default and becomes 4 when that stack word is non-zero.
        if ((ctx->GetU64(25)) != 0UL)
        {
            ctx->SetU64(13, ctx->GetU64(14));
        }
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 4u)), (uint)(ctx->GetU32(16)));
        // Record 2's second word is ((r13 - 1) << 26) | 0x60000000, giving 0x64000000 for 2 and
        // 0x6C000000 for 4. Its first word is r13 << 2, which is 8 or 16.
        ctx->SetS32(7, ctx->GetS32(13) + ((int)-1));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 12u)), (uint)(ctx->GetU32(0)));
        ctx->SetS32(7, (int)((uint)(ctx->GetU32(7))) << 26);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3))), (uint)(ctx->GetU32(14)));
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(15));
        ctx->SetS32(13, (int)((uint)(ctx->GetU32(13))) << 2);
        // Register 10 moves into 6 and register 11 into 10. Register 6 then fills record 4 and is
        // the third argument to sub_004389B0; register 10 is the pointer whose words fill records
        // 5 to 8.
        ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetU64(10, ctx->GetU64(11) + ctx->GetU64(0));
        // Register 9 is zeroed only after its original value has gone into record 1, so record 5
        // gets zero if the pointer is null.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(4))) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + ((int)4));
        ctx->SetS32(4, ctx->GetS32(4) + ((int)1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4u)), (uint)(ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), (uint)(ctx->GetU32(13)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 12u)), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 8u)), (uint)(ctx->GetU32(24)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetS32(4, (int)((uint)(ctx->GetU32(3))) << 4);
        ctx->SetS32(4, ctx->GetS32(4) + ((int)4));
        ctx->SetS32(3, ctx->GetS32(3) + ((int)1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 8u)), (uint)(ctx->GetU32(8)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 12u)), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4u)), (uint)(ctx->GetU32(12)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), (uint)(ctx->GetU32(14)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(3))) << 4);
        ctx->SetS32(2, ctx->GetS32(2) + ((int)4));
        ctx->SetS32(3, ctx->GetS32(3) + ((int)1));
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4u)), (uint)(ctx->GetU32(12)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4))), (uint)(ctx->GetU32(14)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 12u)), (uint)(ctx->GetU32(0)));
        // When the pointer in register 10 is null, each read is skipped and the preset zero is
        // stored instead.
        bool b = (ctx->GetU64(10)) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 8u)), (uint)(ctx->GetU32(6)));
        if (!b)
        {
            // Words at offsets 0, 4, 8 and 12 of the pointed-to block feed records 5, 6, 7 and 8
            // in turn.
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10)))));
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        // Records 5 to 8 all use 8 as their first word and 0x6D000000 as their second, held in
        // registers 12 and 8.
        ctx->SetS32(8, 1828716544);
        ctx->SetS32(12, 8);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(2))) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + ((int)4));
        ctx->SetS32(2, ctx->GetS32(2) + ((int)1));
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 8u)), (uint)(ctx->GetU32(9)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 12u)), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4u)), (uint)(ctx->GetU32(8)));
        bool c = (ctx->GetU64(10)) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4))), (uint)(ctx->GetU32(12)));
        if (!c)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4u))));
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(2))) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + ((int)4));
        ctx->SetS32(2, ctx->GetS32(2) + ((int)1));
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 8u)), (uint)(ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 12u)), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4u)), (uint)(ctx->GetU32(8)));
        bool d = (ctx->GetU64(10)) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4))), (uint)(ctx->GetU32(12)));
        if (!d)
        {
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 8u))));
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(2))) << 4);
        ctx->SetS32(3, ctx->GetS32(3) + ((int)4));
        ctx->SetS32(2, ctx->GetS32(2) + ((int)1));
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 8u)), (uint)(ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 12u)), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4u)), (uint)(ctx->GetU32(8)));
        bool e = (ctx->GetU64(10)) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4))), (uint)(ctx->GetU32(12)));
        if (!e)
        {
            ctx->SetS32(13, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 12u))));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        // The scratch area at +160 lies past the last record, which ends at +148 when the count
        // reaches 9. Its address is kept in register 16 so it can be passed again after the first
        // call.
        ctx->SetS32(16, ctx->GetS32(29) + ((int)160));
        ctx->SetS32(4, 5832704);
        ctx->SetU64(11, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(3))) << 4);
        ctx->SetU64(5, ctx->GetU64(24) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + ((int)4));
        ctx->SetS32(3, ctx->GetS32(3) + ((int)1));
        ctx->SetS32(9, ctx->GetS32(29) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(3)));
        // Record 8 takes register 8 before it is cleared to zero as an argument for the call.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 4u)), (uint)(ctx->GetU32(8)));
        ctx->SetU64(7, ctx->GetU64(25) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9))), (uint)(ctx->GetU32(12)));
        // The first argument to sub_004389B0 is built in two parts: 5832704 + 28296 = 5861000.
        ctx->SetS32(4, ctx->GetS32(4) + ((int)28296));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 8u)), (uint)(ctx->GetU32(13)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 12u)), (uint)(ctx->GetU32(0)));
        // Register 31 holds the guest address just after this call site, which serves as the
        // callee's return address.
        ctx->SetU64(31, 0x0042AA40UL);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // Arguments here: 4 = fixed address, 5 = original fourth argument, 6 = original register
        // 10, 7 = the caller's stack word, 8 and 9 = zero, 10 = original register 11 pointer, 11 =
        // frame +160.
        sub_004389B0(ctx, ram);
        // The second call gets the original first and second arguments back from 18 and 17, the
        // frame base (count plus records) in 6, and the scratch area in 7.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0042AA54UL);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0042A3D8(ctx, ram);
        // Restores registers 16 to 18 and the return address from the save slots before the frame
        // is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 192u))));
        ctx->SetS32(29, ctx->GetS32(29) + ((int)256));
        // Control leaves through the dispatcher with the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
