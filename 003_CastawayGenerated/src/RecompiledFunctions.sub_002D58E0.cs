/*
 * Rebuilds a table of 32-byte records from a list of entries and ranks it. The object passed in
 * register 4 is held in register 19, and its fields +156, +160, +164 and +184 carry the table
 * pointer and the counts between steps. First, for each of eight words in a fixed global table,
 * sub_0027A1D0 is called when the object's +0 and +28 words are set. Then, if a global pointer is
 * non-null, sub_0032D2B0 fills a list on the stack, and the entries whose +188 halfword is nonzero
 * are counted. The old table goes to teardown calls, and a new table is allocated and filled with
 * one record per active entry, each record holding a squared distance. sub_0047D228 orders the
 * table, a kept count capped at 8 is derived, the table is ordered again, and each kept record is
 * checked against a saved result to set +184. Registers follow the MIPS convention: saved
 * registers are spilled to a 208-byte frame and restored before RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static unsafe void sub_002D58E0(CpuContext* ctx, byte* ram)
        {
            // The 32-bit read is reinterpreted as signed so it can go straight into SetS32.
            static int Load32(CpuContext* c, byte* m, uint address) => (int)Ps2Memory.Read32(c, m, address);
            // The cast through short sign-extends halfwords, so a flag such as the +188 halfword
            // tests nonzero for negative values too.
            static int Load16(CpuContext* c, byte* m, uint address) => (short)Ps2Memory.Read16(c, m, address);
            static void Store32(CpuContext* c, byte* m, uint address, uint value) => Ps2Memory.Write32(c, m, address, value);

            // The value is the same as the hex address in the method name. When
            // RuntimeDispatcher.CheckEntry returns true, the method exits before the stack pointer
            // or any register is touched, so there is nothing to undo.
            if (RuntimeDispatcher.CheckEntry(2971872U, ctx, ram)) return;

            // Opens a 208-byte frame on register 29. The frame holds a three-word list record at
            // +0/+4/+8, an out word at +32, the sub_001DCC30 result at +36, and register 31 at
            // +48. The 128-bit spills of registers 30 and 23 down to 16 occupy +64 to +192.
            ctx->SetS32(29, ctx->GetS32(29) - 208);
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(17));
            // Register 16 counts down from 7 while register 17 steps through a word table at the
            // fixed address 5046272 + 17240, so the first loop reads exactly eight table words.
            ctx->SetS32(16, 7);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(19));
            ctx->SetS32(17, ctx->GetS32(2) + 17240);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(18));
            // Register 19 keeps the incoming object pointer for the whole method. Adding register
            // 0, the MIPS zero register, is the plain register-copy idiom used throughout.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));

            bool slotsLeft;
            do
            {
                // The call is made only when the object's +0 and +28 words are both nonzero.
                // Register 5 receives the current table word on every pass, even when no call
                // follows.
                ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19)));
                bool ownerMissing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(17)));
                if (!ownerMissing)
                {
                    ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(19) + 28U));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        // Arguments for sub_0027A1D0 are set here. Register 4 is the object's +28
                        // word, 5 the table word, 6 a fixed constant, 7 the object's +124 word,
                        // and 8 is zero. Register 31 is loaded with a fixed value first, as at
                        // every call site, since register 31 is what gets handed to
                        // RuntimeDispatcher.OnReturn.
                        ctx->SetS32(6, -1617756160);
                        ctx->SetS32(7, Load32(ctx, ram, ctx->GetU32(19) + 124U));
                        ctx->SetU64(6, ctx->GetU64(6) | 65396UL);
                        ctx->SetU64(31, 2971980UL);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
                // The loop decrements and then tests, so it ends on the pass that takes register
                // 16 from 0 to -1. The passes run for 7, 6, down to 0, which is eight in all.
                ctx->SetS32(16, ctx->GetS32(16) - 1);
                slotsLeft = ctx->GetS64(16) >= 0L;
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (slotsLeft);

            // The counter at +160 is zeroed before the early-out check. When the global pointer is
            // null, the object therefore leaves with +160 = 0, while +156 and +164 are left as
            // they were.
            Store32(ctx, ram, ctx->GetU32(19) + 160U, ctx->GetU32(0));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            // Register 21 is the word at 5308416 + 19760 + 372. When it is null, all list, table
            // and ranking work is skipped, and only register 16 is reloaded before the shared
            // epilogue.
            ctx->SetS32(21, Load32(ctx, ram, ctx->GetU32(2) + 372U));
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
            }
            else
            {
                ctx->SetU64(31, 2972024UL);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_001DCC30(ctx, ram);
                // The result of sub_001DCC30, called with register 21, is parked at frame +36
                // because every later call overwrites register 2. The final ranking loop reads it
                // back from there.
                Store32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(2));
                // The three words at frame +0, +4 and +8 are zeroed, and their address goes to
                // sub_0032D2B0 as register 6, with 0 and register 21 in registers 4 and 5.
                // Afterwards +0 and +4 are read as the start and end of an array of 4-byte entry
                // pointers. The entry count is (end - start) >> 2; for example, start 0x1000 and
                // end 0x1014 give 5.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                Store32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                Store32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2972056UL);
                Store32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
                sub_0032D2B0(ctx, ram);
                ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(21) + 232U));
                ctx->SetS32(2, 5308416);
                // The offset 4294944428 wraps as a 32-bit address, so this reads the word at
                // 5308416 - 22868.
                ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(2) + 4294944428U));
                ctx->SetU64(31, 2972076UL);
                ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(3) + 28U));
                sub_002515B8(ctx, ram);
                // Register 23 holds the result of sub_002515B8 for the whole fill loop, where it
                // is passed as register 4 to sub_002512B8 and sub_00250FD0.
                ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29) + 4U));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // With no entries, +160 stays 0 and control goes straight to the old-table
                // handling.
                if (!(ctx->GetS64(2) > 0L))
                {
                    ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    bool countMore;
                    do
                    {
                        // In this counting pass, register 4 walks the entry pointers and register
                        // 20 counts down to zero. Only entries whose sign-extended +188 halfword
                        // is nonzero bump +160; halfwords 1, 0 and -3 give +160 = 2. The fill loop
                        // uses the same test, so +160 matches the number of records it writes, as
                        // long as those halfwords read the same.
                        ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(3, Load16(ctx, ram, ctx->GetU32(2) + 188U));
                        bool inactive = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(20, ctx->GetS32(20) - 1);
                        if (!inactive)
                        {
                            ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19) + 160U));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Store32(ctx, ram, ctx->GetU32(19) + 160U, ctx->GetU32(2));
                        }
                        countMore = ctx->GetU64(20) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                    } while (countMore);
                    ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                }

                // Register 3 is the old table pointer from +156. +164 is zeroed here so that a
                // kept count from an earlier rebuild never survives.
                bool noTable = ctx->GetU64(3) == ctx->GetU64(0);
                Store32(ctx, ram, ctx->GetU32(19) + 164U, ctx->GetU32(0));
                if (!noTable)
                {
                    // The table has a 16-byte header whose first word, at table - 16 (4294967280
                    // wraps to -16), is the record count. count << 5 is the byte length of the
                    // 32-byte records, so register 16 lands one past the last record. For example,
                    // count 3 with the table at 0x2010 gives an end of 0x2070.
                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(3) + 4294967280U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                    // A table with zero records skips the per-record calls, but its header is
                    // still passed to sub_003C0540.
                    if (ctx->GetU64(3) == ctx->GetU64(16))
                    {
                        ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                    }
                    else
                    {
                        // Records are visited from last to first. For each one, sub_00261698 is
                        // called on the field at +28 and then on +24, with register 5 = 2 both
                        // times, and the walk stops after the record at the +156 address.
                        ctx->SetS32(16, ctx->GetS32(16) - 32);
                        while (true)
                        {
                            ctx->SetS32(5, 2);
                            ctx->SetU64(31, 2972196UL);
                            ctx->SetS32(4, ctx->GetS32(16) + 28);
                            sub_00261698(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(16) + 24);
                            ctx->SetU64(31, 2972208UL);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                            if (ctx->GetU64(2) == ctx->GetU64(16)) break;
                            ctx->SetS32(16, ctx->GetS32(16) - 32);
                        }
                        ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                    }
                    ctx->SetU64(31, 2972232UL);
                    // sub_003C0540 receives the header address (table - 16), which is the same
                    // address sub_003C0418 returns when a table is created.
                    ctx->SetS32(4, ctx->GetS32(4) - 16);
                    sub_003C0540(ctx, ram);
                }

                // +156 is cleared before allocation, so it never points at the old block. If +160
                // is 0, the object ends up with no table and +164 = 0.
                ctx->SetS32(17, Load32(ctx, ram, ctx->GetU32(19) + 160U));
                bool noEntries = ctx->GetU64(17) == ctx->GetU64(0);
                Store32(ctx, ram, ctx->GetU32(19) + 156U, ctx->GetU32(0));
                if (!noEntries)
                {
                    // The requested size is count * 32 + 16; count << 5 has its low five bits
                    // clear, so ORing in 16 equals adding it. For example, 3 records ask for 112
                    // bytes. The count is written to the first header word, and register 22
                    // becomes the record array 16 bytes in.
                    ctx->SetS32(4, (int)ctx->GetU32(17) << 5);
                    ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(4) | 16UL);
                    ctx->SetU64(31, 2972264UL);
                    ctx->SetS32(18, ctx->GetS32(17) - 1);
                    sub_003C0418(ctx, ram);
                    ctx->SetS32(22, ctx->GetS32(2) + 16);
                    Store32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
                    bool emptyAlloc = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                    if (!emptyAlloc)
                    {
                        // Register 18 runs from count - 1 down to -1, so exactly count records are
                        // initialised. For each, words +0 to +20 are zeroed, then sub_00261588 is
                        // called on +24 and +28, the two fields the teardown loop passes to
                        // sub_00261698.
                        ctx->SetS32(17, -1);
                        bool clearMore;
                        do
                        {
                            ctx->SetS32(4, ctx->GetS32(16) + 24);
                            Store32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                            Store32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(0));
                            ctx->SetS32(18, ctx->GetS32(18) - 1);
                            Store32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(0));
                            Store32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(0));
                            Store32(ctx, ram, ctx->GetU32(16) + 16U, ctx->GetU32(0));
                            ctx->SetU64(31, 2972324UL);
                            Store32(ctx, ram, ctx->GetU32(16) + 20U, ctx->GetU32(0));
                            sub_00261588(ctx, ram);
                            ctx->SetU64(31, 2972332UL);
                            ctx->SetS32(4, ctx->GetS32(16) + 28);
                            sub_00261588(ctx, ram);
                            clearMore = ctx->GetU64(18) != ctx->GetU64(17);
                            ctx->SetS32(16, ctx->GetS32(16) + 32);
                        } while (clearMore);
                    }

                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29) + 4U));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    bool noCandidates = ctx->GetS64(2) <= 0L;
                    // The new table is stored at +156 before filling, because the fill loop
                    // reaches records only through +156 plus an offset.
                    Store32(ctx, ram, ctx->GetU32(19) + 156U, ctx->GetU32(22));
                    if (!noCandidates)
                    {
                        // Register 22 now points at register 21 + 196, the first of the two words
                        // used for distances. Register 20 indexes the list, and register 30 counts
                        // records written. The record offset in register 18 is register 30 * 32,
                        // so it advances only for active entries.
                        ctx->SetS32(22, ctx->GetS32(21) + 196);
                        ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29)));
                        bool fillMore;
                        do
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
                            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(17, Load32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, Load16(ctx, ram, ctx->GetU32(17) + 188U));
                            bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(18, (int)ctx->GetU32(30) << 5);
                            if (!inactive)
                            {
                                // Each active entry fills one record. +12 is passed by address to
                                // sub_002512B8 and cleared when that returns zero, and +0 gets the
                                // result of sub_00250DE0. +24 and +28 each get sub_0025EB10
                                // applied with a value that sub_001D9F78 or sub_001DA068 derives
                                // from the entry's +12 word. +4 holds the entry pointer, +16 gets
                                // the result of sub_00250FD0, and +8 is zeroed.
                                ctx->SetS32(6, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(18));
                                ctx->SetU64(31, 2972428UL);
                                ctx->SetS32(6, ctx->GetS32(6) + 12);
                                sub_002512B8(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                    Store32(ctx, ram, ctx->GetU32(2) + 12U, ctx->GetU32(0));
                                }
                                ctx->SetU64(31, 2972456UL);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00250DE0(ctx, ram);
                                ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                Store32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                ctx->SetS32(16, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(17) + 12U));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(18));
                                ctx->SetU64(31, 2972488UL);
                                ctx->SetS32(16, ctx->GetS32(16) + 24);
                                sub_001D9F78(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 2972500UL);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0025EB10(ctx, ram);
                                ctx->SetS32(16, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(17) + 12U));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(18));
                                ctx->SetU64(31, 2972520UL);
                                ctx->SetS32(16, ctx->GetS32(16) + 28);
                                sub_001DA068(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2972532UL);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_0025EB10(ctx, ram);
                                ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                ctx->SetU64(31, 2972556UL);
                                Store32(ctx, ram, ctx->GetU32(3) + 4U, ctx->GetU32(17));
                                sub_00250FD0(ctx, ram);
                                ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                Store32(ctx, ram, ctx->GetU32(3) + 16U, ctx->GetU32(2));
                                ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                Store32(ctx, ram, ctx->GetU32(2) + 8U, ctx->GetU32(0));
                                ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(17) + 24U));
                                // When the entry's +24 word is null, +20 keeps the zero left by
                                // the clearing loop. Otherwise +20 gets dx² + dy², where dx and dy
                                // are register 21's +196 and +200 words minus the same words of
                                // the object at entry +24. For example, (10, 20) against (7, 16)
                                // gives 9 + 16 = 25. Each product keeps only its low 32 bits, so a
                                // difference beyond 46340 in magnitude wraps.
                                bool noPosition = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(29)));
                                if (!noPosition)
                                {
                                    ctx->SetS32(6, Load32(ctx, ram, ctx->GetU32(3) + 200U));
                                    ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(3) + 196U));
                                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(21) + 196U));
                                    ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(22) + 4U));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                    ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                                    long dxSquared = (long)ctx->GetS32(2) * ctx->GetS32(2);
                                    // LO and HI are set to the low and high words of the 64-bit
                                    // product, as a multiply leaves them, even though only the low
                                    // word is used.
                                    ctx->LO = (ulong)(int)dxSquared;
                                    ctx->HI = (ulong)(int)(dxSquared >> 32);
                                    ctx->SetS32(2, (int)dxSquared);
                                    long dySquared = (long)ctx->GetS32(3) * ctx->GetS32(3);
                                    ctx->LO = (ulong)(int)dySquared;
                                    ctx->HI = (ulong)(int)(dySquared >> 32);
                                    ctx->SetS32(3, (int)dySquared);
                                    ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                    Store32(ctx, ram, ctx->GetU32(5) + 20U, ctx->GetU32(2));
                                    ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(29)));
                                }
                                // Register 30 advances only after an active entry, which keeps the
                                // records packed with no gaps.
                                ctx->SetS32(30, ctx->GetS32(30) + 1);
                            }
                            // The bound is recomputed from frame +0/+4 on every pass. Register 4
                            // always holds the reloaded list start at this point, so the
                            // subtraction gives end - start.
                            ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29) + 4U));
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                            fillMore = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29)));
                        } while (fillMore);
                    }

                    // The first ordering call passes sub_0047D228 the table, the active count from
                    // +160, the record size 32 and a fixed address in register 7.
                    ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                    ctx->SetS32(7, 2949120);
                    ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(19) + 160U));
                    ctx->SetS32(6, 32);
                    ctx->SetS32(7, ctx->GetS32(7) + 22336);
                    ctx->SetU64(31, 2972704UL);
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047D228(ctx, ram);
                    // +164 becomes min(8, list entry count) through an unsigned compare, so 5
                    // entries give 5 and 12 give 8. The bound comes from the list count, not from
                    // +160.
                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(4, 8);
                    ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(29) + 4U));
                    ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                    ctx->SetS32(3, ctx->GetS32(3) >> 2);
                    ctx->SetS32(6, ctx->GetS32(5) + 4);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(3) ? 1 : 0));
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(4, ctx->GetU64(3));
                    }
                    Store32(ctx, ram, ctx->GetU32(19) + 164U, ctx->GetU32(4));

                    bool scanMore;
                    do
                    {
                        // Starting at index 0, each record's entry (its +4 word) is checked for a
                        // null +24 word. The first such record sets +164 to its index, which also
                        // ends the loop, because the bound is re-read from +164. For example, a
                        // bound of 8 with the first null at index 2 leaves +164 = 2.
                        ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(2) + 24U));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            Store32(ctx, ram, ctx->GetU32(19) + 164U, ctx->GetU32(20));
                        }
                        ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(19) + 164U));
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(5) ? 1 : 0));
                        scanMore = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(6) + 32);
                    } while (scanMore);

                    // Register 5 still holds the final +164. When it is nonzero, that many leading
                    // records go to sub_0047D228 again with a different fixed address, and +184
                    // starts at 8, a value no kept index can reach.
                    bool noneKept = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(7, 3014656);
                    if (!noneKept)
                    {
                        ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                        ctx->SetS32(7, ctx->GetS32(7) + 28616);
                        ctx->SetU64(31, 2972804UL);
                        ctx->SetS32(6, 32);
                        sub_0047D228(ctx, ram);
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, 8);
                        ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(19) + 164U));
                        bool noKept = ctx->GetS64(3) <= 0L;
                        Store32(ctx, ram, ctx->GetU32(19) + 184U, ctx->GetU32(2));
                        if (!noKept)
                        {
                            ctx->SetS32(2, 5046272);
                            // Register 17 walks the same eight-word global table as the first
                            // loop, one word per kept record. Because the kept count is at most 8,
                            // it stays within those eight words.
                            ctx->SetS32(17, ctx->GetS32(2) + 17240);
                            bool checkMore;
                            do
                            {
                                // For each kept record, frame +32 is zeroed and its address goes
                                // to sub_0019E6C0 along with the entry's +12 word. A nonzero word
                                // left at +32 leads to sub_0027A268, under the same +0/+28 guard
                                // as the first loop and with that word in register 6, and then to
                                // sub_004525B8.
                                ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(19) + 156U));
                                ctx->SetS32(3, (int)ctx->GetU32(20) << 5);
                                Store32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU32(0));
                                ctx->SetS32(5, ctx->GetS32(29) + 32);
                                ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(3));
                                ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(16) + 4U));
                                ctx->SetU64(31, 2972864UL);
                                ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(2) + 12U));
                                sub_0019E6C0(ctx, ram);
                                ctx->SetS32(6, Load32(ctx, ram, ctx->GetU32(29) + 32U));
                                bool noResult = ctx->GetU64(6) == ctx->GetU64(0);
                                ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29) + 36U));
                                if (!noResult)
                                {
                                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19)));
                                    bool ownerMissing = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(17)));
                                    if (!ownerMissing)
                                    {
                                        ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(19) + 28U));
                                        if (ctx->GetU64(4) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(7, Load32(ctx, ram, ctx->GetU32(19) + 124U));
                                            ctx->SetU64(31, 2972912UL);
                                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_0027A268(ctx, ram);
                                        }
                                    }
                                    ctx->SetU64(31, 2972920UL);
                                    ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(29) + 32U));
                                    sub_004525B8(ctx, ram);
                                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(29) + 36U));
                                }
                                // When the saved sub_001DCC30 result at frame +36 is nonzero, its
                                // +1424 word is compared with the record's entry pointer, and a
                                // match stores the record index in +184. Later matches overwrite
                                // earlier ones: matches at 1 and 3 leave 3, and no match leaves 8.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19) + 164U));
                                }
                                else
                                {
                                    ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(16) + 4U));
                                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(2) + 1424U));
                                    if (ctx->GetU64(2) == ctx->GetU64(3))
                                    {
                                        Store32(ctx, ram, ctx->GetU32(19) + 184U, ctx->GetU32(20));
                                    }
                                    ctx->SetS32(2, Load32(ctx, ram, ctx->GetU32(19) + 164U));
                                }
                                // Register 20 is the record index, and the bound is re-read from
                                // +164 on every pass.
                                ctx->SetS32(20, ctx->GetS32(20) + 1);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                                checkMore = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                            } while (checkMore);
                        }
                    }
                }

                ctx->SetS32(3, Load32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(5, Load32(ctx, ram, ctx->GetU32(29) + 4U));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!listEmpty)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    }
                }
                // The list's start word at frame +0 goes to sub_003C0540 only when it is non-null.
                // Register 16 is restored from the frame on both paths.
                ctx->SetS32(4, Load32(ctx, ram, ctx->GetU32(4)));
                bool nothingToFree = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
                if (!nothingToFree)
                {
                    ctx->SetU64(31, 2973036UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
                }
            }

            // The epilogue restores registers 17 to 23, 30 and 31 from the slots the prologue
            // filled, pops the 208 bytes, and hands register 31 to RuntimeDispatcher.OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
