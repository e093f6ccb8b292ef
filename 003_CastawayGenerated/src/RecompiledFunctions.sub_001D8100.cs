/*
 * Builds or dismantles a set of structures at fixed guest addresses near 0x510000, driving the
 * emulated MIPS register file (ctx) and guest RAM (ram): arguments arrive in registers 4 and 5,
 * register 29 is the stack pointer and register 31 the return address. Nothing beyond saving and
 * restoring registers happens unless register 5 equals 0xFFFF. A nonzero register 4 then fills a
 * 16-slot table, three ten-entry pools, four tables of value pairs and three computed floats. A
 * zero register 4 visits the pools and the table from last entry to first and hands several other
 * areas to further routines.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes only the CPU context and the base of guest RAM; every input and output travels in ctx
    /// registers and guest memory, and register 0 is read throughout as the constant zero.
    /// </summary>
    public static unsafe void sub_001D8100(CpuContext* ctx, byte* ram)
    {
        // The dispatcher is asked about this entry address first; when it answers true the method
        // returns at once, before the stack pointer moves or any register is saved, so the
        // epilogue must not run in that case.
        if (RuntimeDispatcher.CheckEntry(0x001D8100, ctx, ram)) return;
        // Reserves 208 bytes of guest stack: 0x00–0x17 is scratch for building 8-byte records,
        // 0x20 holds the saved return address, 0x30–0xB0 nine 16-byte register saves, and 0xC0 and
        // 0xC8 the saved float registers 20 and 21.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Register 2 becomes 0 | 0xFFFF = 0xFFFF, the only value of register 5 that lets the body
        // run.
        ctx->SetU64(2, ctx->GetU64(0) | 0xFFFFUL);
        // Full 128-bit saves of registers 16–23 and 30, which the body overwrites; each offset
        // must match the read of the same register in the epilogue.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(31));
        // Float registers 21 and 20 are saved as raw bits because the build path loads 2.0 and 0.5
        // into them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xC8, ctx->GetFpuBits(21));
        // Unsigned 64-bit compare of register 5 with 0xFFFF; any other value goes straight to the
        // epilogue, so the call then only saves and restores registers.
        bool argumentMismatch = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetFpuBits(20));
        if (!argumentMismatch)
        {
            // Register 4 equal to zero selects the dismantling path in the else branch; any
            // nonzero value selects the build path. Register 2 is preloaded with 0x004B0000 so the
            // build path can form 0x004B7820 from it.
            bool isRelease = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x004B0000);
            if (!isRelease)
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(2, ctx->GetS32(2) + 0x7820);
                // Register 12 = 0x00510000 − 72 = 0x0050FFB8 is the base of the slot table. The
                // store below reaches the same address by adding 0xFFFFFFB8 to 0x00510000, which
                // wraps in 32-bit arithmetic, and writes 0x004B7820 as the table's first word.
                ctx->SetS32(12, ctx->GetS32(4) + -72);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFB8, ctx->GetU32(2));
                ctx->SetS32(3, 0x004B0000);
                ctx->SetS32(3, ctx->GetS32(3) + 0x7A88);
                // Slot writing starts 8 bytes into the table; register 3 holds 0x004B7A88, the
                // word stored at the start of every slot, and register 4 counts down from 15.
                ctx->SetS32(2, ctx->GetS32(12) + 8);
                ctx->SetS32(4, 15);
                // Registers 20–23 and 30 all take the same high half 0x00510000 and later serve as
                // bases with different offsets; being callee-saved, they are expected to survive
                // the calls below.
                ctx->SetS32(22, 0x00510000);
                ctx->SetS32(20, 0x00510000);
                ctx->SetS32(21, 0x00510000);
                ctx->SetS32(23, 0x00510000);
                ctx->SetS32(30, 0x00510000);
                // Register 19 points at stack offset 16, the second 8-byte scratch record used
                // when building the pair tables.
                ctx->SetS32(19, ctx->GetS32(29) + 16);
                ctx->SetS32(5, -1);
                bool continueFill;
                // Fills 16 slots of 16 bytes each: word 0x004B7A88, three zero halfwords at +4, +6
                // and +8, and a zero word at +12. Register 4 is decremented before the test
                // against −1, so it runs for 15, 14, … 0, giving 16 passes that end at table + 8 +
                // 256 = table + 264.
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 6, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 8, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
                    continueFill = !(ctx->GetU64(4) == ctx->GetU64(5));
                    // The pointer advances after the test, so the final pass still writes its own
                    // slot before the loop exits.
                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                } while (continueFill);
                ctx->SetS32(2, 3);
                // Register 8 = 0x005101C8 is the header of the first pool: its word at +4 gets the
                // entry count 10, and its first word gets a pointer to the entries at +8.
                ctx->SetS32(8, ctx->GetS32(21) + 456);
                // Word 3 goes to table + 264, directly after the last slot, followed by the fields
                // at +272 to +280 set below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 264, ctx->GetU32(2));
                ctx->SetS32(3, 10);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(3));
                ctx->SetS32(6, 50);
                ctx->SetS32(7, -1);
                // Halfwords 50 and 0xFFFF (−1 truncated) go to table + 276 and table + 278.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(12) + 276, (ushort)ctx->GetU32(6));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(12) + 278, (ushort)ctx->GetU32(7));
                ctx->SetS32(10, ctx->GetS32(22) + 216);
                // Clears the words at +0, +4 and +8 of the blocks at 0x005100D8 (register 10) and
                // 0x005100E8 (register 11), and the words at +96 and +100 of 0x005100F8 and
                // 0x00510160. The dismantling path later reads the first two words of 0x005100D8
                // and 0x005100E8 as start and end values.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 216, ctx->GetU32(0));
                ctx->SetS32(11, ctx->GetS32(20) + 232);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8, ctx->GetU32(0));
                ctx->SetS32(5, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 232, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(5) + 248);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetU32(0));
                ctx->SetS32(4, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 96, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 352);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96, ctx->GetU32(0));
                ctx->SetS32(9, ctx->GetS32(8) + 8);
                // The first pool header now holds 0x005101D0, the address of its first entry;
                // register 16 copies it as the running entry pointer.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 456, ctx->GetU32(9));
                ctx->SetU64(16, ctx->GetU64(9) + ctx->GetU64(0));
                // Zeroes table + 280, the halfword at table + 272 and the header halfwords at
                // table + 4 and table + 6.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 280, ctx->GetU32(0));
                // Register 17 counts from 9 down to −1 (held in register 18), so the pool loop
                // runs 10 times, matching the count stored at header + 4.
                ctx->SetS32(17, 9);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(12) + 272, (ushort)ctx->GetU32(0));
                ctx->SetS32(18, -1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(12) + 4, (ushort)ctx->GetU32(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(12) + 6, (ushort)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 100, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 100, ctx->GetU32(0));
                bool continueFirstPool;
                // Each pass hands the current 20-byte entry to sub_001DDC18 in register 4, then
                // stores −1 in the entry's word at +16. Register 17 is decremented before the call
                // and compared after it, so entries at header + 8, + 28, … + 188 are all covered,
                // ending at header + 208. Registers 16–18 carry the loop state across the call.
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Register 31 receives the guest address to resume at, as a MIPS call sets it;
                    // the copy saved at stack + 0x20 is what this method finally returns through.
                    ctx->SetU64(31, 0x001D8234);
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    sub_001DDC18(ctx, ram);
                    // The −1 comes from register 18, the loop's end marker, reused as the stored
                    // value.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(18));
                    continueFirstPool = !(ctx->GetU64(17) == ctx->GetU64(18));
                    ctx->SetS32(16, ctx->GetS32(16) + 20);
                } while (continueFirstPool);
                // Second pool at 0x00510298 (664 = 0x298), with the same layout: count 10 at +4,
                // first word pointing to +8, then ten entries prepared the same way.
                ctx->SetS32(2, ctx->GetS32(23) + 664);
                ctx->SetS32(3, 10);
                ctx->SetS32(4, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 664, ctx->GetU32(4));
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(17, 9);
                ctx->SetS32(18, -1);
                bool continueSecondPool;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001D826C);
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    sub_001DDC18(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(18));
                    continueSecondPool = !(ctx->GetU64(17) == ctx->GetU64(18));
                    ctx->SetS32(16, ctx->GetS32(16) + 20);
                } while (continueSecondPool);
                // Third pool at 0x00510368 (872 = 0x368), built exactly like the other two.
                ctx->SetS32(2, ctx->GetS32(30) + 872);
                ctx->SetS32(3, 10);
                ctx->SetS32(4, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 872, ctx->GetU32(4));
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(17, 9);
                ctx->SetS32(18, -1);
                bool continueThirdPool;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001D82A4);
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    sub_001DDC18(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(18));
                    continueThirdPool = !(ctx->GetU64(17) == ctx->GetU64(18));
                    ctx->SetS32(16, ctx->GetS32(16) + 20);
                } while (continueThirdPool);
                // Calls sub_00254508 with register 4 = 0x00510438 (1080) and register 5 = 2, then
                // writes 0x004B7150 into that address's first word after the call returns.
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x001D82C0);
                ctx->SetS32(4, ctx->GetS32(2) + 1080);
                sub_00254508(ctx, ram);
                ctx->SetS32(3, 0x004B0000);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(3, ctx->GetS32(3) + 0x7150);
                ctx->SetS32(5, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 1080, ctx->GetU32(3));
                ctx->SetU64(31, 0x001D82DC);
                // Register 4 = 0x00510440 (1088) is passed to sub_0024D338; the dismantling path
                // later passes the same address, with register 5 = 2, to sub_0024D488.
                ctx->SetS32(4, ctx->GetS32(5) + 1088);
                sub_0024D338(ctx, ram);
                ctx->SetS32(3, 0x00510000);
                ctx->SetS32(2, 3);
                // Register 6 = 0x00510480 is the first pair table. The loop that follows only
                // counts register 2 from 2 down past −1 (four passes) and writes no memory.
                ctx->SetS32(6, ctx->GetS32(3) + 1152);
                ctx->SetS32(3, -1);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool continueFirstCount;
                do
                {
                    continueFirstCount = !(ctx->GetU64(2) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                } while (continueFirstCount);
                ctx->SetS32(2, 2);
                ctx->SetS32(3, -65536);
                // Each 8-byte pair is assembled in the stack scratch at +16 (low word at +16, high
                // word at +20) and then copied to its table slot. Register 3 = −65536 | 0xFFFE,
                // sign-extended, gives 0xFFFFFFFE, so the first pair is (2, −2).
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) | 0xFFFEUL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(3));
                ctx->SetS32(2, 4);
                ctx->SetS32(4, -65536);
                ctx->SetS32(3, -65536);
                // The left/right load pair reads the 8 scratch bytes into a register whatever
                // their alignment, and the store pair writes them out the same way; both halves of
                // each pair must run for a complete copy.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x17);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x10);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6));
                // Following the same pattern, the first table ends up holding (2, −2), (4, −8),
                // (6, −32), (8, −128) at offsets 0, 8, 16 and 24; each negative value comes from
                // ORing a low halfword into −65536, e.g. 0xFFFF0000 | 0xFFF8 = −8.
                ctx->SetU64(4, ctx->GetU64(4) | 0xFFF8UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) | 0xFFE0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(4));
                ctx->SetS32(2, 0x00510000);
                // Register 8 = 0x005104A0 is the second pair table, filled through the scratch at
                // stack + 0 instead of stack + 16.
                ctx->SetS32(8, ctx->GetS32(2) + 1184);
                ctx->SetS32(5, -65536);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x17);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x10);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 8);
                ctx->SetU64(5, ctx->GetU64(5) | 0xFF80UL);
                ctx->SetS32(2, 6);
                ctx->SetS32(4, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(3));
                ctx->SetS32(3, 3);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x17);
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x10);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(6) + 0x17);
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(6) + 0x10);
                ctx->SetS32(2, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x17);
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x10);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(6) + 0x1F);
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(6) + 0x18);
                // Like the earlier loop, this one only counts register 3 down past −1 and touches
                // no memory.
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                bool continueSecondCount;
                do
                {
                    continueSecondCount = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                } while (continueSecondCount);
                ctx->SetS32(3, -65536);
                ctx->SetS32(2, 5);
                ctx->SetU64(3, ctx->GetU64(3) | 0xFFF0UL);
                // The second table receives (5, −16), (8, −128), (13, −4096) and (16, −32768); for
                // instance, −65536 | 0x8000 = 0xFFFF8000 = −32768.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
                ctx->SetS32(4, -65536);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(8) + 7);
                ctx->SetU64(4, ctx->GetU64(4) | 0xFF80UL);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(8));
                ctx->SetS32(3, -65536);
                ctx->SetS32(2, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) | 0xF000UL);
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(5, -65536);
                // Register 7 = 0x005104C0 is the third pair table.
                ctx->SetS32(7, ctx->GetS32(2) + 1216);
                ctx->SetU64(5, ctx->GetU64(5) | 0x8000UL);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(8) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(8) + 8);
                ctx->SetS32(2, 13);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(3, 3);
                ctx->SetS32(4, -1);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 16);
                ctx->SetS32(2, 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(8) + 24);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                bool continueThirdCount;
                do
                {
                    continueThirdCount = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                } while (continueThirdCount);
                ctx->SetS32(3, -65536);
                // The third table receives (6, −32), (11, −1024), (21, −1048576) and (32,
                // 0x80000000); the last high word is the bit pattern of the smallest 32-bit int.
                ctx->SetS32(2, 6);
                ctx->SetU64(3, ctx->GetU64(3) | 0xFFE0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
                ctx->SetS32(4, -65536);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7);
                ctx->SetU64(4, ctx->GetU64(4) | 0xFC00UL);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7));
                ctx->SetS32(5, -1048576);
                ctx->SetS32(3, 11);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                ctx->SetS32(2, 0x00510000);
                // Register 8 = 0x005104E0 is the fourth pair table, filled with (2, −2), (13,
                // −4096), (21, −1048576) and (32, 0x80000000).
                ctx->SetS32(8, ctx->GetS32(2) + 1248);
                ctx->SetS32(6, unchecked((int)0x80000000));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(7) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(7) + 8);
                ctx->SetS32(2, 21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(3, 3);
                ctx->SetS32(4, -1);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 16);
                ctx->SetS32(2, 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 24);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                bool continueFourthCount;
                do
                {
                    continueFourthCount = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                } while (continueFourthCount);
                ctx->SetS32(3, -65536);
                ctx->SetS32(2, 2);
                ctx->SetU64(3, ctx->GetU64(3) | 0xFFFEUL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
                ctx->SetS32(6, -65536);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 7);
                ctx->SetU64(6, ctx->GetU64(6) | 0xF000UL);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(8));
                ctx->SetS32(10, 0x00510000);
                ctx->SetS32(2, 13);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                // Register 4 = 0x00510500 is the address passed to sub_00254508 below, with
                // register 5 = 3. Register 16 = 0x00510568 marks where the float results start,
                // and register 17 = 0x004B66E0 is the base of the inputs read at +8, +12 and +16.
                ctx->SetS32(4, ctx->GetS32(10) + 1280);
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(3, -1048576);
                ctx->SetS32(16, ctx->GetS32(2) + 1384);
                ctx->SetS32(7, unchecked((int)0x80000000));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 8);
                ctx->SetS32(5, 3);
                ctx->SetS32(2, 21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(17, 0x004B0000);
                ctx->SetS32(2, 32);
                ctx->SetS32(17, ctx->GetS32(17) + 0x66E0);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(8) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(7));
                // 0x40000000 is the IEEE-754 bit pattern of 2.0f; float register 21 keeps it for
                // the second float argument of each sub_0035DD48 call.
                ctx->SetS32(1, 0x40000000);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(8) + 24);
                ctx->SetU64(31, 0x001D85F4);
                // Register 16 moves to 0x0051056C before the call, so the three results land at
                // 0x00510570, 0x00510574 and 0x00510578 after the increments that follow each
                // call.
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_00254508(ctx, ram);
                // 0x3F000000 is 0.5f, the factor each call result is scaled by before the square
                // root.
                ctx->SetS32(1, 0x3F000000);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(3, 0x004B0000);
                ctx->SetS32(8, 0x00510000);
                ctx->SetS32(3, ctx->GetS32(3) + 0x6EC8);
                ctx->SetS32(9, 0x00510000);
                ctx->SetS32(4, ctx->GetS32(8) + 1288);
                ctx->SetU64(31, 0x001D8618);
                // Overwrites the first word of 0x00510500 with 0x004B6EC8 after sub_00254508
                // returns, then passes 0x00510508 (1288) to sub_001BACE8; the dismantling path
                // later passes the same address to sub_001D7F30.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 1280, ctx->GetU32(3));
                sub_001BACE8(ctx, ram);
                ctx->SetS32(10, 0x00510000);
                // Float register 12 takes the word at 0x004B66E8 and register 13 takes 2.0; these
                // are the two float arguments of sub_0035DD48, whose result comes back in float
                // register 0. The words at 0x00510568 and 0x0051056C are cleared before this call.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 1384, ctx->GetU32(0));
                ctx->SetFpuBits(13, ctx->GetFpuBits(21));
                ctx->SetU64(31, 0x001D8630);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                sub_0035DD48(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                // Each stored result is sqrt(F0 × 0.5) of the value sub_0035DD48 returned; a
                // returned 8.0, for example, gives sqrt(4.0) = 2.0.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                ctx->SetFpuBits(13, ctx->GetFpuBits(21));
                ctx->SetU64(31, 0x001D8654);
                // Stores the first result at 0x00510570 before the second call, so float register
                // 0 can be reused by that call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                sub_0035DD48(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                ctx->SetFpuBits(13, ctx->GetFpuBits(21));
                ctx->SetU64(31, 0x001D8678);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                sub_0035DD48(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                // Third and last result, written at 0x00510578.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                ctx->SetS32(3, 0x00510000);
                // Clears the three words at 0x00510580; the dismantling path reads the first two
                // as the start and end of a run of 20-byte elements and passes a nonzero start to
                // sub_003C0540.
                ctx->SetS32(2, ctx->GetS32(3) + 1408);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1408, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            }
            else
            {
                // Dismantling path. Registers 3 and 5 take the start and end words at 0x00510580
                // and 0x00510584. Registers 18, 20–23 and 30 are reloaded with 0x00510000 because
                // the build path that set them did not run in this call.
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(18, 0x00510000);
                ctx->SetS32(4, ctx->GetS32(2) + 1408);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1408));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(22, 0x00510000);
                ctx->SetS32(20, 0x00510000);
                ctx->SetS32(21, 0x00510000);
                // An unsigned start < end test decides whether the walk below runs at all; with
                // start equal to end, for example both zero right after a build, it is skipped.
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                ctx->SetS32(23, 0x00510000);
                bool scanDone = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(30, 0x00510000);
                if (!scanDone)
                {
                    // Steps register 3 by 20 until it is no longer below the end; the loop reads
                    // and writes no memory, so it affects only registers 2 and 3.
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                    bool continueScan;
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                        continueScan = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 20);
                    } while (continueScan);
                }
                // A nonzero start pointer is passed in register 4 to sub_003C0540, and zero skips
                // the call; both branches leave register 5 = 0x00510000 for the next address.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, 0x00510000);
                }
                else
                {
                    ctx->SetU64(31, 0x001D870C);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(5, 0x00510000);
                }
                // Hands 0x00510508 with register 5 = 2 to sub_001D7F30, then 0x00510440 with
                // register 5 = 2 to sub_0024D488, the reverse of the order in which the build path
                // set up these two addresses.
                ctx->SetS32(4, ctx->GetS32(5) + 1288);
                ctx->SetU64(31, 0x001D871C);
                ctx->SetS32(5, 2);
                sub_001D7F30(ctx, ram);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x001D872C);
                ctx->SetS32(4, ctx->GetS32(6) + 1088);
                sub_0024D488(ctx, ram);
                // The pools are visited third, second, first: 0x00510368, then 0x00510298, then
                // 0x005101C8. For each one, register 3 is the entry start at header + 8, and
                // register 16 the end at header + 208.
                ctx->SetS32(2, ctx->GetS32(30) + 872);
                ctx->SetS32(3, ctx->GetS32(2) + 8);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, ctx->GetS32(23) + 664);
                }
                else
                {
                    ctx->SetS32(16, ctx->GetS32(2) + 208);
                    bool firstPoolEmpty = ctx->GetU64(3) == ctx->GetU64(16);
                    ctx->SetS32(2, ctx->GetS32(23) + 664);
                    if (!firstPoolEmpty)
                    {
                        // Visits the ten 20-byte entries from header + 188 back to header + 8,
                        // passing each to sub_001DDC30. The test comes after the call, so the
                        // entry equal to the start is still visited. Example: header 0x00510368
                        // gives entries 0x00510424 down to 0x00510370.
                        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) + -20);
                        while (true)
                        {
                            // Register 5 is set to zero on every pass, since argument registers
                            // are not preserved across calls.
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001D875C);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DDC30(ctx, ram);
                            if (ctx->GetU64(17) == ctx->GetU64(16))
                            {
                                break;
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + -20);
                        }
                        ctx->SetS32(2, ctx->GetS32(23) + 664);
                    }
                }
                // Same walk for the second pool; register 4 is set to the first pool header
                // 0x005101C8 on both branches so the next check can use its entry start.
                ctx->SetS32(3, ctx->GetS32(2) + 8);
                bool secondPoolNull = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(21) + 456);
                if (secondPoolNull)
                {
                    ctx->SetS32(2, ctx->GetS32(4) + 8);
                }
                else
                {
                    ctx->SetS32(16, ctx->GetS32(2) + 208);
                    bool secondPoolEmpty = ctx->GetU64(3) == ctx->GetU64(16);
                    ctx->SetS32(2, ctx->GetS32(4) + 8);
                    if (!secondPoolEmpty)
                    {
                        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) + -20);
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001D879C);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DDC30(ctx, ram);
                            if (ctx->GetU64(17) == ctx->GetU64(16))
                            {
                                break;
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + -20);
                        }
                        ctx->SetS32(4, ctx->GetS32(21) + 456);
                        ctx->SetS32(2, ctx->GetS32(4) + 8);
                    }
                }
                // First pool, visited last, with register 2 holding its entry start.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(20) + 232);
                }
                else
                {
                    ctx->SetS32(16, ctx->GetS32(4) + 208);
                    bool thirdPoolEmpty = ctx->GetU64(2) == ctx->GetU64(16);
                    ctx->SetS32(4, ctx->GetS32(20) + 232);
                    if (!thirdPoolEmpty)
                    {
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) + -20);
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001D87DC);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DDC30(ctx, ram);
                            if (ctx->GetU64(17) == ctx->GetU64(16))
                            {
                                break;
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + -20);
                        }
                        ctx->SetS32(4, ctx->GetS32(20) + 232);
                    }
                }
                // The block at 0x005100E8 is read as a start word and an end word at +4; register
                // 11 steps by 8 from the start until it reaches the end, without touching memory.
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 232));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetU64(2, ctx->GetU64(11) < ctx->GetU64(3) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                else
                {
                    ctx->SetS32(11, ctx->GetS32(11) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(11) < ctx->GetU64(3) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(11, ctx->GetS32(11) + 8);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                // A nonzero start word of the 0x005100E8 block goes to sub_003C0540; a zero word,
                // as the build path leaves it, skips the call.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(22) + 216);
                }
                else
                {
                    ctx->SetU64(31, 0x001D8834);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(22) + 216);
                }
                // Same pattern for the block at 0x005100D8: register 10 steps by 8 up to the end
                // word at +4, then a nonzero start word is passed to sub_003C0540.
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 216));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetU64(2, ctx->GetU64(10) < ctx->GetU64(3) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                else
                {
                    ctx->SetS32(10, ctx->GetS32(10) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(10) < ctx->GetU64(3) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(10, ctx->GetS32(10) + 8);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                bool bufferNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 0x004B0000);
                if (!bufferNull)
                {
                    ctx->SetU64(31, 0x001D887C);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, 0x004B0000);
                }
                // Rewrites 0x004B7820 at the table base 0x0050FFB8, the same value the build path
                // stored there, before the slots are visited.
                ctx->SetS32(4, ctx->GetS32(18) + -72);
                ctx->SetS32(2, ctx->GetS32(2) + 0x7820);
                ctx->SetS32(3, ctx->GetS32(4) + 8);
                bool tableNull = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0xFFFFFFB8, ctx->GetU32(2));
                if (!tableNull)
                {
                    // Register 16 starts at the table + 264 end and register 17 at the first slot,
                    // table + 8; the slots are visited from table + 248 down to table + 8, 16 in
                    // all.
                    ctx->SetS32(16, ctx->GetS32(4) + 264);
                    bool tableEmpty = ctx->GetU64(3) == ctx->GetU64(16);
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!tableEmpty)
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + -16);
                        bool continueEntries;
                        do
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            // Each slot's first word is read as a pointer p, which is 0x004B7A88
                            // as the build path left it. The signed halfword at p + 104 is added
                            // to the slot address to form register 4, and the word at p + 108 is
                            // the guest address called indirectly, with register 5 = 0.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x001D88C0);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            continueEntries = !(ctx->GetU64(17) == ctx->GetU64(16));
                            // The end test uses the slot just visited, so the slot at table + 8 is
                            // included before the loop stops.
                            ctx->SetS32(16, ctx->GetS32(16) + -16);
                        } while (continueEntries);
                    }
                }
            }
        }
        // Restores everything the prologue saved, from the same offsets, including the return
        // address in register 31 that the calls above overwrote.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));
        // Releases the 208-byte frame; this must follow the loads, which address the frame through
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Reports the return to the dispatcher with the restored return address from register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
