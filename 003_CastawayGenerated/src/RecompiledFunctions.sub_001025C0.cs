/*
 * Initializes a structure whose guest address arrives in register 4. It copies that address to
 * register 16 and reaches every field as that base plus a fixed offset. Registers 16–19 and 31 are
 * saved in a 128-byte stack frame. The function then writes a value at offset 0, runs helper
 * routines on embedded sub-regions, and fills the other fields with zeros, -1 markers, float
 * constants and one word read from a fixed address. Stores that come after a helper call land
 * after that helper's own writes, so moving them across a call can change the final contents.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The only register input besides the stack pointer and register 31 is the structure address
    /// in register 4. On exit, register 2 holds that same address.
    /// </summary>
    public static unsafe void sub_001025C0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the whole body is skipped, including the
        // stack frame, so nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x001025C0u, ctx, ram)) { return; }

        // Reserves 128 bytes of stack. Offsets 32–127 from the new stack pointer hold saved
        // registers and an 8-byte scratch slot, and the same 128 is added back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Register 2 is built in two steps: 4915200 minus 31064 gives 4884136, which becomes the
        // first word of the structure.
        ctx->SetS32(2, 4915200);
        // Full 128-bit copies of registers 16–19 and the 64-bit register 31 are saved here,
        // interleaved with the setup, and reloaded from the same offsets before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -31064);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Register 0 reads as zero, so this is a plain copy. Register 16 becomes the fixed
        // structure base for the rest of the function.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(16) + 392);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // Register 4 carries each helper's argument. Here it points at base+1596 for the first
        // call.
        ctx->SetS32(4, ctx->GetS32(16) + 1596);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Cursor over the four 48-byte blocks that start at base+1768.
        ctx->SetS32(17, ctx->GetS32(16) + 1768);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));

        ctx->SetS32(18, 3);
        // Clears words 392, 396 and 400 through register 3, and words 532, 536 and 540 through
        // register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 392u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(16) + 532);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));

        ctx->SetS32(19, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 532u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));

        // Register 31 gets a distinct value before every call. This function's own value stays
        // saved at sp+48 until the end.
        ctx->SetU64(31, 1058332ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        sub_003DD5D8(ctx, ram);

        ctx->SetU64(31, 1058340ul);
        ctx->SetS32(4, ctx->GetS32(16) + 1608);
        sub_003DD5D8(ctx, ram);

        // Runs sub_0011D0E0 on four consecutive 48-byte blocks at 1768, 1816, 1864 and 1912. The
        // counter goes 3→2→1→0→-1, and the loop exits once it equals the -1 held in register 19.
        // Because the decrement comes before the call, the test stops the loop right after the
        // fourth call.
        do
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1058356ul);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            sub_0011D0E0(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(17) + 48);
        } while (!(ctx->GetU64(18) == ctx->GetU64(19)));

        ctx->SetU64(31, 1058376ul);
        ctx->SetS32(4, ctx->GetS32(16) + 2032);
        sub_001E15F0(ctx, ram);

        ctx->SetU64(31, 1058384ul);
        ctx->SetS32(4, ctx->GetS32(16) + 2096);
        sub_0024D338(ctx, ram);

        // 0xBF800000 is the float -1.0. It passes through FPU register 0 into offsets 448 and 428.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 4 is set to base+16 here but is consumed only by the first sub_003DB680 call
        // after the clears.
        ctx->SetS32(4, ctx->GetS32(16) + 16);
        // Zeroes single words from 144 to 552. Offsets 428 and 448 are skipped, so the -1.0 values
        // survive.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 428u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 212u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 216u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 220u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 376u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 388u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 408u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 412u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 420u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 424u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 432u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 440u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 452u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 456u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 460u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 464u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 472u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 476u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 480u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 484u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 488u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 492u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 500u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 504u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 508u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 516u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 520u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 524u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 548u, ctx->GetU32(0));

        ctx->SetU64(31, 1058608ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 552u, ctx->GetU32(0));
        // sub_003DB680 runs on base+16, then again on base+80.
        sub_003DB680(ctx, ram);

        ctx->SetU64(31, 1058616ul);
        ctx->SetS32(4, ctx->GetS32(16) + 80);
        sub_003DB680(ctx, ram);

        // The loaded upper half ORed with the 16-bit constant gives 0xC61C4000, the float
        // -10000.0, which is stored at 352 and 1656.
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, 9);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348u, ctx->GetU32(2));
        // base+228 is the start of the float grid filled below. Registers 6 and 7 keep base+1736
        // and base+1752 for the two four-word clears near the end.
        ctx->SetS32(4, ctx->GetS32(16) + 228);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetFpuBits(0));
        ctx->SetS32(6, ctx->GetS32(16) + 1736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 556u, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(16) + 1752);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 560u, ctx->GetU32(0));
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 564u, ctx->GetU32(0));
        ctx->SetS32(3, 11);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 568u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(16) + 1704);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1624u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1628u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1712u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        // Offsets 1636–1640 are cleared one byte at a time and offset 528 as a halfword, so no
        // neighbouring bytes are touched.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1636u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1644u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1637u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1638u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1640u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 528u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1620u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1632u, ctx->GetU32(0));
        // Stores -1 at 1704, 1700, … down to 1660. The counter runs from 11 to 0, giving twelve
        // words, and the loop exits once the counter goes negative.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + -4);
        } while ((ctx->GetS64(3) >= 0L));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 224u, ctx->GetU32(0));
        // Register 8 keeps the grid base while register 4 is reused for row offsets.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x3F333333, the float nearest 0.7, is the grid fill value.
        ctx->SetS32(1, 1060306944);
        ctx->SetU64(1, ctx->GetU64(1) | 13107ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 44);
        { long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
            // LO and HI also receive the low and high halves of the product, matching what a
            // multiply leaves in them.
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(4, (int)product); }

        // Fills two rows of eleven floats, 44 bytes per row, covering 228–312. For row 0, the
        // inner loop writes from 268 down to 228. For row 1, it writes from 312 down to 272. The
        // next row index is then 2, the less-than-2 test yields 0, and the loop breaks.
        while (true)
        {
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(8));
            ctx->SetS32(4, ctx->GetS32(3) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + 40);
            ctx->SetS32(3, 10);
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetS32(2, ctx->GetS32(2) + -4);
            } while ((ctx->GetS64(3) >= 0L));

            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
            { long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(4, (int)product); }
        }

        // The word at register 2 plus 30948 is copied unchanged into offset 336.
        ctx->SetS32(2, 4849664);
        // Each float constant is built as a high half plus a 16-bit OR. 0x419EB852 (about 19.84)
        // and 0x411EB852 differ only in the exponent, so the second is exactly half the first;
        // they go to 320/328 and 340/344. 0x40C90FDB (about 6.2831855) goes to 316 and 1728.
        ctx->SetS32(1, 1100873728);
        ctx->SetU64(1, ctx->GetU64(1) | 47186ul);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(1, 1092485120);
        ctx->SetU64(1, ctx->GetU64(1) | 47186ul);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(3, 1);
        ctx->SetS32(1, 1086914560);
        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30948u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x4281EB85 (about 64.96) goes to offset 324, and 0x42000000 (32.0) goes to offset 332.
        ctx->SetS32(1, 1115750400);
        ctx->SetU64(1, ctx->GetU64(1) | 60293ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1107296256);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1728u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1732u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1652u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1724u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1980u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1984u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2160u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2172u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1716u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1972u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1976u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2176u, ctx->GetU32(0));
        // Clears the four words at 1736–1748. Register 5 counts from 0, and the unsigned
        // less-than-4 test ends the loop after the fourth store.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetU64(2, ctx->GetU64(5) < 4ul ? 1UL : 0UL);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));

        // Makes the same four-word clear for 1752–1764, just below the 48-byte blocks that start
        // at 1768.
        ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetU64(2, ctx->GetU64(4) < 4ul ? 1UL : 0UL);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        // Register 2 is left holding the structure base.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // The left/right load pair reads the eight zeroed scratch bytes at sp+32..39 into register
        // 5. The store pair then writes them to base+1960..1967, whatever the alignment of
        // base+1960. Word 1968 is cleared separately.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 1967u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 1960u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1968u, ctx->GetU32(0));
        // Restores the remaining saved registers and releases the 128-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);

        // Control leaves through the dispatcher, using the register 31 value that was saved at
        // entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
