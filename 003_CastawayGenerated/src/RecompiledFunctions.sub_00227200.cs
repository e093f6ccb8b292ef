/*
 * Emits a run of entries to the object passed in register 5 by walking eighteen index iterators in
 * turn, each over its own 16-byte stack slot. Every loop starts at index 0 and calls sub_0025F4F0
 * or sub_00226FB8, whose result becomes the new index. It runs a body on that index and adds one,
 * stopping when a result is -1. Bodies read the arguments spilled from registers 4 and 6 to 9 and,
 * for the later iterators, three out words, then call sub_00261BB8 or sub_00261AC8. Slots and work
 * buffers are released with sub_00261698 before the saved registers are reloaded.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        /// <summary>
        /// All state lives in the emulated CPU context and ram. Registers 4 to 9 carry the caller's
        /// six arguments, register 29 is the stack pointer into ram, and register 31 is the return
        /// point. Register 2 brings each callee's result back. The C# method itself returns
        /// nothing. Its effects are the calls made on the object in register 5, the values written
        /// through the pointers passed in registers 7 and 8, and the register state restored on
        /// exit.
        /// </summary>
        public static unsafe void sub_00227200(CpuContext* ctx, byte* ram) {
            // 2257408 is hex 227200. When RuntimeDispatcher.CheckEntry returns true, the method
            // leaves before the stack pointer moves or any register is saved. Nothing that changes
            // state may be placed above this check, because the early return would skip the
            // matching restore at the end.
            if (RuntimeDispatcher.CheckEntry(2257408, ctx, ram)) return;
            // Reserves a 1680-byte frame, which the epilogue gives back. Offsets used below are: a
            // buffer at sp set up with size 32; eighteen 16-byte slots from sp+80 to sp+352;
            // buffers at sp+368, sp+384, sp+400, sp+416 and sp+896; three out words at sp+1424,
            // sp+1428 and sp+1432; spilled arguments at sp+1436 to sp+1452; a count at sp+1456;
            // spilled addresses at sp+1460 to sp+1508; and saved registers at sp+1520 to sp+1664.
            ctx->SetS32(29, (ctx->GetS32(29) + -1680));
            // Register 23 is stored here, before it is overwritten with the second argument two
            // lines down. Registers 16 to 23 and 30 are saved as full 128-bit values and register
            // 31 as 64 bits, each before its first change. The epilogue reloads each from the same
            // offset, so any new use of a preserved register must keep that save and restore
            // pairing.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1552, ctx->GetVec(23));
            // The register-6 argument is kept at sp+1440 for the whole method and reread by most
            // loops, because registers 2 to 15 are not kept across the calls made here. It is
            // always tested for zero before being used as an object. Its byte at +6 then bounds
            // the index read from sp+1428, and it is the input to sub_001E38D0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1440, ctx->GetU32(6));
            // Copies the second argument into register 23, one of the registers preserved across
            // calls. Every emit call below can then pass it as its first argument without
            // reloading it from memory.
            ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
            // The register-4 argument is kept at sp+1436. Later bodies read its word at +180 as
            // input to sub_00255750, its word at +236 as a value tested with sub_001DA268, and its
            // signed 16-bit field at +114 as a search key. They also pass it to sub_0021A8D8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1436, ctx->GetU32(4));
            // Register 5 becomes sp with bit 3 set. When that bit of sp is clear this equals sp+8;
            // for example, sp 0x7F000 gives 0x7F008. With register 4 set to sp and register 6 to
            // 32, sub_002631B0 receives a base, the address 8 bytes past it and a size. The same
            // shape is used later for sp+368 with sp+376 and for sp+896 with sp+904, both with
            // 256.
            ctx->SetU64(5, (ctx->GetU64(29) | 8));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1664, ctx->GetVec(16));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1648, ctx->GetVec(17));
            ctx->SetS32(6, 32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1632, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1616, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1600, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1584, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1568, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1536, ctx->GetVec(30));
            // Register 31 is stored before it is reused for the first call's return point three
            // lines down. It is reloaded in the epilogue and passed to RuntimeDispatcher.OnReturn,
            // so this store must stay ahead of the first call.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1520, ctx->GetU64(31));
            // Arguments in registers 7, 8 and 9 go to sp+1444, sp+1448 and sp+1452. The first two
            // are optional pointers. When nonzero, sp+1448 receives a looked-up word and sp+1444
            // receives the low 16 bits of the count at sp+1456. The third acts as a switch: when
            // it is nonzero, several loop bodies emit a fixed address or the number 999999 instead
            // of looking data up.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1444, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1448, ctx->GetU32(8));
            // Each call in this method is preceded by a distinct constant in register 31. This
            // method hands its own register 31 to RuntimeDispatcher.OnReturn on exit, so when code
            // is moved, each constant must stay paired with the call it precedes.
            ctx->SetU64(31, 2257492);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1452, ctx->GetU32(9));
            // Prepares the buffer at sp before any loop touches it. The seventh, eighth and ninth
            // loop bodies later pass it to sub_00263200, sub_00263578, sub_00263318 and
            // sub_00263310.
            sub_002631B0(ctx, ram);
            // Derives the count kept at sp+1456. It is zero when the register-6 argument is null;
            // otherwise it is the signed 16-bit field at +4 of that object, so a stored 0xFFFE
            // becomes -2. Later bodies compare the count with a list length, pass it to
            // sub_00255750, and write it through the optional pointer at sp+1444.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1456, ctx->GetU32(0));
            } else {
                ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1456, ctx->GetU32(3));
            }
            // Slot set-up: each of the eighteen 16-byte slots from sp+80 to sp+352 goes to
            // sub_0025EA20 with an address built from the high part 4980736 plus a negative
            // offset. Here that is 4980736 - 23584 = 4957152. The addresses of the first eleven
            // slots are also stored at sp+1460 to sp+1500. Two of them are read straight back,
            // which changes nothing beyond the store.
            ctx->SetS32(4, (ctx->GetS32(29) + 80));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1460, ctx->GetU32(4));
            ctx->SetU64(31, 2257532);
            ctx->SetS32(5, (ctx->GetS32(5) + -23584));
            sub_0025EA20(ctx, ram);
            // Register 30 is the running index for every loop. It lives in a preserved register so
            // it survives the iterator and emit calls, and it is reset to zero before each new
            // loop.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 96));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1464, ctx->GetU32(5));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1464));
            ctx->SetU64(31, 2257560);
            ctx->SetS32(5, (ctx->GetS32(5) + -23560));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(6, (ctx->GetS32(29) + 112));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1468, ctx->GetU32(6));
            ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetU64(31, 2257584);
            ctx->SetS32(5, (ctx->GetS32(5) + -23552));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(2, (ctx->GetS32(29) + 128));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1472, ctx->GetU32(2));
            ctx->SetS32(5, (ctx->GetS32(5) + -23536));
            ctx->SetU64(31, 2257608);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(3, (ctx->GetS32(29) + 144));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1476, ctx->GetU32(3));
            ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(31, 2257632);
            ctx->SetS32(5, (ctx->GetS32(5) + -23520));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 160));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1480, ctx->GetU32(4));
            ctx->SetU64(31, 2257652);
            ctx->SetS32(5, (ctx->GetS32(5) + -23496));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(5, (ctx->GetS32(29) + 176));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1484, ctx->GetU32(5));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1484));
            ctx->SetU64(31, 2257676);
            ctx->SetS32(5, (ctx->GetS32(5) + -23472));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(6, (ctx->GetS32(29) + 192));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1488, ctx->GetU32(6));
            ctx->SetU64(31, 2257700);
            ctx->SetS32(5, (ctx->GetS32(5) + -23440));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(2, (ctx->GetS32(29) + 208));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1492, ctx->GetU32(2));
            ctx->SetS32(5, (ctx->GetS32(5) + -23408));
            ctx->SetU64(31, 2257724);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(3, (ctx->GetS32(29) + 224));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1496, ctx->GetU32(3));
            ctx->SetU64(31, 2257748);
            ctx->SetS32(5, (ctx->GetS32(5) + -23376));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 240));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1500, ctx->GetU32(4));
            ctx->SetU64(31, 2257768);
            ctx->SetS32(5, (ctx->GetS32(5) + -23352));
            sub_0025EA20(ctx, ram);
            // From sp+256 onward, the slot addresses sit in preserved registers 22 down to 16 only
            // during set-up. The loops later rebuild each slot address as sp plus its offset, so
            // these registers are free once set-up ends.
            ctx->SetS32(22, (ctx->GetS32(29) + 256));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -23320));
            ctx->SetU64(31, 2257788);
            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(21, (ctx->GetS32(29) + 272));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -23280));
            ctx->SetU64(31, 2257808);
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(20, (ctx->GetS32(29) + 288));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -23256));
            ctx->SetU64(31, 2257828);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(19, (ctx->GetS32(29) + 304));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -23232));
            ctx->SetU64(31, 2257848);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(18, (ctx->GetS32(29) + 320));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -23208));
            ctx->SetU64(31, 2257868);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(17, (ctx->GetS32(29) + 336));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -23184));
            ctx->SetU64(31, 2257888);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            ctx->SetS32(16, (ctx->GetS32(29) + 352));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -23176));
            ctx->SetU64(31, 2257908);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0025EA20(ctx, ram);
            // Registers 21, 20 and 19 point at the out words at sp+1424, sp+1428 and sp+1432. They
            // are passed in registers 7, 8 and 9 to every call of sub_00226FB8. After each such
            // call the body reads the three words back: sp+1424 as the value handed to the emit
            // calls, sp+1428 as an index, and sp+1432 as a second index.
            ctx->SetS32(21, (ctx->GetS32(29) + 1424));
            ctx->SetS32(5, (ctx->GetS32(29) + 368));
            ctx->SetS32(20, (ctx->GetS32(29) + 1428));
            ctx->SetS32(19, (ctx->GetS32(29) + 1432));
            // sp+1508 keeps the address sp+368 so later loops can reload that buffer in one step.
            // The buffer is initialised, passed to the emit calls and finally released along with
            // the slots.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1508, ctx->GetU32(5));
            // Enters the first loop at its test, so the iterator runs before any body. If the very
            // first result is -1, no body runs at all.
            goto L4;
            L0:
            ctx->SetS32(2, 5308416);
            // First loop body, over slot sp+80. Register 6 holds the register-9 argument, loaded
            // at the loop test. When it is nonzero, the body takes a value from sub_00261F98 on
            // the slot and emits it with the fixed address 4980736 - 23144 = 4957592, skipping all
            // lookups. Register 2 is set to 5308416 first because the lookup path uses it as the
            // high part of a global address.
            if (ctx->GetU64(6) != (ctx->GetU64(0))) {
                ctx->SetU64(31, 2257952);
                ctx->SetS32(4, (ctx->GetS32(29) + 80));
                sub_00261F98(ctx, ram);
                ctx->SetS32(7, 4980736);
                ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(7, (ctx->GetS32(7) + -23144));
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(31, 2257976);
                ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                sub_00261BB8(ctx, ram);
                // Advances past the emitted index and rejoins the test directly. The lookup path
                // advances at the shared increment further down instead, so each path adds exactly
                // one.
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
                goto L4;
            }
            // Lookup path: the word at 5308416 + 4294944428 is read. The 32-bit address addition
            // wraps, so this is 5308416 - 22868 = 5285548. The count at sp+1456 is used only when
            // it is greater than zero; a zero or negative count goes straight to the no-entry
            // case.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1456));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
            if (ctx->GetS64(3) > 0) {
                // The object read from that global holds two pointers, at +0 and +4. Their
                // difference shifted right by 2 is a number of 4-byte entries. The unsigned test
                // sets register 2 to 1 when that number is below the count. For example, pointers
                // 0x1000 and 0x1010 give 4 entries: a count of 3 gives 0, so an entry is fetched,
                // while a count of 5 gives 1 and no entry.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1456));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(4) ? 1UL : 0UL));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1456));
                if (ctx->GetU64(2) == (ctx->GetU64(0))) goto L1;
            }
            // No entry: reached when the count is not positive or exceeds the number of entries.
            // Register 2 is zero here, so register 17 also stays zero below and nothing is
            // emitted.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            goto L2;
            L1:
            ctx->SetS32(2, (ctx->GetS32(5) + -1));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            L2:
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            }
            // The register-8 argument is an optional out pointer. When it is nonzero it receives
            // register 17 before either emit form runs.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1448));
            if (ctx->GetU64(17) != (ctx->GetU64(0))) {
                if (ctx->GetU64(6) != (ctx->GetU64(0))) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(17));
                }
                ctx->SetU64(31, 2258088);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // sub_001DA268's result on register 17 picks the emit form. When it is nonzero,
                // the slot's value from sub_00261F98 and sub_001D9F78's result go to sub_00261AC8.
                // When it is zero, sub_001D9EA0's result is dereferenced if non-null and sent with
                // the slot's value to sub_00261BB8.
                sub_001DA268(ctx, ram);
                if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                    ctx->SetU64(31, 2258104);
                    ctx->SetS32(4, (ctx->GetS32(29) + 80));
                    sub_00261F98(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2258116);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_001D9F78(ctx, ram);
                    // Registers 8 and 9 are the fifth and sixth arguments of sub_00261AC8: 0, and
                    // -65536 OR 65535, which sets every bit and so gives -1. Every call of
                    // sub_00261AC8 in this method gets this same pair.
                    ctx->SetS32(9, -65536);
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2258148);
                    ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                    sub_00261AC8(ctx, ram);
                    // Both emit forms reload the register-7 argument into register 2 and meet just
                    // below. There, a nonzero pointer receives the low 16 bits of the count at
                    // sp+1456; a count of 70000, for example, stores 4464.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1444));
                    goto L3;
                }
                ctx->SetU64(31, 2258164);
                ctx->SetS32(4, (ctx->GetS32(29) + 80));
                sub_00261F98(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 2258176);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_001D9EA0(ctx, ram);
                // Register 7 gets the first word of sub_001D9EA0's result, or zero when that
                // result is null. The guard keeps the read away from address 0.
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(31, 2258204);
                ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                sub_00261BB8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1444));
                L3:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1456));
                // Only the lookup path reaches this write, and only when register 17 was nonzero.
                // The fixed-address path skips it entirely.
                if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(3)));
                }
            }
            // Shared increment for the lookup path. It also covers the case where register 17 was
            // zero and nothing was emitted.
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            // First loop test: sub_0025F4F0 gets the target object, slot sp+80 and the current
            // index in registers 4, 5 and 6, and its result becomes the new index. Register 6 is
            // then refilled with the register-9 argument for the body. Any result other than -1
            // runs the body, so results 0, 2, -1 run it for indices 0 and 2 only.
            L4:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 2258240);
            ctx->SetS32(5, (ctx->GetS32(29) + 80));
            sub_0025F4F0(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, -1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
            if (ctx->GetU64(30) != ctx->GetU64(2)) goto L0;
            // Second loop, over slot sp+96. It keeps its -1 sentinel in register 18, because
            // register 2 is overwritten by every call in the body while register 18 is preserved.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, -1);
            goto L6;
            // Second loop body. Register 4 holds the register-4 argument, reloaded at the loop
            // test. Its word at +236 goes to sub_001DA268 to choose the emit form, as in the first
            // loop, but here it is neither tested for zero first nor stored through the out
            // pointer.
            L5:
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
            ctx->SetU64(31, 2258284);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001DA268(ctx, ram);
            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                ctx->SetU64(31, 2258300);
                ctx->SetS32(4, (ctx->GetS32(29) + 96));
                sub_00261F98(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 2258312);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_001D9F78(ctx, ram);
                ctx->SetS32(9, -65536);
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 2258344);
                ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                sub_00261AC8(ctx, ram);
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
                goto L6;
            }
            // Fallback form: sub_0021A8D8 is called on the register-4 argument. The first word of
            // the object it returns is read as a table address; the table gives a signed 16-bit
            // offset at +24 and a code address at +28. RuntimeDispatcher.CallIndirect runs that
            // code with register 4 set to the object plus the offset, so object 0x2000 with offset
            // -8 gives 0x1FF8.
            ctx->SetU64(31, 2258360);
            ctx->SetS32(4, (ctx->GetS32(29) + 96));
            sub_00261F98(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1436));
            ctx->SetU64(31, 2258372);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0021A8D8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            {uint target = ctx->GetU32(5); ctx->SetU64(31, 2258392); ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(target, ctx, ram); }
            // The indirect call's result is dereferenced if non-null. It is emitted with the value
            // taken from sub_00261F98 before the call, which was kept in register 16 because that
            // register survives it.
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 2258420);
            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
            sub_00261BB8(ctx, ram);
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L6:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 2258440);
            ctx->SetS32(5, (ctx->GetS32(29) + 96));
            sub_0025F4F0(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1436));
            if (ctx->GetU64(30) != ctx->GetU64(18)) goto L5;
            // Third loop, over slot sp+112. Register 18 is reused to hold the high part 4980736
            // for the fixed address 4980736 - 23120 = 4957616. That address is emitted whenever
            // the register-9 argument is nonzero.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, 4980736);
            goto L8;
            // Third loop body. Register 5 holds the register-9 argument, reloaded at the loop
            // test. Register 6 is loaded with the register-4 argument so the lookup path can read
            // its word at +180.
            L7:
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1436));
            if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                ctx->SetU64(31, 2258480);
                ctx->SetS32(4, (ctx->GetS32(29) + 112));
                sub_00261F98(ctx, ram);
                ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(31, 2258500);
                ctx->SetS32(7, (ctx->GetS32(18) + -23120));
                sub_00261BB8(ctx, ram);
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
                goto L8;
            }
            // Lookup path: sub_00255750 receives the word at +180 of the register-4 argument and
            // the count at sp+1456. A null result emits nothing and only advances the index.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1456));
            ctx->SetU64(31, 2258520);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 180));
            sub_00255750(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(16) == (ctx->GetU64(0))) {
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
            } else {
                // A non-null object from sub_00255750 is treated like the register-4 argument in
                // the second loop. Its word at +236 is stored through the optional out pointer and
                // tested with sub_001DA268. A zero word skips both emit forms and only advances.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1448));
                if (ctx->GetU64(17) != (ctx->GetU64(0))) {
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
                    }
                    ctx->SetU64(31, 2258560);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_001DA268(ctx, ram);
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetU64(31, 2258576);
                        ctx->SetS32(4, (ctx->GetS32(29) + 112));
                        sub_00261F98(ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2258588);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_001D9F78(ctx, ram);
                        ctx->SetS32(9, -65536);
                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2258620);
                        ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                        sub_00261AC8(ctx, ram);
                        ctx->SetS32(30, (ctx->GetS32(30) + 1));
                        goto L8;
                    }
                    // Fallback form as in the second loop, except that sub_0021A8D8 and the
                    // dispatched call work on the object found by sub_00255750 rather than on the
                    // register-4 argument.
                    ctx->SetU64(31, 2258636);
                    ctx->SetS32(4, (ctx->GetS32(29) + 112));
                    sub_00261F98(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2258648);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0021A8D8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    {uint target = ctx->GetU32(5); ctx->SetU64(31, 2258668); ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2258696);
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    sub_00261BB8(ctx, ram);
                }
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
            }
            L8:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 2258716);
            ctx->SetS32(5, (ctx->GetS32(29) + 112));
            sub_0025F4F0(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
            if (ctx->GetU64(30) != ctx->GetU64(2)) goto L7;
            // Fourth loop, over slot sp+160. From here on, every iterator call is to sub_00226FB8
            // and also passes the three out-word pointers in registers 7, 8 and 9.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, 4980736);
            goto L10;
            // Fourth loop body. Register 3 holds the register-6 argument from the loop test, and
            // its zero test is taken before register 3 is reused for the index from sp+1428. A
            // null argument, a negative index, or an index not below the byte at +6 of the
            // argument goes to the shared increment. A byte of 5 admits indices 0 to 4.
            L9:
            bool skip1 = ctx->GetU64(3) == (ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (!skip1) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                if (ctx->GetS64(3) >= 0) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 6));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        // When the register-9 argument is nonzero, the value from sp+1424 is
                        // emitted with the fixed address 4957616 and no lookup takes place.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                        if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2258800);
                            ctx->SetS32(7, (ctx->GetS32(18) + -23120));
                            sub_00261BB8(ctx, ram);
                            ctx->SetS32(30, (ctx->GetS32(30) + 1));
                            goto L10;
                        }
                        // Lookup: sub_001E38D0 on the register-6 argument returns the base of an
                        // array of 16-bit entries. Entry number sp+1428 is read at base + 2 ×
                        // index and sign-extended, so index 3 reads base + 6. That entry and the
                        // word at +180 of the register-4 argument go to sub_00255750.
                        ctx->SetU64(31, 2258816);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                        sub_001E38D0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1436));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 180));
                        ctx->SetU64(31, 2258844);
                        ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                        sub_00255750(ctx, ram);
                        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                        // No object found: advance and retest without emitting anything.
                        if (ctx->GetU64(17) == (ctx->GetU64(0))) {
                            ctx->SetS32(30, (ctx->GetS32(30) + 1));
                            goto L10;
                        }
                        // For a found object, its word at +236 is stored through the optional out
                        // pointer and tested with sub_001DA268, which picks the emit form.
                        // Register 4 is preset to the found object, so the fallback path can pass
                        // it straight to sub_0021A8D8. The value emitted is the one at sp+1424.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1448));
                        if (ctx->GetU64(16) != (ctx->GetU64(0))) {
                            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            }
                            ctx->SetU64(31, 2258884);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_001DA268(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                                // Register 4 takes the word from +236 before register 16 is
                                // reloaded from sp+1424. Reversing these two steps would send the
                                // out value, not the word, to sub_001D9F78.
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2258904);
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                                sub_001D9F78(ctx, ram);
                                ctx->SetS32(9, -65536);
                                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2258936);
                                ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                                sub_00261AC8(ctx, ram);
                                ctx->SetS32(30, (ctx->GetS32(30) + 1));
                                goto L10;
                            }
                            ctx->SetU64(31, 2258952);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                            sub_0021A8D8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            {uint target = ctx->GetU32(5); ctx->SetU64(31, 2258972); ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2259000);
                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                            sub_00261BB8(ctx, ram);
                        }
                    }
                }
            }
            // Shared increment for every path of this body that does not jump to the test itself.
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            // Iterator test for sub_00226FB8. Registers 4 to 9 carry the target object, the slot,
            // the current index and the three out-word pointers. A -1 result ends the loop; any
            // other result becomes the index the body works on, and the body reads the three out
            // words after this call.
            L10:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 160));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2259032);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(2)) goto L9;
            // Fifth loop, over slot sp+176. It keeps the -1 sentinel in register 18 and the high
            // part 4980736 in register 17 for its fixed address.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, -1);
            ctx->SetS32(17, 4980736);
            goto L12;
            // Same null, sign, range and fixed-address steps as the fourth loop. The difference
            // comes after the lookup: a word at +236 that passes sub_001DA268 is emitted through
            // sub_001DA068 and sub_00261AC8. There is no dispatched-call fallback, so a zero
            // result from sub_001DA268 emits nothing.
            L11:
            bool skip2 = ctx->GetU64(3) == (ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (!skip2) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                if (ctx->GetS64(3) >= 0) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 6));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                        if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2259120);
                            ctx->SetS32(7, (ctx->GetS32(17) + -23120));
                            sub_00261BB8(ctx, ram);
                            ctx->SetS32(30, (ctx->GetS32(30) + 1));
                            goto L12;
                        }
                        ctx->SetU64(31, 2259136);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                        sub_001E38D0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1436));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 180));
                        ctx->SetU64(31, 2259164);
                        ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                        sub_00255750(ctx, ram);
                        if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                            ctx->SetS32(30, (ctx->GetS32(30) + 1));
                            goto L12;
                        }
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1448));
                        if (ctx->GetU64(16) != (ctx->GetU64(0))) {
                            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            }
                            ctx->SetU64(31, 2259200);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_001DA268(ctx, ram);
                            // Register 4 takes the word from +236 before register 16 is reloaded
                            // from sp+1424. This way sub_001DA068 sees the word, and the emit sees
                            // the out value.
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                                ctx->SetU64(31, 2259216);
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                                sub_001DA068(ctx, ram);
                                ctx->SetS32(9, -65536);
                                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2259248);
                                ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                                sub_00261AC8(ctx, ram);
                            }
                        }
                    }
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L12:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 176));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2259280);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(18)) goto L11;
            // Sixth loop, over slot sp+192. Register 17 holds 5308416 for the global word at
            // 5308416 + 4294944412, which wraps to 5308416 - 22884 = 5285532. Register 22 holds
            // 4980736 for fixed addresses.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(17, 5308416);
            ctx->SetS32(22, 4980736);
            goto L18;
            // Sixth loop body. The next index is computed up front into register 18, and each exit
            // path copies it into register 30 instead of adding one. The null, sign and range
            // checks match the fourth loop.
            L13:
            ctx->SetS32(18, (ctx->GetS32(30) + 1));
            if (ctx->GetU64(3) != (ctx->GetU64(0))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                if (ctx->GetS64(3) >= 0) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 6));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                        // When the register-9 argument is nonzero, the fixed address 4980736 -
                        // 23072 = 4957664 is emitted with the value from sp+1424.
                        if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                            ctx->SetS32(2, 4980736);
                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2259376);
                            ctx->SetS32(7, (ctx->GetS32(2) + -23072));
                            sub_00261BB8(ctx, ram);
                            ctx->SetU64(30, (ctx->GetU64(18) + ctx->GetU64(0)));
                            goto L18;
                        }
                        // Lookup: the signed 16-bit entry of sub_001E38D0's array at index sp+1428
                        // becomes a key in register 16. A zero key leaves register 2 at zero, so
                        // nothing is emitted.
                        ctx->SetU64(31, 2259392);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                        sub_001E38D0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ctx->GetU64(16) != (ctx->GetU64(0))) {
                            // A nonzero key searches a list. sub_00455030 receives the word at
                            // +1736 of the global object and the address 4980736 - 27976 =
                            // 4952760. The list it returns holds a count at +12 and a record base
                            // at +4; a null list means no match.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944412));
                            ctx->SetS32(5, (ctx->GetS32(22) + -27976));
                            ctx->SetU64(31, 2259432);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1736));
                            sub_00455030(ctx, ram);
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            if (ctx->GetU64(3) != (ctx->GetU64(0))) {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                                goto L15;
                            }
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            goto L16;
                            L14:
                            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                            goto L16;
                            // Scan of 36-byte records. It runs only when the list count exceeds,
                            // unsigned, the word at sp+1452. The unsigned 16-bit field at +12 of
                            // each record is compared with the key, and the first match leaves its
                            // record address in register 2.
                            L15:
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
                            ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0UL));
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(3, (ctx->GetS32(2) + 12));
                                // Register 3 walks the key fields and register 4 the record
                                // starts, both in steps of 36. With base B and a count of 3, the
                                // fields at B+12, B+48 and B+84 are tried, and a match on the
                                // second yields B+36.
                                do {
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                                    if (ctx->GetU64(2) == (ctx->GetU64(16))) {
                                        goto L14;
                                    }
                                    ctx->SetS32(3, (ctx->GetS32(3) + 36));
                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL));
                                    ctx->SetS32(4, (ctx->GetS32(4) + 36));
                                } while (ctx->GetU64(2) != (ctx->GetU64(0)));
                            }
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        // No matching record: advance to the precomputed next index without
                        // emitting.
                        L16:
                        if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                            ctx->SetU64(30, (ctx->GetU64(18) + ctx->GetU64(0)));
                            goto L18;
                        }
                        // For a found record, a non-null word at +8 yields the value at +4 of what
                        // it points to. Otherwise the record's first word, when nonzero, goes with
                        // the global object to sub_00254590, and a non-null result passes through
                        // sub_001D9EA0. Either way the value is stored at sp+1504 and register 2
                        // is set to 1 as a found flag.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        if (ctx->GetU64(3) == (ctx->GetU64(0))) {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        } else {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1504, ctx->GetU32(3));
                            goto L17;
                        }
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                            ctx->SetU64(31, 2259580);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944412));
                            sub_00254590(ctx, ram);
                            if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            } else {
                                ctx->SetU64(31, 2259596);
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                sub_001D9EA0(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1504, ctx->GetU32(2));
                                ctx->SetS32(2, 1);
                            }
                        }
                        // When the flag is set, the value at sp+1504 is dereferenced if non-null
                        // and emitted with the value from sp+1424. When it is clear, nothing is
                        // emitted.
                        L17:
                        bool skip3 = ctx->GetU64(2) == (ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1504));
                        if (!skip3) {
                            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2259640);
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            sub_00261BB8(ctx, ram);
                        }
                    }
                }
            }
            // Shared exit for the skipped cases: the precomputed next index becomes the current
            // one.
            ctx->SetU64(30, (ctx->GetU64(18) + ctx->GetU64(0)));
            L18:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 192));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2259672);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(2)) goto L13;
            // Seventh loop, over slot sp+128, with its -1 sentinel in register 17.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(17, -1);
            goto L21;
            // Seventh loop body. A null register-6 argument or a negative index falls to the
            // shared increment. An index not below the byte at +6 advances and jumps straight to
            // the test.
            L19:
            bool skip4 = ctx->GetU64(3) == (ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (!skip4) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                if (ctx->GetS64(3) >= 0) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 6));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                        ctx->SetS32(30, (ctx->GetS32(30) + 1));
                        goto L21;
                    }
                    // The buffer at sp goes to sub_00263200, then to sub_00263578 with a number in
                    // register 5, and is read back with sub_00263310 for the value emitted with
                    // sp+1424. The number is 999999 (983040 OR 16959) when the register-9 argument
                    // is nonzero; otherwise it is the signed 16-bit array entry at index sp+1428.
                    ctx->SetU64(31, 2259744);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00263200(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
                    if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                        ctx->SetS32(5, 983040);
                        ctx->SetU64(5, (ctx->GetU64(5) | 16959));
                        goto L20;
                    }
                    ctx->SetU64(31, 2259776);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                    sub_001E38D0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                    L20:
                    ctx->SetU64(31, 2259800);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00263578(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                    ctx->SetU64(31, 2259812);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00263310(ctx, ram);
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2259832);
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    sub_00261BB8(ctx, ram);
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L21:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 128));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2259864);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(17)) goto L19;
            // Eighth loop, over slot sp+144, with -1 in register 17. Register 6 carries the
            // register-6 argument from the loop test.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(17, -1);
            goto L24;
            // Eighth loop body. A null argument or a failed range test advances through the shared
            // increment. A negative index advances and jumps straight to the test.
            L22:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (ctx->GetU64(6) != (ctx->GetU64(0))) {
                if (ctx->GetS64(3) < 0) {
                    ctx->SetS32(30, (ctx->GetS32(30) + 1));
                    goto L24;
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 6));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
                bool skip5 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1452));
                if (!skip5) {
                    // The number for this body goes into register 16 so that it survives
                    // sub_002631B0. It is 999999 when the register-9 argument is nonzero, and
                    // otherwise the array entry at index sp+1428, as in the seventh loop.
                    ctx->SetS32(16, 983040);
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetU64(16, (ctx->GetU64(16) | 16959));
                        goto L23;
                    }
                    ctx->SetU64(31, 2259944);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                    sub_001E38D0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                    // The buffer at sp+368 is set up with size 256 and passed to sub_0033EE38
                    // together with the number and a zero third argument. sub_00263310's result on
                    // it goes to sub_00263318 with the buffer at sp. The value emitted is then
                    // read from the sp buffer with sub_00263310.
                    L23:
                    ctx->SetS32(4, (ctx->GetS32(29) + 368));
                    ctx->SetS32(5, (ctx->GetS32(29) + 376));
                    ctx->SetU64(31, 2259976);
                    ctx->SetS32(6, 256);
                    sub_002631B0(ctx, ram);
                    ctx->SetS32(5, (ctx->GetS32(29) + 368));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2259992);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0033EE38(ctx, ram);
                    ctx->SetU64(31, 2260000);
                    ctx->SetS32(4, (ctx->GetS32(29) + 368));
                    sub_00263310(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2260012);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00263318(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                    ctx->SetU64(31, 2260024);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00263310(ctx, ram);
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2260044);
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    sub_00261BB8(ctx, ram);
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L24:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 144));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260076);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(17)) goto L22;
            // Ninth loop, over slot sp+208. Register 17 holds 5308416 for the global word at
            // 5308416 + 4294944384, which wraps to 5308416 - 22912 = 5285504.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, -1);
            ctx->SetS32(17, 5308416);
            goto L26;
            // Ninth loop body. It runs for every index without checks: sub_001E0E90's result on
            // that global word takes the place of the number, and the same sp+368 and sp buffer
            // steps as in the eighth loop follow.
            L25:
            ctx->SetU64(31, 2260112);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944384));
            sub_001E0E90(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 368));
            ctx->SetS32(5, (ctx->GetS32(29) + 376));
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260132);
            ctx->SetS32(6, 256);
            sub_002631B0(ctx, ram);
            ctx->SetS32(5, (ctx->GetS32(29) + 368));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260148);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0033EE38(ctx, ram);
            ctx->SetU64(31, 2260156);
            ctx->SetS32(4, (ctx->GetS32(29) + 368));
            sub_00263310(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260168);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00263318(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
            ctx->SetU64(31, 2260180);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00263310(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260200);
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            sub_00261BB8(ctx, ram);
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L26:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 208));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260232);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            // Register 16 receives sp+368 here. A further body overwrites it, but after the final
            // test it remains. The tenth loop relies on register 16 still holding sp+368, because
            // it never sets that register itself.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
            if (ctx->GetU64(30) != ctx->GetU64(18)) goto L25;
            // Tenth loop, over slot sp+240. Register 22 is the -1 sentinel, register 18 holds
            // 4980736, and register 17 holds the record size 44.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(22, -1);
            ctx->SetS32(18, 4980736);
            ctx->SetS32(17, 44);
            goto L28;
            // Tenth loop body. It needs a non-null register-6 argument and a non-negative index at
            // sp+1428. The list comes from sub_00455030 on the word at +408 of the object at
            // 5308416 + 19760 = 5328176, together with the address 4980736 - 23024 = 4957712.
            L27:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (ctx->GetU64(3) != (ctx->GetU64(0))) {
                ctx->SetS32(5, 5308416);
                if (ctx->GetS64(2) >= 0) {
                    ctx->SetS32(5, (ctx->GetS32(5) + 19760));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 408));
                    ctx->SetU64(31, 2260296);
                    ctx->SetS32(5, (ctx->GetS32(18) + -23024));
                    sub_00455030(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                    // The index is checked, unsigned, against the count at +12 of the list, and
                    // multiplied by 44 in the same step. The product's low and high halves are
                    // also written to LO and HI. Index 3 gives 132, so the record at base + 132 is
                    // used.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL));
                    bool skip6 = ctx->GetU64(2) == (ctx->GetU64(0));
                    {long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(17); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(2, (int)product); }
                    if (!skip6) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        // The word at +20 of the 44-byte record, dereferenced if non-null, is
                        // loaded into the buffer at sp+368 with sub_0025EA20. That buffer is then
                        // the fourth argument of sub_00261AC8, after which it is passed to
                        // sub_00261698 with 2.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        ctx->SetU64(31, 2260352);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
                        sub_0025EA20(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                        ctx->SetS32(9, -65536);
                        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2260384);
                        ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                        sub_00261AC8(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2260396);
                        ctx->SetS32(5, 2);
                        sub_00261698(ctx, ram);
                    }
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L28:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 240));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260428);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(22)) goto L27;
            // Eleventh loop, over slot sp+256. Register 17 is reloaded with sp+368, register 22
            // holds 5328176, and register 18 holds 4980736.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(22, (ctx->GetS32(2) + 19760));
            ctx->SetS32(18, 4980736);
            goto L30;
            // Eleventh loop body. Only a non-null register-6 argument and a nonzero array entry at
            // index sp+1428 are checked; there is no sign or range test on the index here. The
            // entry is then used as a record number into the same 44-byte list as in the tenth
            // loop.
            L29:
            if (ctx->GetU64(6) == (ctx->GetU64(0))) {
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
            } else {
                ctx->SetU64(31, 2260480);
                ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                sub_001E38D0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                    ctx->SetS32(30, (ctx->GetS32(30) + 1));
                } else {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 408));
                    ctx->SetU64(31, 2260516);
                    ctx->SetS32(5, (ctx->GetS32(18) + -23024));
                    sub_00455030(ctx, ram);
                    // sub_001E38D0 is called a second time because the array base in registers 2
                    // and 3 does not survive sub_00455030.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                    ctx->SetU64(31, 2260528);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_001E38D0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                    // The record number is compared unsigned with the count at +12. A negative
                    // entry such as -1 is sign-extended, reads as a very large value, and is
                    // rejected. Register 2 is set to the record size 44 before the multiply.
                    ctx->SetU64(4, (ctx->GetU64(5) < ctx->GetU64(4) ? 1UL : 0UL));
                    ctx->SetS32(2, 44);
                    if (ctx->GetU64(4) != (ctx->GetU64(0))) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        {long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(2, (int)product); }
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                        if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        } else {
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        ctx->SetU64(31, 2260596);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
                        sub_0025EA20(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                        ctx->SetS32(9, -65536);
                        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2260628);
                        ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                        sub_00261AC8(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2260640);
                        ctx->SetS32(5, 2);
                        sub_00261698(ctx, ram);
                    }
                    ctx->SetS32(30, (ctx->GetS32(30) + 1));
                }
            }
            L30:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 256));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260672);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, -1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(2)) goto L29;
            // Twelfth loop, over slot sp+224. Register 22 holds 5308416 + 19376 = 5327792,
            // register 18 the -1 sentinel, and register 17 the constant 1.
            ctx->SetS32(2, 5308416);
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(22, (ctx->GetS32(2) + 19376));
            ctx->SetS32(18, -1);
            ctx->SetS32(17, 1);
            goto L32;
            // Twelfth loop body: it emits only when the word at sp+1428 equals 1. sub_0034E240
            // receives 5327792 + 200 = 5327992, and the word at +12 of its result goes through
            // sub_001D9F78 into sub_00261AC8 with the value from sp+1424.
            L31:
            if (ctx->GetU64(2) != (ctx->GetU64(17))) {
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
            } else {
                ctx->SetU64(31, 2260728);
                ctx->SetS32(4, (ctx->GetS32(22) + 200));
                sub_0034E240(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetU64(31, 2260740);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                sub_001D9F78(ctx, ram);
                ctx->SetS32(9, -65536);
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 2260772);
                ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                sub_00261AC8(ctx, ram);
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
            }
            L32:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 224));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2260804);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (ctx->GetU64(30) != ctx->GetU64(18)) goto L31;
            // Between loops the buffer at sp+368 is passed to sub_00261588. Register 22 becomes 1
            // so that the next body does its one-time lookup only for its first index. Register 6
            // starts that loop's test at index 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
            ctx->SetS32(22, 1);
            ctx->SetU64(31, 2260832);
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00261588(ctx, ram);
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            goto L38;
            // Thirteenth loop body, over slot sp+272. Register 18 holds the next index, and the
            // closing lines copy it into registers 30 and 6. The block guarded by register 22 runs
            // once, because it clears register 22 at its start.
            L33:
            ctx->SetS32(18, (ctx->GetS32(30) + 1));
            if (ctx->GetU64(22) != (ctx->GetU64(0))) {
                // The word at 4784128 + 9620 = 4793748 is created on first need. If it is zero,
                // sub_003C03B0 is called with 8, its result is passed through sub_001FC380, and
                // the final result is stored there and read back.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1436));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9620));
                ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
                // Register 17 gets the signed 16-bit field at +114 of the register-4 argument,
                // which is the key searched for below.
                ctx->SetS32(17, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 114)));
                if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                    ctx->SetU64(31, 2260880);
                    ctx->SetS32(4, 8);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2260888);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_001FC380(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9620, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9620));
                }
                ctx->SetS32(3, 5308416);
                if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                    // sub_00455030 receives the word at +1736 of the global at 5285532 and the
                    // address 4980736 - 27752 = 4952984. Its result holds a count at +12 and, at
                    // +4, a base of 72-byte records whose first signed 16-bit field is compared
                    // with the key.
                    ctx->SetS32(4, 4980736);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412));
                    ctx->SetS32(5, (ctx->GetS32(4) + -27752));
                    ctx->SetU64(31, 2260924);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1736));
                    sub_00455030(ctx, ram);
                    if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        goto L37;
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    goto L36;
                    L34:
                    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                    goto L37;
                    L35:
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    L36:
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(18, (ctx->GetS32(30) + 1));
                    if (ctx->GetU64(6) != (ctx->GetU64(0))) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                        // Register 3 reads the key field and register 4 marks the record, both
                        // stepping by 72. With base B the fields tried are B, B+72, B+144 until
                        // the count runs out, and the first match leaves its record in register 2.
                        do {
                            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                            ctx->SetS32(5, (ctx->GetS32(5) + 1));
                            if (ctx->GetU64(2) == (ctx->GetU64(17))) {
                                goto L34;
                            }
                            ctx->SetS32(3, (ctx->GetS32(3) + 72));
                            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL));
                            ctx->SetS32(4, (ctx->GetS32(4) + 72));
                        } while (ctx->GetU64(2) != (ctx->GetU64(0)));
                    }
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // A matched record's word at +36 is dereferenced if non-null, and a nonzero
                    // result goes into the buffer at sp+368 through sub_00261A70. When there is no
                    // match, this body writes nothing to the buffer.
                    L37:
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                        if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        } else {
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                            ctx->SetU64(31, 2261048);
                            ctx->SetS32(4, (ctx->GetS32(29) + 368));
                            sub_00261A70(ctx, ram);
                        }
                    }
                }
            }
            // This runs for every index of this loop, matched or not: the buffer at sp+368 goes to
            // sub_00261AC8 with the value from sp+1424.
            ctx->SetS32(9, -65536);
            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(9) | 65535));
            ctx->SetU64(31, 2261084);
            // Register 5 already holds the current index, so moving the next index into register
            // 30 before the call does not change what is emitted.
            ctx->SetU64(30, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00261AC8(ctx, ram);
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            // Thirteenth loop test. It takes the starting index in register 6 from the code before
            // it. Register 18 is set to -1 here each time because the body reuses register 18 for
            // the next index.
            L38:
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 272));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2261112);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, -1);
            ctx->SetS32(18, -1);
            if (ctx->GetU64(30) != ctx->GetU64(2)) goto L33;
            // Fourteenth loop, over slot sp+288. Register 16 points at the buffer at sp+384 and
            // register 17 holds 4980736.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(16, (ctx->GetS32(29) + 384));
            ctx->SetS32(17, 4980736);
            goto L40;
            // Fourteenth loop body. Both the index at sp+1428 and the second index at sp+1432 must
            // lie from 0 up to, but not including, the byte at +6 of the register-6 argument. With
            // a byte of 4, indices 2 and 3 pass, while 2 and 4 advance without emitting.
            L39:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (ctx->GetU64(5) != (ctx->GetU64(0))) {
                if (ctx->GetS64(2) < 0) {
                    ctx->SetS32(30, (ctx->GetS32(30) + 1));
                    goto L40;
                }
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 6));
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));
                bool skip7 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1432));
                if (!skip7) {
                    bool skip8 = ctx->GetS64(2) < 0;
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));
                    if (!skip8) {
                        // The buffer at sp+384 is loaded from the address 4980736 - 23008 =
                        // 4957728 and emitted with sp+1424 through sub_00261AC8. It is then passed
                        // to sub_00261698 with 2 before the next index.
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                            ctx->SetU64(31, 2261200);
                            ctx->SetS32(5, (ctx->GetS32(17) + -23008));
                            sub_0025EA20(ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                            ctx->SetS32(9, -65536);
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2261232);
                            ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                            sub_00261AC8(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2261244);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                        }
                    }
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L40:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 288));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2261276);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(18)) goto L39;
            // Fifteenth loop, over slot sp+304. It repeats the fourteenth with the address 4980736
            // - 22928 = 4957808, and the register-6 argument is carried in register 6.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, -1);
            ctx->SetS32(16, (ctx->GetS32(29) + 384));
            ctx->SetS32(17, 4980736);
            goto L42;
            L41:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (ctx->GetU64(6) != (ctx->GetU64(0))) {
                if (ctx->GetS64(2) < 0) {
                    ctx->SetS32(30, (ctx->GetS32(30) + 1));
                    goto L42;
                }
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 6));
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));
                bool skip9 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1432));
                if (!skip9) {
                    bool skip10 = ctx->GetS64(2) < 0;
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));
                    if (!skip10) {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                            ctx->SetU64(31, 2261368);
                            ctx->SetS32(5, (ctx->GetS32(17) + -22928));
                            sub_0025EA20(ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                            ctx->SetS32(9, -65536);
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2261400);
                            ctx->SetU64(9, (ctx->GetU64(9) | 65535));
                            sub_00261AC8(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2261412);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                        }
                    }
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L42:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 304));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2261444);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(18)) goto L41;
            // Sixteenth iterator, over slot sp+352, is called with no body. Each result becomes
            // the index, one is added, and the loop stops once a result equals -1. The increment
            // also happens after that final -1, which is why register 30 is reset right after.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(16, -1);
            bool more;
            do {
                ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetS32(5, (ctx->GetS32(29) + 352));
                ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 2261492);
                ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00226FB8(ctx, ram);
                ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
                more = ctx->GetU64(30) != ctx->GetU64(16);
                ctx->SetS32(30, (ctx->GetS32(30) + 1));
            } while (more);
            // Seventeenth loop, over slot sp+320, with -1 in register 18 and the buffer address
            // sp+896 in register 17.
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, -1);
            ctx->SetS32(17, (ctx->GetS32(29) + 896));
            goto L44;
            // Seventeenth loop body, with the same null, sign and range checks as the seventh
            // loop. The array entry is read into register 16 before the buffer at sp+896 is set up
            // with size 256, because register 16 survives sub_002631B0 and register 3 does not.
            L43:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                if (ctx->GetS64(3) >= 0) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 6));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                        ctx->SetS32(30, (ctx->GetS32(30) + 1));
                        goto L44;
                    }
                    ctx->SetU64(31, 2261560);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
                    sub_001E38D0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1428));
                    ctx->SetS32(4, (ctx->GetS32(29) + 896));
                    ctx->SetS32(5, (ctx->GetS32(29) + 904));
                    ctx->SetS32(6, 256);
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetU64(31, 2261592);
                    ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                    sub_002631B0(ctx, ram);
                    // sub_0033EAB8 receives the entry, two zero arguments and the buffer at
                    // sp+896. The buffer's value, read with sub_00263310, is emitted with sp+1424.
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2261612);
                    ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0033EAB8(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                    ctx->SetU64(31, 2261624);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00263310(ctx, ram);
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2261644);
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    sub_00261BB8(ctx, ram);
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L44:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 320));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2261676);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1440));
            if (ctx->GetU64(30) != ctx->GetU64(18)) goto L43;
            // Eighteenth loop, over slot sp+336. Register 22 holds 5328176 and register 18 holds
            // the buffer address sp+400.
            ctx->SetS32(2, 5308416);
            ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(22, (ctx->GetS32(2) + 19760));
            ctx->SetS32(18, (ctx->GetS32(29) + 400));
            goto L46;
            // Eighteenth loop body. sub_00261C50 on the buffer at sp+368 returns an address. That
            // address plus 6 plus twice the index, the number 2 and sp+384 go to sub_002E1018;
            // index 3 uses the address plus 12. A zero byte is then stored at sp+386, right after
            // the two bytes at sp+384.
            L45:
            ctx->SetU64(31, 2261720);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
            sub_00261C50(ctx, ram);
            ctx->SetS32(3, (int)((uint)ctx->GetU32(30) << 1));
            ctx->SetS32(16, (ctx->GetS32(29) + 384));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(5, 2);
            ctx->SetS32(4, (ctx->GetS32(2) + 6));
            ctx->SetU64(31, 2261748);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002E1018(ctx, ram);
            ctx->SetS32(2, 5308416);
            // Each of the signed bytes at sp+384 and sp+385 is used as an offset into the byte
            // table at 5308416 - 27607 = 5280809. The body goes on only when both looked-up bytes
            // have the bit of value 4 set; otherwise it just advances.
            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 384)));
            ctx->SetS32(4, (ctx->GetS32(2) + -27607));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 386, (byte)(ctx->GetU32(0)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, (ctx->GetU64(2) & 4));
            bool skip11 = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 385)));
            if (!skip11) {
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(3, (ctx->GetU64(3) & 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                if (ctx->GetU64(3) != (ctx->GetU64(0))) {
                    ctx->SetS32(3, 4980736);
                    ctx->SetS32(5, (ctx->GetS32(3) + -22832));
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // When both bytes pass, the word at sp+1424 is raised by 2 in memory, so 10
                    // becomes 12. That raised value is the one emitted later in this body.
                    ctx->SetS32(2, (ctx->GetS32(2) + 2));
                    ctx->SetU64(31, 2261828);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1424, ctx->GetU32(2));
                    // The buffer at sp+400 is set from the address 4980736 - 22832 = 4957904 by
                    // sub_0047C954 and then given sp+384 through sub_0047C538. sub_001DD550's
                    // result on the word at 5328176 + 372 goes with 5328176 and sp+400 to
                    // sub_0032A890.
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2261840);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0047C538(ctx, ram);
                    ctx->SetU64(31, 2261848);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 372));
                    sub_001DD550(ctx, ram);
                    ctx->SetS32(17, (ctx->GetS32(29) + 416));
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2261864);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00261588(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2261880);
                    ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                    sub_0032A890(ctx, ram);
                    // The result of sub_0032A890, dereferenced if non-null, is passed into the
                    // buffer at sp+416, which sub_00261588 prepared above.
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2261900);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00261738(ctx, ram);
                    // The address read from the sp+416 buffer by sub_00261C50 is emitted with the
                    // raised value. The buffer is then passed to sub_00261698 with 2 before the
                    // next index.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1424));
                    ctx->SetU64(31, 2261912);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00261C50(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2261932);
                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00261BB8(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2261944);
                    ctx->SetS32(5, 2);
                    sub_00261698(ctx, ram);
                }
            }
            ctx->SetS32(30, (ctx->GetS32(30) + 1));
            L46:
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(29) + 336));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2261976);
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00226FB8(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, -1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508));
            if (ctx->GetU64(30) != ctx->GetU64(2)) goto L45;
            // Teardown. Register 4 already holds sp+368 from the final loop test, so the first of
            // nineteen sub_00261698 calls with 2 covers that buffer. The rest walk the slots from
            // sp+352 back down to sp+80, the reverse of their set-up order.
            ctx->SetU64(31, 2262000);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 352));
            ctx->SetU64(31, 2262012);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 336));
            ctx->SetU64(31, 2262024);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 320));
            ctx->SetU64(31, 2262036);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 304));
            ctx->SetU64(31, 2262048);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 288));
            ctx->SetU64(31, 2262060);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 272));
            ctx->SetU64(31, 2262072);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 256));
            ctx->SetU64(31, 2262084);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 240));
            ctx->SetU64(31, 2262096);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 224));
            ctx->SetU64(31, 2262108);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 208));
            ctx->SetU64(31, 2262120);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 192));
            ctx->SetU64(31, 2262132);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 176));
            ctx->SetU64(31, 2262144);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 160));
            ctx->SetU64(31, 2262156);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 144));
            ctx->SetU64(31, 2262168);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 128));
            ctx->SetU64(31, 2262180);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 112));
            ctx->SetU64(31, 2262192);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 96));
            ctx->SetU64(31, 2262204);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 80));
            ctx->SetU64(31, 2262216);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            // Reloads registers 16 to 23 and 30 as full 128-bit values and register 31 as 64 bits
            // from the offsets they were saved to, then releases the 1680-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1664));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1648));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1632));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1616));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1600));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1568));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1552));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1536));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1520));
            ctx->SetS32(29, (ctx->GetS32(29) + 1680));
            // Control leaves through RuntimeDispatcher.OnReturn with the restored register 31, so
            // the saved return point must be reloaded before this call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
