/*
 * Builds and fills a large structure whose address arrives in register 4, and hands that same
 * address back in register 2. All state lives in the CpuContext registers and the emulated RAM,
 * and a 240-byte stack frame holds the saved registers and scratch records. Setup runs first: the
 * code clears fields, prepares ten 8-byte slots, remembers the second argument in a global, copies
 * five 16-byte records into the structure, and binds nine lazily created shared objects into
 * fields +4 to +36. It then sets the word at offset 0 to 1. After that, every later call re-reads
 * that word as a guard, including calls that combine slot lookups, constant addresses and those
 * shared objects. The method ends by restoring the saved registers and handing control to the
 * runtime dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments come in registers 4, 5 and 6, and the result goes out in register 2. Registers
        /// 16-23 and 30 carry long-lived values across the many calls, which is why their full
        /// contents are saved on entry and reloaded just before leaving. Register 0 is read as zero
        /// throughout, so a form like "x + register 0" is a plain register copy and "register 0 +
        /// register 0" clears the target.
        /// </summary>
        public static unsafe void sub_002EFAC0(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports that it has handled this entry address, the method returns
            // at once, before the stack frame is touched or any register changes.
            if (RuntimeDispatcher.CheckEntry(0x2EFAC0, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)-240)));
            ctx->SetS32(3, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)192), ctx->GetVec(18));
            ctx->SetS32(8, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96), ctx->GetVec(30));
            // Register 18 takes the first argument and serves as the structure base for the whole
            // method; every "+N" field below is relative to it. Register 30 takes the second
            // argument and register 17 the third, so both survive the calls that follow.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)224), ctx->GetVec(16));
            ctx->SetU64(30, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)208), ctx->GetVec(17));
            // Builds two addresses from one high part. 5046272 + 14504 = 5060776 is stored at +136
            // and 5046272 + 25536 = 5071808 at +132, and these are the last fields written before
            // the first call.
            ctx->SetS32(3, (ctx->GetS32(3) + 14504));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)176), ctx->GetVec(19));
            ctx->SetS32(8, (ctx->GetS32(8) + 25536));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)160), ctx->GetVec(20));
            ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)144), ctx->GetVec(21));
            ctx->SetS32(5, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)128), ctx->GetVec(22));
            ctx->SetS32(5, (ctx->GetS32(5) + 20360));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)112), ctx->GetVec(23));
            // Arguments for the first slot setup: register 4 = +140, register 5 = 5046272 + 20360
            // = 5066632, register 6 = 20 and register 7 = 2. The slot count of 20 matches the
            // bound of the final loop that reads slot +140.
            ctx->SetS32(4, (ctx->GetS32(18) + 140));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)80), ctx->GetU64(31));
            ctx->SetS32(6, 20);
            // Clears the words at +0 through +24 and the first word of each 8-byte half at +40
            // through +128. Most of these fields are overwritten later by record copies and
            // shared-object pointers, so a reader never sees leftover contents if that later step
            // is skipped.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
            ctx->SetS32(7, 2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)4)), ctx->GetU32(0));
            ctx->SetS32(16, (ctx->GetS32(18) + 236));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)8)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)12)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)16)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)20)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)24)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)48)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)40)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)64)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)56)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)80)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)72)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)96)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)88)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)112)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)104)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)120)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)128)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)136)), ctx->GetU32(3));
            // Register 31 is loaded with a fixed continuation address before every call. It is
            // overwritten that way at each call site, so only the copy saved at sp+80 keeps the
            // value it held on entry.
            ctx->SetU64(31, 3079032);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)132)), ctx->GetU32(8));
            // First of ten calls to sub_002E8568. Each takes an 8-byte slot in register 4 (+140,
            // +148, ... +212), a table address in register 5, a count in register 6 (20, 6, 3, 3,
            // 3, 5, 5, 5, 3, 3) and a value in register 7 (2 for the first call, 1 after that).
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            // Second slot: +148, with table 5046272 + 20376 = 5066648 and count 6. Registers 4 to
            // 7 have to be set again for each call because the callee may clobber them.
            ctx->SetS32(4, (ctx->GetS32(18) + 148));
            ctx->SetS32(5, (ctx->GetS32(5) + 20376));
            ctx->SetS32(6, 6);
            ctx->SetU64(31, 3079056);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, (ctx->GetS32(18) + 156));
            ctx->SetS32(5, (ctx->GetS32(5) + 20400));
            ctx->SetS32(6, 3);
            ctx->SetU64(31, 3079080);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, (ctx->GetS32(18) + 164));
            ctx->SetS32(5, (ctx->GetS32(5) + 20416));
            ctx->SetS32(6, 3);
            ctx->SetU64(31, 3079104);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            // Slot +172 gets count 3, which matches the three indices that the third loop later
            // passes to sub_002E8688 for this slot.
            ctx->SetS32(4, (ctx->GetS32(18) + 172));
            ctx->SetS32(5, (ctx->GetS32(5) + 20440));
            ctx->SetS32(6, 3);
            ctx->SetU64(31, 3079128);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            // Slots +180, +188 and +196 each get count 5. The first loop walks indices 0 to 4 over
            // exactly these three slots.
            ctx->SetS32(4, (ctx->GetS32(18) + 180));
            ctx->SetS32(5, (ctx->GetS32(5) + 20464));
            ctx->SetS32(6, 5);
            ctx->SetU64(31, 3079152);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, (ctx->GetS32(18) + 188));
            ctx->SetS32(5, (ctx->GetS32(5) + 20488));
            ctx->SetS32(6, 5);
            ctx->SetU64(31, 3079176);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, (ctx->GetS32(18) + 196));
            ctx->SetS32(5, (ctx->GetS32(5) + 20512));
            ctx->SetS32(6, 5);
            ctx->SetU64(31, 3079200);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, (ctx->GetS32(18) + 204));
            ctx->SetS32(5, (ctx->GetS32(5) + 20536));
            ctx->SetS32(6, 3);
            ctx->SetU64(31, 3079224);
            ctx->SetS32(7, 1);
            sub_002E8568(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(6, 3);
            ctx->SetS32(5, (ctx->GetS32(5) + 20552));
            ctx->SetS32(7, 1);
            ctx->SetU64(31, 3079248);
            ctx->SetS32(4, (ctx->GetS32(18) + 212));
            sub_002E8568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)220)), ctx->GetU32(0));
            ctx->SetS32(4, (ctx->GetS32(18) + 252));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)232)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)236)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)4)), ctx->GetU32(0));
            ctx->SetU64(31, 3079276);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)8)), ctx->GetU32(0));
            // Calls sub_00272230 on the sub-structure at +252. The next steps call sub_002F2418 on
            // +420 after clearing +412 and +416, and sub_002DBF38 on +748.
            sub_00272230(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)412)), ctx->GetU32(0));
            ctx->SetS32(4, (ctx->GetS32(18) + 420));
            ctx->SetU64(31, 3079292);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)416)), ctx->GetU32(0));
            sub_002F2418(ctx, ram);
            ctx->SetU64(31, 3079300);
            ctx->SetS32(4, (ctx->GetS32(18) + 748));
            sub_002DBF38(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)924)), ctx->GetU32(17));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3079316);
            // Calls sub_002F8F00 on the three-word area at +236 with 32 in register 5. This is the
            // area that the final loop reads as start and end at +236 and +240.
            ctx->SetS32(5, 32);
            sub_002F8F00(ctx, ram);
            ctx->SetS32(2, 4849664);
            ctx->SetS32(5, 4849664);
            // 4294944484 wraps to -22812 in 32-bit address arithmetic, so this reads the word at
            // 4849664 - 22812 = 4826852. That word is copied to +228, and the second argument goes
            // to +224.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)4294944484)));
            ctx->SetS32(4, 4849664);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)224)), ctx->GetU32(30));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)228)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + unchecked((uint)4294943368)));
            bool cond = (ctx->GetU64(2) != ctx->GetU64(30));
            // Clears the halfword at 4849664 - 25140 = 4824524 on every call, whichever way the
            // comparison went.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + unchecked((uint)4294942156), (ushort)ctx->GetU32(0));
            if (!cond)
            {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)4294943372)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)232)), ctx->GetU32(3));
            }
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(16, (ctx->GetS32(2) + -25120));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + unchecked((uint)4294943368), ctx->GetU32(30));
            ctx->SetS32(7, (ctx->GetS32(3) + 20568));
            // The left/right load pair reads 8 bytes starting at 5046272 + 20568 = 5066840
            // whatever their alignment, and the store pair writes them to sp+32..39. Each of the
            // five records below repeats this copy.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + unchecked((uint)7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)32));
            // Register 17 now points to the scratch source at sp+32; the third, fourth and fifth
            // record blocks reuse it as the copy source. The third argument it held is already
            // stored at +924.
            ctx->SetS32(17, (ctx->GetS32(29) + 32));
            // Tests register 18 for null. Before the branch the structure address is written to
            // sp+24, and that word becomes part of the 16-byte record at sp+16..31.
            cond = (ctx->GetU64(18) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24), ctx->GetU32(18));
            if (!cond)
            {
                // Calls sub_00463750 with destination sp+16, source sp+32 and length 8 in
                // registers 4, 5 and 6. Afterwards sp+28 receives 3145728 - 25120 = 3120608, which
                // completes the record.
                ctx->SetS32(4, (ctx->GetS32(29) + 16));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 3079428);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(16));
            }
            else
            {
                // On the null path only the word at sp+16 is cleared, and sp+28 still receives the
                // same address, so the record is copied into the structure either way.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(16));
            }
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            // Register 19 = 3145728 - 25000 = 3120728, set before the copy because register 19
            // keeps its value across the next call. The four left/right moves after it copy the
            // 16-byte record at sp+16..31 into +40..55.
            ctx->SetS32(19, (ctx->GetS32(2) + -25000));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)16));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)31));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)24));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + unchecked((uint)47));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + unchecked((uint)40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + unchecked((uint)55));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + unchecked((uint)48));
            // Register 5 = sp+48 serves as the call's source this time. The 8 bytes at 5046272 +
            // 20576 = 5066848 are first copied there.
            ctx->SetS32(5, (ctx->GetS32(29) + 48));
            ctx->SetS32(6, (ctx->GetS32(3) + 20576));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + unchecked((uint)7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)55));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)48));
            // From here on, register 16 points to sp+16, the destination of the record built in
            // each later block.
            ctx->SetS32(16, (ctx->GetS32(29) + 16));
            cond = (ctx->GetU64(18) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24), ctx->GetU32(18));
            if (!cond)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3079536);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            // The third record uses 3145728 - 24880 = 3120848, and the copy below moves the
            // finished second record into +56..71. Source bytes for the third come from 5046272 +
            // 20584 = 5066856 via sp+32.
            ctx->SetS32(19, (ctx->GetS32(2) + -24880));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + unchecked((uint)23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + unchecked((uint)16));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)31));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)24));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + unchecked((uint)63));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + unchecked((uint)56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + unchecked((uint)71));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + unchecked((uint)64));
            ctx->SetS32(2, (ctx->GetS32(3) + 20584));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + unchecked((uint)7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + unchecked((uint)39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + unchecked((uint)32));
            cond = (ctx->GetU64(18) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24), ctx->GetU32(18));
            if (!cond)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 3079640);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            // The fourth record uses 3145728 - 24760 = 3120968. The copy below moves the third
            // record into +72..87, and the next source is 5046272 + 20592 = 5066864.
            ctx->SetS32(19, (ctx->GetS32(2) + -24760));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)16));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + unchecked((uint)31));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + unchecked((uint)24));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + unchecked((uint)79));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + unchecked((uint)72));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + unchecked((uint)87));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + unchecked((uint)80));
            ctx->SetS32(5, (ctx->GetS32(3) + 20592));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + unchecked((uint)7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + unchecked((uint)32));
            cond = (ctx->GetU64(18) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24), ctx->GetU32(18));
            if (!cond)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 3079744);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 3145728);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + unchecked((uint)23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + unchecked((uint)16));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + unchecked((uint)31));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + unchecked((uint)24));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + unchecked((uint)95));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + unchecked((uint)88));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + unchecked((uint)103));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + unchecked((uint)96));
            // The fifth record uses 3145728 - 24640 = 3121088 with source bytes from 5046272 +
            // 18344 = 5064616. Unlike the others, this source address does not follow the 8-byte
            // steps of the earlier blocks.
            ctx->SetS32(19, (ctx->GetS32(2) + -24640));
            ctx->SetS32(8, (ctx->GetS32(3) + 18344));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + unchecked((uint)7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + unchecked((uint)39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + unchecked((uint)32));
            cond = (ctx->GetU64(18) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24), ctx->GetU32(18));
            if (!cond)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 3079848);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)28), ctx->GetU32(19));
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (ctx->GetS32(2) + 20600));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + unchecked((uint)23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + unchecked((uint)16));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)31));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)24));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + unchecked((uint)111));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + unchecked((uint)104));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + unchecked((uint)119));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + unchecked((uint)112));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124), ctx->GetU32(2));
            // Start of nine lazily created shared objects at base 4784128. The word at 4784128 +
            // 10544 = 4794672 is read, and if it is zero the code allocates through sub_003C03B0
            // with size 16, passes the result to sub_0027B220, stores that call's result back, and
            // re-reads it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10544)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(16, 4784128);
            }
            else
            {
                ctx->SetU64(31, 3079932);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3079940);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027B220(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10544), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10544)));
                ctx->SetS32(16, 4784128);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10548)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            // Whether the object existed or was just created, its pointer goes to +4. The later
            // calls to sub_0027B380 receive +4 as their first argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4), ctx->GetU32(3));
            // The same create-if-zero step repeats for each slot: 10548 goes to +8 (sub_0027B500),
            // 10552 to +12, 12096 to +16, 10560 to +20 and 12100 to +24, each allocated with size
            // 16.
            if (!cond)
            {
                ctx->SetU64(31, 3079972);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3079980);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10548), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10548)));
            ctx->SetS32(16, 4784128);
            // Register 16 is reset to 4784128 after each block because the calls inside the block
            // may change it. Each global is read again after its block, so the stored pointer is
            // what lands in the structure.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10552)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8), ctx->GetU32(3));
            if (!cond)
            {
                ctx->SetU64(31, 3080012);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3080020);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10552), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10552)));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12096)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12), ctx->GetU32(3));
            if (!cond)
            {
                ctx->SetU64(31, 3080052);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3080060);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12096), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12096)));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10560)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)16), ctx->GetU32(3));
            if (!cond)
            {
                ctx->SetU64(31, 3080092);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3080100);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10560), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10560)));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12100)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)20), ctx->GetU32(3));
            if (!cond)
            {
                ctx->SetU64(31, 3080132);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3080140);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12100), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12100)));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10520)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)24), ctx->GetU32(3));
            // The next sizes differ: 10520 is allocated with 20 bytes and goes to +28, 10524 with
            // 32 bytes to +32, and 10540 with 140 bytes to +36.
            if (!cond)
            {
                ctx->SetU64(31, 3080172);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3080180);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10520), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10520)));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10524)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)28), ctx->GetU32(3));
            if (!cond)
            {
                ctx->SetU64(31, 3080212);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3080220);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10524), ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)10524)));
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)10540)));
            cond = (ctx->GetU64(4) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)32), ctx->GetU32(2));
            if (!cond)
            {
                ctx->SetU64(31, 3080252);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3080260);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                ctx->SetS32(7, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)10540), ctx->GetU32(2));
            }
            ctx->SetS32(8, 4784128);
            // Sets the word at offset 0 to 1. Every later guarded call reads this word fresh from
            // memory, not from a register, so whatever a callee writes there affects the guards
            // that follow it.
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)10540)));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2));
            // Slot addresses are placed in registers that keep their value across calls: register
            // 23 = +172, 20 = +180, 19 = +188, 17 = +196, 22 = +204 and 21 = +212. Addresses +236
            // and +128 are spilled to sp+68 and sp+64 instead.
            ctx->SetS32(23, (ctx->GetS32(18) + 172));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)36), ctx->GetU32(3));
            ctx->SetS32(2, (ctx->GetS32(18) + 236));
            ctx->SetS32(3, (ctx->GetS32(18) + 128));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)68), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)64), ctx->GetU32(3));
            ctx->SetS32(20, (ctx->GetS32(18) + 180));
            ctx->SetS32(19, (ctx->GetS32(18) + 188));
            ctx->SetS32(17, (ctx->GetS32(18) + 196));
            ctx->SetS32(22, (ctx->GetS32(18) + 204));
            ctx->SetS32(21, (ctx->GetS32(18) + 212));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // First loop: index register 16 runs from 0 to 4. Each pass looks up that index in
            // slots +188, +196 and +180, and each result goes to a guarded call. Register 5
            // carries the index into every sub_002E8688 call.
            do
            {
                ctx->SetU64(31, 3080344);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                // sub_002E8688 takes a slot address in register 4 and an index in register 5, and
                // returns a value in register 2. That value moves to register 5 to become the
                // second argument of the call that follows.
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                // If the word at offset 0 is zero, the lookup result is thrown away and register 5
                // is reset to the index, ready for the next slot's lookup.
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                    ctx->SetU64(31, 3080372);
                    ctx->SetS32(6, (ctx->GetS32(18) + 40));
                    // Calls sub_0027B380 with the object at +4, the lookup result, and the record
                    // at +40. Register 5 is restored to the index afterwards because the callee
                    // does not preserve it.
                    sub_0027B380(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                ctx->SetU64(31, 3080384);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12)));
                    ctx->SetU64(31, 3080412);
                    ctx->SetS32(6, (ctx->GetS32(18) + 72));
                    // Results from slots +196 and +180 go to sub_0027BA38, together with the
                    // object at +12 and the record at +72.
                    sub_0027BA38(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                ctx->SetU64(31, 3080424);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // The index is increased on both paths, so a zero flag at offset 0 still lets
                    // the loop end after five passes.
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12)));
                    ctx->SetU64(31, 3080452);
                    ctx->SetS32(6, (ctx->GetS32(18) + 72));
                    sub_0027BA38(ctx, ram);
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
                // Signed compare: with register 16 = 5 the result is 0 and the loop ends, after
                // indices 0, 1, 2, 3 and 4. Register 5 is set to the new index for the first
                // lookup of the next pass.
                ctx->SetU64(2, ((ctx->GetS64(16) < 5) ? 1UL : 0UL));
                cond = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            } while (cond);
            // Second loop: the index starts at 0 again and runs to 2. Slot +204 goes to
            // sub_0027B380 (object +4, record +40) and slot +212 goes to sub_0027BA38 (object +12,
            // record +72).
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            do
            {
                ctx->SetU64(31, 3080488);
                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                    ctx->SetU64(31, 3080516);
                    ctx->SetS32(6, (ctx->GetS32(18) + 40));
                    sub_0027B380(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                ctx->SetU64(31, 3080528);
                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12)));
                    ctx->SetU64(31, 3080556);
                    ctx->SetS32(6, (ctx->GetS32(18) + 72));
                    sub_0027BA38(ctx, ram);
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
                // The loop ends once the index reaches 3, after indices 0, 1 and 2, which matches
                // the count of 3 given to slots +204 and +212.
                ctx->SetU64(2, ((ctx->GetS64(16) < 3) ? 1UL : 0UL));
                cond = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            } while (cond);
            // Third loop: only slot +172 is walked, over indices 0 to 2, and each result goes to
            // sub_0027BA38. The exit test sits in the middle of the loop instead of after the
            // body.
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            while (true)
            {
                ctx->SetU64(31, 3080592);
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12)));
                    ctx->SetU64(31, 3080620);
                    ctx->SetS32(6, (ctx->GetS32(18) + 72));
                    sub_0027BA38(ctx, ram);
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
                ctx->SetU64(2, ((ctx->GetS64(16) < 3) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 3080644);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // Calls sub_002F1C68 with the structure address.
            sub_002F1C68(ctx, ram);
            // Ten calls to sub_0027B380 follow, each guarded by the word at offset 0 and each with
            // the object at +4 and the record at +40. The second argument is a fixed address from
            // 5046272 + 20616 = 5066888 up to 5046272 + 20792.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20616));
            // Register 5 is set to the constant address before the flag test, so only the call
            // itself is skipped when the flag is zero.
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080672);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20632));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080700);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20656));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080728);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20680));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080756);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20704));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080784);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20728));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080812);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20744));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080840);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20760));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080868);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20776));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080896);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20792));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)4)));
                ctx->SetU64(31, 3080924);
                ctx->SetS32(6, (ctx->GetS32(18) + 40));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20808));
            if (!cond)
            {
                // Nine calls to sub_0027B660 follow, each using the object at +8 and the record at
                // +56, with constant addresses from 5046272 + 20808 to 5046272 + 20944.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3080952);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20824));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3080980);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20840));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3081008);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20856));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3081036);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20880));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3081064);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20904));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3081092);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20912));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3081120);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20928));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3081148);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20944));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)8)));
                ctx->SetU64(31, 3081176);
                ctx->SetS32(6, (ctx->GetS32(18) + 56));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20960));
            if (!cond)
            {
                // Three calls to sub_0027BA38 with the object at +12, the record at +72 and
                // constant addresses 5046272 + 20960, + 20976 and + 20992.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12)));
                ctx->SetU64(31, 3081204);
                ctx->SetS32(6, (ctx->GetS32(18) + 72));
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20976));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12)));
                ctx->SetU64(31, 3081232);
                ctx->SetS32(6, (ctx->GetS32(18) + 72));
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 20992));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)12)));
                ctx->SetU64(31, 3081260);
                ctx->SetS32(6, (ctx->GetS32(18) + 72));
                sub_0027BA38(ctx, ram);
            }
            ctx->SetU64(31, 3081268);
            // sub_00279D80 is called without new arguments, and its result in register 2 becomes
            // register 6 for the guarded sub_0027A1D0 call below.
            sub_00279D80(ctx, ram);
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            ctx->SetS32(2, 5046272);
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 21016));
            if (!cond)
            {
                // That call needs two guards: the flag at offset 0 and a nonzero object at +28. It
                // then passes register 5 = 5046272 + 21016 = 5067288, register 7 = the address at
                // +124 and register 8 = 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)28)));
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
                if (!cond)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    ctx->SetU64(31, 3081312);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Search loop over a table of 8-byte entries at 4849664 - 24200 = 4825464, with
            // register 17 counting entries and register 4 acting as a found flag. Register 2 holds
            // the second argument reloaded from +224.
            ctx->SetS32(2, 4849664);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(16, (ctx->GetS32(2) + -24200));
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(19, 5046272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)224)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                // An entry whose first word is nonzero and differs from the second argument is
                // skipped. Either a match or a zero first word stops the search.
                if (ctx->GetU64(2) != ctx->GetU64(3) && ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(17, (ctx->GetS32(17) + 1));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                    ctx->SetS32(5, (ctx->GetS32(19) + 21032));
                    cond = (ctx->GetU64(2) == ctx->GetU64(0));
                    // On a stop, the entry's second word becomes register 6. If the flag and +28
                    // are both set, sub_0027A1D0 receives it together with register 5 = 5046272 +
                    // 21032.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4)));
                    if (!cond)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)28)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                            ctx->SetU64(31, 3081396);
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                    // Register 4 is set to 1 after the optional call, so the loop stops even when
                    // the flag or +28 was zero and no call was made.
                    ctx->SetS32(4, 1);
                    ctx->SetS32(17, (ctx->GetS32(17) + 1));
                }
                // At most 34 entries are examined. Example: if entries 0 and 1 hold other nonzero
                // words and entry 2 matches, the count reaches 3, register 16 has advanced 24
                // bytes past 4825464, and the loop exits through register 4.
                ctx->SetU64(2, ((ctx->GetS64(17) < 34) ? 1UL : 0UL));
                cond = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, (ctx->GetS32(16) + 8));
                if (cond || ctx->GetU64(4) != ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)224)));
            }
            // Six calls to sub_0027ADE8 follow, each guarded by the flag and by the object at +36.
            // Register 6 is built by ORing a low half into a high constant, and register 7 is the
            // address at +124.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 21048));
            // The two-way branches leave register 3 holding the current flag for the next test: it
            // is re-read after a call, or kept from the previous read when no call was made.
            if (cond)
            {
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)36)));
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!cond)
                {
                    ctx->SetS32(6, 6553600);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    ctx->SetU64(31, 3081468);
                    ctx->SetU64(6, (ctx->GetU64(6) | unchecked((ulong)44053)));
                    sub_0027ADE8(ctx, ram);
                    ctx->SetS32(2, 5046272);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                }
            }
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 21064));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)36)));
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!cond)
                {
                    ctx->SetS32(6, 1848049664);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    ctx->SetU64(31, 3081512);
                    ctx->SetU64(6, (ctx->GetU64(6) | 30903UL));
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 21080));
            if (cond)
            {
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)36)));
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!cond)
                {
                    ctx->SetS32(6, 927662080);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    ctx->SetU64(31, 3081556);
                    ctx->SetU64(6, (ctx->GetU64(6) | 56554UL));
                    sub_0027ADE8(ctx, ram);
                    ctx->SetS32(2, 5046272);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                }
            }
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 21096));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)36)));
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!cond)
                {
                    ctx->SetS32(6, 716111872);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    ctx->SetU64(31, 3081600);
                    ctx->SetU64(6, (ctx->GetU64(6) | unchecked((ulong)62296)));
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 21112));
            if (cond)
            {
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)36)));
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!cond)
                {
                    ctx->SetS32(6, -852230144);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    ctx->SetU64(31, 3081644);
                    ctx->SetU64(6, (ctx->GetU64(6) | 43996UL));
                    sub_0027ADE8(ctx, ram);
                    ctx->SetS32(2, 5046272);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                }
            }
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(2) + 21128));
            if (!cond)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)36)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, -797507584);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    ctx->SetU64(31, 3081688);
                    ctx->SetU64(6, (ctx->GetU64(6) | 27171UL));
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(5, 5046272);
            ctx->SetU64(31, 3081700);
            ctx->SetS32(4, (ctx->GetS32(5) + 20600));
            // sub_00279B18 receives the same address that was stored at +124, and its result is
            // written to +220 before the flag test.
            sub_00279B18(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            cond = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)220), ctx->GetU32(2));
            if (!cond)
            {
                // Register 4 becomes 1 if the word at +96 (register 3 + 8) or the word at +88 is
                // nonzero. These are the two halves of the fourth record copied in earlier.
                ctx->SetS32(3, (ctx->GetS32(18) + 88));
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)8)));
                cond = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (cond)
                {
                    ctx->SetS32(4, 1);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)88)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, 1);
                    }
                }
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                // Register 5 = 75 is set before the test. When either word was nonzero,
                // sub_002806D8 gets the object at +16, 75, the record at +88 and the address at
                // +124.
                ctx->SetS32(5, 75);
                if (!cond)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)16)));
                    ctx->SetU64(31, 3081768);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                    sub_002806D8(ctx, ram);
                }
            }
            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(31, 3081780);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // Calls sub_002F1D90 with the structure and the second argument, which register 30 has
            // held unchanged since entry.
            sub_002F1D90(ctx, ram);
            // Final loop over indices 0 to 19 in register 17. Register 6 is reloaded with the +236
            // address from sp+68 because calls inside the loop can change it.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)68)));
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)236)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)4)));
                // Element count = (end at +240 − start at +236) shifted right by 2 with sign.
                // Example: start 1000 and end 1012 give 12 >> 2 = 3, so indices 0 to 2 can use the
                // array and indices 3 to 19 always take the fallback.
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL));
                cond = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 1);
                if (!cond)
                {
                    ctx->SetS32(2, (int)((uint)(int)ctx->GetU32(17) << 2));
                    ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                    // Element address = start + index × 4. For index 2 and start 1000 the word is
                    // read from 1008.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)40)));
                        cond = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        if (!cond)
                        {
                            ctx->SetU64(31, 3081860);
                            ctx->SetS32(4, (ctx->GetS32(18) + 140));
                            // On the array path, slot +140 is looked up at the index, and if the
                            // flag and +28 are set, sub_0027A1D0 receives the lookup result and
                            // the element's word at +40 in registers 5 and 6.
                            sub_002E8688(ctx, ram);
                            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                            cond = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)40)));
                            if (!cond)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)28)));
                                if (ctx->GetU64(4) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                                    ctx->SetU64(31, 3081900);
                                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    sub_0027A1D0(ctx, ram);
                                }
                            }
                            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                    }
                }
                // Fallback path: the result of the slot +140 lookup is kept in register 16, and
                // the result of sub_00279D80 goes in register 6. Both are passed to sub_0027A1D0
                // under the same two guards.
                cond = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(4, (ctx->GetS32(18) + 140));
                if (!cond)
                {
                    ctx->SetU64(31, 3081920);
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(31, 3081928);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00279D80(ctx, ram);
                    ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)28)));
                        cond = (ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        if (!cond)
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124)));
                            ctx->SetU64(31, 3081968);
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
                ctx->SetS32(17, (ctx->GetS32(17) + 1));
                ctx->SetU64(2, ((ctx->GetS64(17) < 20) ? 1UL : 0UL));
                cond = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)68)));
            } while (cond);
            ctx->SetU64(31, 3081992);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // Calls sub_002F19D0 and then sub_002F2D60, each with the structure address.
            sub_002F19D0(ctx, ram);
            ctx->SetU64(31, 3082000);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_002F2D60(ctx, ram);
            ctx->SetS32(7, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)10540)));
            cond = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(2, 4784128);
            if (!cond)
            {
                ctx->SetU64(31, 3082024);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3082032);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                ctx->SetS32(8, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)10540), ctx->GetU32(2));
                ctx->SetS32(2, 4784128);
            }
            // sub_002737C8 gets that object in register 4 and, in register 5, a constant built by
            // ORing 15620 into -17235968.
            ctx->SetS32(5, -17235968);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)10540)));
            ctx->SetU64(31, 3082060);
            ctx->SetU64(5, (ctx->GetU64(5) | unchecked((ulong)15620)));
            sub_002737C8(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 72);
            // 5308416 + 19760 = 5328176, so register 4 takes the word at 5328176 + 496 = 5328672,
            // and sub_00277070 gets it with 72 in register 5.
            ctx->SetS32(2, (ctx->GetS32(2) + 19760));
            ctx->SetU64(31, 3082080);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)496)));
            sub_00277070(ctx, ram);
            ctx->SetU64(31, 3082088);
            // The result of sub_002800F0 becomes register 4 for sub_00280418, together with the
            // +128 address from sp+64 and 5046272 + 21152 = 5067424.
            sub_002800F0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)64)));
            ctx->SetS32(6, 5046272);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3082108);
            ctx->SetS32(6, (ctx->GetS32(6) + 21152));
            sub_00280418(ctx, ram);
            ctx->SetU64(31, 3082116);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_002BB960 is called with zero in register 4, the last call before registers are
            // restored.
            sub_002BB960(ctx, ram);
            // The structure address passed in is returned in register 2.
            ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
            // Reloads registers 16-23 and 30 and the return address from the offsets used at
            // entry, so callers see them unchanged.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)224)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)208)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)192)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)176)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)160)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)144)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)128)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)112)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)80)));
            // Gives back the 240-byte frame so that register 29 matches its value on entry.
            ctx->SetS32(29, (ctx->GetS32(29) + 240));
            // Hands the saved return address to the dispatcher to continue execution there,
            // instead of returning through the native stack alone.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
