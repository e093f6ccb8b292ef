/*
 * Sets up an object whose address arrives in register 4. It clears two header words and prepares a
 * four-entry array of 32-byte records with sub_00149830. It prepares fifteen 20-byte records with
 * sub_00148CC8, stamping each with a constant and, for most, flag bits. It then hands every
 * 20-byte record with the object to sub_00148D40, writes the object address through fifteen stored
 * pointers, and calls, through RuntimeDispatcher.CallIndirect, one handler found via each 32-byte
 * record. Register 30 holds the object address throughout, and a 240-byte stack frame keeps saved
 * registers and the fifteen record addresses across calls; the object address is returned in
 * register 2.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the register file and emulated RAM as pointers; inputs and results travel only through
    /// registers and RAM, with register 4 as the input object and register 2 as the result.
    /// </summary>
    public static void sub_00131AB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function does nothing more: no frame is pushed and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00131AB8, ctx, ram)) return;

        // Reserves a 240-byte frame: saved registers sit at 0x60–0xE0 as 128-bit values, register
        // 31 at 0x50, and slots 0x00–0x48 hold record addresses across calls.
        ctx->SetS32(29, ctx->GetS32(29) + (-240));
        // Constants are built as upper value plus signed offset: 4915200 (0x4B0000) + (-19016)
        // gives 4896184 (0x4AB5B8), which is stored at object+508.
        ctx->SetS32(2, 4915200);
        // Registers 30 and 16–23 are stored here and reloaded at the end, so on exit they hold
        // their entry values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(30));
        ctx->SetS32(2, ctx->GetS32(2) + (-19016));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000E0u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, makes this a plain copy: register 30 becomes the
        // object address and keeps it until the epilogue.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000D0u, ctx->GetVec(17));
        // Register 16 walks the four 32-byte records at object+68, +100, +132 and +164.
        ctx->SetS32(16, ctx->GetS32(30) + 68);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000C0u, ctx->GetVec(18));
        ctx->SetS32(17, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000B0u, ctx->GetVec(19));
        ctx->SetS32(18, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetU64(31));
        // Object+0 and object+4 are zeroed before any record is set up.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 508u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 0x00000004u, ctx->GetU32(0));
        // Register 17 starts at 3 and the loop ends once it equals register 18 (-1), so
        // sub_00149830 runs exactly four times. Register 16 advances only after the call, so each
        // call receives its record's current base.
        bool again;
        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 31 gets the address where execution resumes; every call below sets it the
            // same way just before the call.
            ctx->SetU64(31, 0x00131B14u);
            // The decrement comes before the call, so the comparison after it sees the new count:
            // 3→2, 2→1, 1→0, 0→-1 stops.
            ctx->SetS32(17, ctx->GetS32(17) + (-1));
            sub_00149830(ctx, ram);
            again = ctx->GetU64(17) != ctx->GetU64(18);
            ctx->SetS32(16, ctx->GetS32(16) + 32);
        } while (again);
        // Fifteen 20-byte records, object+196 through object+476, are each passed in register 4 to
        // sub_00148CC8. Their addresses are kept in registers 16–23 and stack slots 0x00–0x48 so
        // they survive the calls.
        ctx->SetS32(2, ctx->GetS32(30) + 196);
        ctx->SetS32(16, ctx->GetS32(30) + 216);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 0x00131B3Cu);
        ctx->SetS32(17, ctx->GetS32(30) + 236);
        sub_00148CC8(ctx, ram);
        ctx->SetS32(18, ctx->GetS32(30) + 256);
        // After a record's call, a constant goes into its word at +16. The record at object+196
        // gets 4915200-14648 = 4900552, and each following record gets 288 less, ending at
        // 4915200-18680 for object+476.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + (-14648));
        ctx->SetS32(19, ctx->GetS32(30) + 276);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000010u, ctx->GetU32(2));
        ctx->SetS32(20, ctx->GetS32(30) + 296);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000028u, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(22, ctx->GetS32(30) + 316);
        ctx->SetS32(21, ctx->GetS32(30) + 336);
        // A record's word at +4 (here object+200, for the record at +196) is ORed with flag bits
        // after that record's own call. 960 sets bits 6–9. The records at object+316, +436 and
        // +476 get no OR.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 200u));
        ctx->SetS32(23, ctx->GetS32(30) + 376);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000038u, ctx->GetU32(19));
        ctx->SetU64(2, ctx->GetU64(2) | 960);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetU32(20));
        ctx->SetU64(31, 0x00131B88u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 200u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000048u, ctx->GetU32(22));
        ctx->SetS32(2, ctx->GetS32(2) + (-14936));
        ctx->SetS32(6, ctx->GetS32(30) + 396);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetU32(21));
        // Register 16 is reused: it held object+216, whose +16 word was just written, and now
        // holds object+356.
        ctx->SetS32(16, ctx->GetS32(30) + 356);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 220u));
        // Slots 0x04 and 0x24 both hold object+396. Slots 0x08/0x2C, 0x0C/0x3C and 0x10/0x44
        // likewise pair object+416, +456 and +476. The first slot of each pair feeds the setup
        // calls, and the second feeds the sub_00148D40 calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000018u, ctx->GetU32(16));
        // 704 sets bits 6, 7 and 9, here on object+220.
        ctx->SetU64(2, ctx->GetU64(2) | 704);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000001Cu, ctx->GetU32(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 220u, ctx->GetU32(2));
        ctx->SetU64(31, 0x00131BC8u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024u, ctx->GetU32(6));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(30) + 416);
        ctx->SetS32(6, ctx->GetS32(30) + 456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(2, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + (-15224));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000010u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000000Cu, ctx->GetU32(6));
        ctx->SetS32(17, ctx->GetS32(30) + 436);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000002Cu, ctx->GetU32(3));
        ctx->SetS32(3, ctx->GetS32(30) + 476);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 240u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000003Cu, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(2) | 704);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000034u, ctx->GetU32(17));
        ctx->SetU64(31, 0x00131C18u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 240u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + (-15512));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 260u));
        // 640 sets bits 7 and 9, here on object+260.
        ctx->SetU64(2, ctx->GetU64(2) | 640);
        ctx->SetU64(31, 0x00131C38u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 260u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + (-15800));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 280u));
        ctx->SetU64(2, ctx->GetU64(2) | 704);
        ctx->SetU64(31, 0x00131C58u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 280u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + (-16088));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 300u));
        ctx->SetU64(2, ctx->GetU64(2) | 512);
        ctx->SetU64(31, 0x00131C78u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 300u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + (-16376));
        ctx->SetU64(31, 0x00131C8Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x00000010u, ctx->GetU32(3));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + (-16664));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 340u));
        ctx->SetU64(2, ctx->GetU64(2) | 704);
        ctx->SetU64(31, 0x00131CACu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 340u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + (-16952));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 360u));
        ctx->SetU64(2, ctx->GetU64(2) | 704);
        ctx->SetU64(31, 0x00131CCCu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 360u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        // With registers used up, the last record addresses are reloaded from stack slots, one
        // pair of slots per record.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
        ctx->SetS32(3, ctx->GetS32(3) + (-17240));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 380u));
        ctx->SetU64(2, ctx->GetU64(2) | 512);
        ctx->SetU64(31, 0x00131CECu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 380u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u));
        ctx->SetS32(3, ctx->GetS32(3) + (-17528));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 400u));
        ctx->SetU64(2, ctx->GetU64(2) | 512);
        ctx->SetU64(31, 0x00131D10u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 400u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + (-17816));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 420u));
        // 192 sets bits 6 and 7 on object+420.
        ctx->SetU64(2, ctx->GetU64(2) | 192);
        ctx->SetU64(31, 0x00131D34u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 420u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000000Cu));
        ctx->SetS32(3, ctx->GetS32(3) + (-18104));
        ctx->SetU64(31, 0x00131D48u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000010u, ctx->GetU32(3));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000000Cu));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        ctx->SetS32(3, ctx->GetS32(3) + (-18392));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000010u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 460u));
        ctx->SetU64(2, ctx->GetU64(2) | 640);
        ctx->SetU64(31, 0x00131D6Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 460u, ctx->GetU32(2));
        sub_00148CC8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        ctx->SetS32(2, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + (-18680));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000010u, ctx->GetU32(2));
        // Object+496 and +500 are cleared and object+504 is set to 1.
        ctx->SetS32(5, 1);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 496u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 500u, ctx->GetU32(0));
        // 5308416 + 19760 gives 5328176 (0x514D30). The word at that address +1096 decides which
        // halfword is written at 4784128 + 0x1F20 (0x491F20).
        ctx->SetS32(3, ctx->GetS32(3) + 19760);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 504u, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1096u));
        // A nonzero word writes 1 (register 5), and a zero word writes 2. Register 2 is reloaded
        // with 4784128 first, so the nonzero branch can use it as the base.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        if (!isZero)
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0x00001F20u, (ushort)ctx->GetU32(5));
        }
        else
        {
            ctx->SetS32(2, 2);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00001F20u, (ushort)ctx->GetU32(2));
        }
        // The fifteen 20-byte records go to sub_00148D40 in the order they were set up. Each is
        // passed in register 4 with the object in register 5 and 1 in register 6, and the
        // addresses are read back from the stack slots filled earlier.
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131DC4u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        // Registers 17–19 are set to object+100, +132 and +164 between these calls. They then
        // serve as the bases for the second to fourth handler calls.
        ctx->SetS32(17, ctx->GetS32(30) + 100);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x00131DDCu);
        ctx->SetS32(18, ctx->GetS32(30) + 132);
        sub_00148D40(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(30) + 164);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000028u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131DF0u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000030u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E00u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000038u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E10u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E20u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000048u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E30u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000014u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E40u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E50u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000001Cu));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E60u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000024u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E70u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000002Cu));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E80u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000034u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131E90u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000003Cu));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131EA0u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00131EB0u);
        ctx->SetS32(6, 1);
        sub_00148D40(ctx, ram);
        // Register 8 keeps object+68, the base for the first handler call.
        ctx->SetS32(8, ctx->GetS32(30) + 68);
        ctx->SetS32(3, ctx->GetS32(30) + 8);
        // Register 4 runs from 14 down to -1, and the loop repeats while the decremented value is
        // non-negative, so it runs 15 times. It covers the words at object+8 through object+64 and
        // stores the object address into the word each one points to.
        ctx->SetS32(4, 14);
        bool notNegative;
        do
        {
            // Every pass, the last one included, reads its pointer and writes through it; the
            // counter test decides only whether another pass follows.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(4, ctx->GetS32(4) + (-1));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            notNegative = ctx->GetS64(4) >= 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(30));
        } while (notNegative);
        // Four handler calls follow, one per 32-byte record. Each reads a pointer from the
        // record's word at +28 (object+96, +128, +160, +192), takes a 16-bit adjustment at
        // pointer+16 and the call target at pointer+20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x00000060u));
        ctx->SetS32(16, 4915200);
        ctx->SetS32(16, ctx->GetS32(16) + (-26304));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        // The short cast makes the adjustment signed, so a stored value of 0xFFFC subtracts 4 from
        // the record base.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u));
        // Register 5 is the object and register 6 is the record index 0–3. Register 7 is
        // 4915200-26304 = 4888896 plus 4 times the index.
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u));
        // 0+0 sets register 6 to 0 for the first call.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        { var t = ctx->GetU32(2); ctx->SetU64(31, 0x00131F00u); ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x00000080u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(16) + 4);
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u));
        { var t = ctx->GetU32(2); ctx->SetU64(31, 0x00131F20u); ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x000000A0u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(16) + 8);
        ctx->SetS32(6, 2);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u));
        { var t = ctx->GetU32(2); ctx->SetU64(31, 0x00131F40u); ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x000000C0u));
        ctx->SetS32(7, ctx->GetS32(16) + 12);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(6, 3);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014u));
        { var t = ctx->GetU32(2); ctx->SetU64(31, 0x00131F60u); ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        // Register 2, the return-value register, receives the object address.
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        // Reloads registers 16–23 and 30 from their entry slots, and register 31 from 0x50, before
        // the 240-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000E0u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000D0u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // OnReturn receives register 31, which holds the value it had on entry after being
        // reloaded from offset 0x50.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
