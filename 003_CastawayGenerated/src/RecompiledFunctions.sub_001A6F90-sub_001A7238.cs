/*
 * Three routines work on guest memory through the CpuContext register file and the ram buffer.
 * Each saves registers to a stack frame addressed by register 29 and ends by passing register 31
 * to RuntimeDispatcher.OnReturn. sub_001A6F90 and sub_001A7130 form a pair around the flag word at
 * 0x0049233C: the first runs only while the flag is zero and sets it to 1, and the second runs
 * only while it is nonzero and clears it. Both walk the same three tables at 0x005101C8,
 * 0x00510298 and 0x00510368; each table header holds a base pointer at +0 and a signed entry count
 * at +4, and each 20-byte entry is passed in turn to sub_001DDC80. sub_001A7238 takes an object
 * pointer in register 4 and follows one of two paths, each ending in a sub_001FF120 call with a
 * computed code.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Function sub_001A6F90 — 0x001A6F90</summary>
        public static void sub_001A6F90(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address, the method returns before the
            // prologue, so no frame is pushed and OnReturn is not called here.
            if (RuntimeDispatcher.CheckEntry(0x1A6F90, ctx, ram))
                return;

            // Prologue
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFF90u)); // 112
            // Register 3 gets 0x00490000 so the next read can reach the flag word at 0x00490000 +
            // 9020 = 0x0049233C.
            ctx->SetS32(3, unchecked((int)0x00490000u));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(21));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 9020)));
            ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(20));
            // skip is true when the flag word is nonzero, so the table setup is bypassed while the
            // flag holds any nonzero value, such as the 1 stored at the end.
            bool skip = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
            if (!skip)
            {
                // The first table header is at 0x00510000 + 456 = 0x005101C8 and is kept in
                // register 18; register 17, cleared from the zero register, counts entries.
                ctx->SetS32(2, unchecked((int)0x00510000u));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(18, unchecked(ctx->GetS32(2) + 456));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                // The count at header+4 is tested as a signed value, so a zero or negative count
                // skips the loop; otherwise the do-while body runs at least once.
                bool empty = ctx->GetS64(2) <= 0L;
                // Register 20 holds 0x00490000 for the reads of the word at 0x00490000 + 10392 =
                // 0x00492898, which is passed to sub_001FF120 after each table.
                ctx->SetS32(20, unchecked((int)0x00490000u));
                if (!empty)
                {
                    // Register 16 is the byte offset of the current entry (0, 20, 40, ...), and
                    // register 19 walks a word array starting at 0x004C0000 - 30632 = 0x004B8858.
                    ctx->SetS32(2, unchecked((int)0x004C0000u));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(19, unchecked(ctx->GetS32(2) + -30632));
                    bool more;
                    do
                    {
                        // The base pointer at header+0 is read again on every pass rather than
                        // held in a register.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        // Register 5, the second argument to sub_001DDC80, is 5 for every entry in
                        // this routine; sub_001A7130 passes 0 instead.
                        ctx->SetS32(5, 5);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19))));
                        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 1));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(16)));
                        ctx->SetS32(19, unchecked(ctx->GetS32(19) + 4));
                        // Stores the next array word at entry+16. For the third entry (offset 40),
                        // the word at 0x004B8860 is written to base+56.
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 16), ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        // Register 31 holds the address to resume at after the call, and every
                        // call site below sets its own value the same way.
                        ctx->SetU64(31, 0x001A7010);
                        // Argument register 4 is base + offset, so sub_001DDC80 receives the
                        // address of the current 20-byte entry.
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(16)));
                        sub_001DDC80(ctx, ram);
                        // The count is reloaded after the call and compared signed with the
                        // already incremented counter, so a count changed by the call affects this
                        // test. With a count of 3, the body runs for counters 1, 2 and 3 and stops
                        // when 3 < 3 fails.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 20));
                    } while (more);
                }
                ctx->SetS32(2, unchecked((int)0x00510000u));
                // After the loop, sub_001FF120 is called with the header address in register 4,
                // the word at 0x00492898 in register 5 and 502 in register 6.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 10392)));
                // Register 18 moves on to the second header at 0x00510000 + 664 = 0x00510298 only
                // after register 4 has taken the first header.
                ctx->SetS32(18, unchecked(ctx->GetS32(2) + 664));
                ctx->SetS32(6, 502);
                ctx->SetU64(31, 0x001A703C);
                // Register 17 is reset so the counter starts at zero for the second table.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001FF120(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                empty = ctx->GetS64(2) <= 0L;
                ctx->SetS32(2, unchecked((int)0x004C0000u));
                if (!empty)
                {
                    // The entry offset restarts at 0 and the word array restarts at 0x004B8858, so
                    // each table reads the array from its first word.
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(19, unchecked(ctx->GetS32(2) + -30632));
                    bool more;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        ctx->SetS32(5, 5);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19))));
                        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 1));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(16)));
                        ctx->SetS32(19, unchecked(ctx->GetS32(19) + 4));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 16), ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        ctx->SetU64(31, 0x001A7078);
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(16)));
                        // This is the same per-entry sequence as for the first table, differing
                        // only in the resume address held in register 31.
                        sub_001DDC80(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 20));
                    } while (more);
                }
                ctx->SetS32(2, unchecked((int)0x00510000u));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 10392)));
                // The third header is at 0x00510000 + 872 = 0x00510368, and the closing
                // sub_001FF120 call for the second table uses 508.
                ctx->SetS32(18, unchecked(ctx->GetS32(2) + 872));
                ctx->SetS32(6, 508);
                ctx->SetU64(31, 0x001A70A4);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001FF120(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                empty = ctx->GetS64(2) <= 0L;
                ctx->SetS32(2, unchecked((int)0x004C0000u));
                if (!empty)
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(19, unchecked(ctx->GetS32(2) + -30632));
                    bool more;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        ctx->SetS32(5, 5);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19))));
                        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 1));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(16)));
                        ctx->SetS32(19, unchecked(ctx->GetS32(19) + 4));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 16), ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        ctx->SetU64(31, 0x001A70E0);
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(16)));
                        sub_001DDC80(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 20));
                    } while (more);
                }
                // The third table ends with sub_001FF120 given 504 in register 6, with register 4
                // still holding the third header.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 10392)));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001A7100);
                ctx->SetS32(6, 504);
                sub_001FF120(ctx, ram);
                ctx->SetS32(2, 1);
                // The flag at 0x0049233C, reached through register 21, is set to 1 only on the
                // path that walked the tables; when skip was true it is left unchanged.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + 9020), ctx->GetU32(2));
            }

            // The epilogue reloads each saved register from the slot the prologue filled, then
            // frees the 112-byte frame before OnReturn gets register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_001A7130 — 0x001A7130</summary>
        public static void sub_001A7130(CpuContext* ctx, byte* ram)
        {
            // As in sub_001A6F90, a true result from CheckEntry returns before any frame is
            // pushed.
            if (RuntimeDispatcher.CheckEntry(0x1A7130, ctx, ram))
                return;

            // Prologue
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFB0u)); // 80
            ctx->SetS32(3, unchecked((int)0x00490000u));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(19));
            // Reads the same flag word at 0x0049233C. Register 19 then keeps 0x00490000 for the
            // later clears, because the calls overwrite register 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 9020)));
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(18));
            // inactive means the flag is zero; in that case no table is walked and the routine
            // only restores registers.
            bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
            if (!inactive)
            {
                // 5308416 equals 0x00510000, so register 18 addresses the same first header at
                // 0x005101C8 that sub_001A6F90 uses.
                ctx->SetS32(3, 5308416);
                ctx->SetS32(18, unchecked(ctx->GetS32(3) + 456));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                bool empty = ctx->GetS64(2) <= 0L;
                // Here register 16 is the entry counter and register 17 the byte offset, the
                // reverse of their roles in sub_001A6F90.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!empty)
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    bool more;
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        // Each entry goes to sub_001DDC80 with register 5 cleared, and nothing is
                        // written to entry+16 in this routine.
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                        ctx->SetU64(31, 0x001A7184);
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(17)));
                        sub_001DDC80(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                        // The counter is compared signed against the reloaded count, so for a
                        // count of 2 the calls use offsets 0 and 20.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 20));
                    } while (more);
                }

                ctx->SetS32(2, 5308416);
                ctx->SetS32(18, unchecked(ctx->GetS32(2) + 664));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                empty = ctx->GetS64(2) <= 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!empty)
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    bool more;
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                        ctx->SetU64(31, 0x001A71C4);
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(17)));
                        sub_001DDC80(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 20));
                    } while (more);
                }

                ctx->SetS32(2, 5308416);
                // The flag is cleared here, before the third table is walked, so it ends up zero
                // even when that table is empty.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 9020), ctx->GetU32(0));
                ctx->SetS32(18, unchecked(ctx->GetS32(2) + 872));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                empty = ctx->GetS64(2) <= 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!empty)
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    bool more;
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                        ctx->SetU64(31, 0x001A7204);
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(17)));
                        sub_001DDC80(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 20));
                    } while (more);
                    // A second clear follows the third loop and runs only when that table had a
                    // positive count.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 9020), ctx->GetU32(0));
                }
            }

            // Restores registers 16 to 19 and the return address, then releases the 80-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_001A7238 — 0x001A7238</summary>
        public static void sub_001A7238(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the call ends before the 48-byte frame is set up.
            if (RuntimeDispatcher.CheckEntry(0x1A7238, ctx, ram))
                return;

            // Prologue
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFD0u)); // 48
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(17));
            // The incoming register 4 pointer is kept in register 16, whose old value was saved
            // just above. This keeps the fields at +232, +236 and +528 reachable after the calls
            // overwrite register 4.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 232)));
            // The halfword at offset 102 of the object pointed to by obj+232 is sign-extended. A
            // nonzero value selects the first path and is also passed on as the third argument to
            // sub_001FF120.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 102)));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 236)));
                ctx->SetU64(31, 0x001A7268);
                // sub_00246200 gets the word at offset 12 of the object pointed to by obj+236, and
                // its result in register 2 becomes the second argument to sub_001FF120.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12)));
                sub_00246200(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 232)));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528)));
                ctx->SetU64(31, 0x001A727C);
                // The halfword is read again through obj+232 after the call rather than taken from
                // register 3.
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 102)));
                sub_001FF120(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x001A728C);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // When the halfword is zero, sub_001DD428 is called with the object pointer, and
                // its result selects the code.
                sub_001DD428(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // The bound test is unsigned, so only results 0 to 5 index the table. Anything
                // else, including a negative value, goes straight to the epilogue with no further
                // call.
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 6) ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004B0000u));
                if (!outOfRange)
                {
                    // The table slot is index times 4 plus 0x004B0000 + 23024 = 0x004B59F0; for
                    // example, a result of 2 reads the word at 0x004B59F8.
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 23024));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                    var dispatchTmp0 = ctx->GetU32(4);
                    // The loaded word is matched against four addresses, and each match puts its
                    // own code in register 17.
                    switch (dispatchTmp0)
                    {
                        case 0x001A72B4u:
                            ctx->SetS32(17, 501);
                            break;
                        case 0x001A72BCu:
                            ctx->SetS32(17, 505);
                            break;
                        case 0x001A72C4u:
                            ctx->SetS32(17, 507);
                            break;
                        case 0x001A72CCu:
                            ctx->SetS32(17, 503);
                            break;
                        default:
                            // Any other target is handed to RuntimeDispatcher.JumpIndirect, and
                            // this method returns at once, skipping the register restore and the
                            // OnReturn call below.
                            RuntimeDispatcher.JumpIndirect(dispatchTmp0, ctx, ram);
                            return;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 236)));
                    ctx->SetU64(31, 0x001A72DC);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12)));
                    // sub_00246218 receives the word at offset 12 of the object pointed to by
                    // obj+236, the same argument the first path gives sub_00246200.
                    sub_00246218(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528)));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001A72EC);
                    // sub_001FF120 then gets the word at obj+528, the result of sub_00246218 and
                    // the code chosen by the switch.
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001FF120(ctx, ram);
                }
            }

            // Both paths restore registers 16 and 17 and the return address here, then free the
            // frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    } // class RecompiledFunctions
} // namespace Castaway.Generated
