/*
 * Three routines that run on a MIPS-style register file in CpuContext and a flat ram image:
 * register 29 is the stack pointer, 31 the return address, 4 to 8 carry arguments, 2 the result,
 * 16 to 19 are preserved across calls, and 0 reads as zero. Each one first lets
 * RuntimeDispatcher.CheckEntry take over its entry address, then saves the registers it uses in a
 * stack frame, restores them at the end and passes register 31 to RuntimeDispatcher.OnReturn.
 * sub_0028F798 tries a fixed sequence of comparisons on its second argument to pick a writer for
 * an 8192-byte stack buffer, then returns a new block built from that buffer. sub_0028F9A8 is one
 * of those writers. sub_0028F598 fills a block obtained from sub_00344028 by picking, through a
 * similar comparison chain, an indirect call on an object reached from its first argument.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a key in register 5, and returns in register 2 the
    /// block obtained from sub_00344028; the key only matters when sub_00142EE8 yields a non-zero
    /// value.
    /// </summary>
    public static unsafe void sub_0028F598(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped before the stack is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x0028F598u, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -112);
        // The 112-byte frame holds the four preserved registers at offsets 48 to 96 and the return
        // address at 32; the epilogue reads them back from the same offsets.
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 96, (ctx)->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 64, (ctx)->GetVec(18));
        (ctx)->SetU64(16, ((ctx)->GetU64(4) + (ctx)->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 80, (ctx)->GetVec(17));
        (ctx)->SetU64(18, ((ctx)->GetU64(5) + (ctx)->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 48, (ctx)->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 32, (ctx)->GetU64(31));
        (ctx)->SetU64(31, 2684352);
        (ctx)->SetS32(4, 32);
        // Register 4 is 32 here; the returned address is kept in register 19 for the rest of the
        // method and is the method's result.
        sub_00344028(ctx, ram);
        (ctx)->SetU64(19, ((ctx)->GetU64(2) + (ctx)->GetU64(0)));
        // The block's first byte is zeroed before any branch, so a caller still gets a zero-led
        // block when register 17 comes back zero and all the work below is skipped.
        Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(19), (byte)((ctx)->GetU32(0)));
        (ctx)->SetU64(31, 2684368);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 136));
        // The word at offset 136 of the first argument is passed in; a zero result skips straight
        // to the epilogue.
        sub_00142EE8(ctx, ram);
        (ctx)->SetU64(17, ((ctx)->GetU64(2) + (ctx)->GetU64(0)));
        bool isNull = (ctx)->GetU64(17) == (ctx)->GetU64(0);
        (ctx)->SetU64(5, ((ctx)->GetU64(18) + (ctx)->GetU64(0)));
        if (!isNull)
        {
            // The key is checked against five constants in turn, each built as the same base plus
            // 28384, 28400, 28424, 28448 and 28472. The first call to sub_0047C808 that returns
            // zero wins, and register 5 is set to 3, 0, 4, 2 or 1 respectively. Register 4 is
            // reset to the base after every call because the next check adds its offset to it.
            bool matched = false;
            (ctx)->SetS32(4, 4980736);
            (ctx)->SetU64(31, 2684392);
            (ctx)->SetS32(4, (ctx)->GetS32(4) + 28384);
            sub_0047C808(ctx, ram);
            bool differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
            (ctx)->SetS32(4, 4980736);
            if (!differs)
            {
                (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 816));
                (ctx)->SetS32(16, 4980736);
                (ctx)->SetS32(16, (ctx)->GetS32(16) + 27104);
                (ctx)->SetS32(5, 3);
                matched = true;
            }
            if (!matched)
            {
                (ctx)->SetU64(5, ((ctx)->GetU64(18) + (ctx)->GetU64(0)));
                (ctx)->SetU64(31, 2684432);
                (ctx)->SetS32(4, (ctx)->GetS32(4) + 28400);
                sub_0047C808(ctx, ram);
                differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                (ctx)->SetS32(4, 4980736);
                if (!differs)
                {
                    (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 816));
                    (ctx)->SetS32(16, 4980736);
                    (ctx)->SetS32(16, (ctx)->GetS32(16) + 27104);
                    (ctx)->SetU64(5, ((ctx)->GetU64(0) + (ctx)->GetU64(0)));
                    matched = true;
                }
            }
            if (!matched)
            {
                (ctx)->SetU64(5, ((ctx)->GetU64(18) + (ctx)->GetU64(0)));
                (ctx)->SetU64(31, 2684472);
                (ctx)->SetS32(4, (ctx)->GetS32(4) + 28424);
                sub_0047C808(ctx, ram);
                differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                (ctx)->SetS32(4, 4980736);
                if (!differs)
                {
                    (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 816));
                    (ctx)->SetS32(16, 4980736);
                    (ctx)->SetS32(16, (ctx)->GetS32(16) + 27104);
                    (ctx)->SetS32(5, 4);
                    matched = true;
                }
            }
            if (!matched)
            {
                (ctx)->SetU64(5, ((ctx)->GetU64(18) + (ctx)->GetU64(0)));
                (ctx)->SetU64(31, 2684512);
                (ctx)->SetS32(4, (ctx)->GetS32(4) + 28448);
                sub_0047C808(ctx, ram);
                differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                (ctx)->SetS32(4, 4980736);
                if (!differs)
                {
                    (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 816));
                    (ctx)->SetS32(16, 4980736);
                    (ctx)->SetS32(16, (ctx)->GetS32(16) + 27104);
                    (ctx)->SetS32(5, 2);
                    matched = true;
                }
            }
            if (!matched)
            {
                (ctx)->SetU64(5, ((ctx)->GetU64(18) + (ctx)->GetU64(0)));
                (ctx)->SetU64(31, 2684552);
                (ctx)->SetS32(4, (ctx)->GetS32(4) + 28472);
                sub_0047C808(ctx, ram);
                differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                (ctx)->SetS32(4, 4980736);
                if (!differs)
                {
                    (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 816));
                    (ctx)->SetS32(16, 4980736);
                    (ctx)->SetS32(16, (ctx)->GetS32(16) + 27104);
                    (ctx)->SetS32(5, 1);
                    matched = true;
                }
            }
            // For any of the five matches, register 3 holds the word at offset 816 of register 17
            // and register 16 the base plus 27104.
            if (matched)
            {
                (ctx)->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx)->GetU32(3) + 232));
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 236));
                // The target address comes from offset 236 and a signed 16-bit adjustment from
                // offset 232. For example, an adjustment of -8 makes the first argument register
                // 17 minus 8. Register 5 still carries the 0 to 4 selector into the call.
                var t4 = (ctx)->GetU32(2);
                (ctx)->SetU64(31, 2684592);
                (ctx)->SetS32(4, (ctx)->GetS32(17) + (ctx)->GetS32(4));
                RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                (ctx)->SetU64(6, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
                (ctx)->SetU64(7, ((ctx)->GetU64(2) + (ctx)->GetU64(0)));
                (ctx)->SetU64(4, ((ctx)->GetU64(19) + (ctx)->GetU64(0)));
                (ctx)->SetU64(31, 2684612);
                (ctx)->SetS32(5, 32);
                // Writes into the block with a limit of 32 in register 5, the base plus 27104 in
                // register 6 and the indirect call's result in register 7.
                sub_003D6A70(ctx, ram);
                // Byte 31 is the last of the 32 passed to sub_00344028, so the block always ends
                // in a zero byte on this path.
                Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(19) + 31, (byte)((ctx)->GetU32(0)));
            }
            else
            {
                (ctx)->SetU64(5, ((ctx)->GetU64(18) + (ctx)->GetU64(0)));
                (ctx)->SetU64(31, 2684632);
                (ctx)->SetS32(4, (ctx)->GetS32(4) + 28504);
                // With no match among the five, two more constants are tried, plus 28504 first and
                // then plus 28488.
                sub_0047C808(ctx, ram);
                differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                (ctx)->SetS32(4, 4980736);
                if (!differs)
                {
                    (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 816));
                    (ctx)->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx)->GetU32(3) + 248));
                    (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 252));
                    // Same pattern as above but using the adjustment at offset 248 and the target
                    // at offset 252. Its result goes to sub_001455C0.
                    var t6 = (ctx)->GetU32(2);
                    (ctx)->SetU64(31, 2684660);
                    (ctx)->SetS32(4, (ctx)->GetS32(17) + (ctx)->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t6, ctx, ram);
                    (ctx)->SetU64(31, 2684668);
                    (ctx)->SetU64(4, ((ctx)->GetU64(2) + (ctx)->GetU64(0)));
                    sub_001455C0(ctx, ram);
                    (ctx)->SetS32(6, 4980736);
                    (ctx)->SetU64(4, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
                    (ctx)->SetU64(7, ((ctx)->GetU64(2) + (ctx)->GetU64(0)));
                    (ctx)->SetS32(6, (ctx)->GetS32(6) + 27104);
                    (ctx)->SetU64(31, 2684692);
                    (ctx)->SetS32(5, 3);
                    // This time the output goes to the stack frame itself, with a limit of 3 and
                    // the selector 3 in register 5.
                    sub_003D6A70(ctx, ram);
                    (ctx)->SetS32(4, 4980736);
                    // Byte 2 of the frame is zeroed after sub_003D6A70 writes there. The frame's
                    // own address is stored at offset 16, and that slot's address goes to
                    // sub_00279D38 in register 8, with registers 5 and 6 at 0 and register 7 at 1.
                    Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(29) + 2, (byte)((ctx)->GetU32(0)));
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 29360);
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 16, (ctx)->GetU32(29));
                    (ctx)->SetU64(5, ((ctx)->GetU64(0) + (ctx)->GetU64(0)));
                    (ctx)->SetU64(6, ((ctx)->GetU64(0) + (ctx)->GetU64(0)));
                    (ctx)->SetS32(7, 1);
                    (ctx)->SetU64(31, 2684728);
                    (ctx)->SetS32(8, (ctx)->GetS32(29) + 16);
                    sub_00279D38(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(19) + 31, (byte)((ctx)->GetU32(0)));
                }
                else
                {
                    (ctx)->SetU64(5, ((ctx)->GetU64(18) + (ctx)->GetU64(0)));
                    (ctx)->SetU64(31, 2684748);
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 28488);
                    // A non-zero result here means no constant matched, and the block is left with
                    // only its first and last bytes zeroed.
                    sub_0047C808(ctx, ram);
                    if (!((ctx)->GetU64(2) == (ctx)->GetU64(0)))
                    {
                        Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(19) + 31, (byte)((ctx)->GetU32(0)));
                    }
                    else
                    {
                        (ctx)->SetS32(6, 4980736);
                        (ctx)->SetU64(4, ((ctx)->GetU64(19) + (ctx)->GetU64(0)));
                        (ctx)->SetS32(6, (ctx)->GetS32(6) + 23544);
                        (ctx)->SetU64(31, 2684776);
                        (ctx)->SetS32(5, 32);
                        // Register 7 is not set on this path, so the callee sees whatever it last
                        // held.
                        sub_003D6A70(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(19) + 31, (byte)((ctx)->GetU32(0)));
                    }
                }
            }
            (ctx)->SetU64(31, 2684788);
            (ctx)->SetU64(4, ((ctx)->GetU64(19) + (ctx)->GetU64(0)));
            // Every path that found a non-zero register 17 ends by passing the block to
            // sub_0047CA6C.
            sub_0047CA6C(ctx, ram);
        }
        (ctx)->SetU64(2, ((ctx)->GetU64(19) + (ctx)->GetU64(0)));
        (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 96));
        (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 80));
        (ctx)->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 64));
        (ctx)->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 48));
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 32));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 112);
        // The block address in register 2 is set before the preserved registers are reloaded, so
        // the reload cannot disturb it.
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }

    /// <summary>
    /// Takes a destination in register 4 and an input pointer in register 5, and returns in
    /// register 2 either a new block holding the result or 0 when no known constant matches.
    /// </summary>
    public static unsafe void sub_0028F798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0028F798u, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -8240);
        (ctx)->SetS32(2, 1);
        // The frame is 8240 bytes: an 8192-byte scratch buffer starts at the stack pointer, and
        // the preserved registers and return address sit above it at 8192, 8208 and 8224.
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 8224, (ctx)->GetVec(16));
        (ctx)->SetS32(6, 16);
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 8208, (ctx)->GetVec(17));
        (ctx)->SetU64(16, ((ctx)->GetU64(5) + (ctx)->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 8192, (ctx)->GetU64(31));
        (ctx)->SetU64(17, ((ctx)->GetU64(4) + (ctx)->GetU64(0)));
        // Zeroing the first two bytes makes the buffer start with zeros even on paths that write
        // nothing into it.
        Ps2Memory.Write16(ctx, ram, (ctx)->GetU32(29), (ushort)((ctx)->GetU32(0)));
        (ctx)->SetS32(4, 4980736);
        (ctx)->SetS32(4, (ctx)->GetS32(4) + 29464);
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx)->GetU32(16)));
        (ctx)->SetS32(16, (ctx)->GetS32(16) + 1);
        (ctx)->SetS32(3, (ctx)->GetS32(3) + -48);
        (ctx)->SetU64(3, ((ctx)->GetU64(3) & 255));
        (ctx)->SetU64(2, (ulong)((ctx)->GetU64(2) < (ctx)->GetU64(3) ? 1 : 0));
        // One leading byte is skipped only when its value minus 48 is 0 or 1. A byte of 49 gives
        // 1, which is not above 1, so the pointer stays advanced. A byte of 50 gives 2, and 47
        // wraps to 255 after the mask, so in both cases the pointer is reset to the start.
        if ((ctx)->GetU64(2) != 0) { (ctx)->SetU64(16, ((ctx)->GetU64(5))); }
        (ctx)->SetU64(31, 2684900);
        (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
        // The first check passes a length of 16 in register 6. Later checks use 12 and 19, and
        // after those sub_0047C808 is used with no length. A zero result counts as a match, and
        // only the first match is acted on.
        sub_0047CBB0(ctx, ram);
        bool differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
        (ctx)->SetS32(4, 4980736);
        bool returnEmpty = false;
        if (!differs)
        {
            (ctx)->SetU64(31, 2684916);
            (ctx)->SetS32(4, (ctx)->GetS32(16) + 16);
            // The text after the 16 compared bytes is turned into a value whose low 16 bits are
            // sign-extended by the shift pair. For example, 0x0001FFFF becomes -1 before being
            // passed to sub_0028F9A8.
            sub_003E0188(ctx, ram);
            (ctx)->SetS32(2, (int)(ctx)->GetU32(2) << 16);
            (ctx)->SetU64(4, ((ctx)->GetU64(17) + (ctx)->GetU64(0)));
            (ctx)->SetS32(5, (ctx)->GetS32(2) >> 16);
            (ctx)->SetU64(31, 2684936);
            (ctx)->SetU64(6, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
            sub_0028F9A8(ctx, ram);
        }
        else
        {
            (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
            (ctx)->SetS32(4, (ctx)->GetS32(4) + 29488);
            (ctx)->SetU64(31, 2684960);
            (ctx)->SetS32(6, 12);
            sub_0047CBB0(ctx, ram);
            differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
            (ctx)->SetS32(4, 4980736);
            if (!differs)
            {
                (ctx)->SetU64(4, ((ctx)->GetU64(17) + (ctx)->GetU64(0)));
                (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
                (ctx)->SetU64(31, 2684984);
                (ctx)->SetU64(6, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
                // After a 12-byte match, the input pointer itself is handed on together with the
                // destination and the scratch buffer.
                sub_0028FAE8(ctx, ram);
            }
            else
            {
                (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
                (ctx)->SetS32(4, (ctx)->GetS32(4) + 29504);
                (ctx)->SetU64(31, 2685008);
                (ctx)->SetS32(6, 19);
                sub_0047CBB0(ctx, ram);
                differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                (ctx)->SetS32(4, 4980736);
                if (!differs)
                {
                    (ctx)->SetU64(31, 2685024);
                    (ctx)->SetS32(4, (ctx)->GetS32(16) + 19);
                    // Same parse as in the 16-byte case, but starting 19 bytes in.
                    sub_003E0188(ctx, ram);
                    (ctx)->SetS32(2, (int)(ctx)->GetU32(2) << 16);
                    (ctx)->SetU64(4, ((ctx)->GetU64(17) + (ctx)->GetU64(0)));
                    (ctx)->SetS32(5, (ctx)->GetS32(2) >> 16);
                    (ctx)->SetU64(31, 2685044);
                    (ctx)->SetU64(6, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
                    sub_00294FB8(ctx, ram);
                }
                else
                {
                    // The lookup flag stays set for the branches that only choose a key in
                    // register 5; the two branches that finish on their own clear it.
                    bool lookup = true;
                    (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
                    (ctx)->SetU64(31, 2685064);
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 29064);
                    sub_0047C808(ctx, ram);
                    differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                    (ctx)->SetS32(4, 4980736);
                    // Every branch that leaves lookup set loads register 4 with 5308416, to which
                    // the lookup below adds 19760.
                    if (!differs)
                    {
                        (ctx)->SetS32(4, 5308416);
                        (ctx)->SetS32(5, 4980736);
                        (ctx)->SetS32(5, (ctx)->GetS32(5) + 29528);
                    }
                    else
                    {
                        (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
                        (ctx)->SetU64(31, 2685100);
                        (ctx)->SetS32(4, (ctx)->GetS32(4) + 28328);
                        sub_0047C808(ctx, ram);
                        differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                        (ctx)->SetS32(4, 4980736);
                        if (!differs)
                        {
                            (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 152));
                            // The word at offset 152 of the destination picks between two keys,
                            // plus 25680 when non-zero and plus 29544 when zero.
                            bool isZero = (ctx)->GetU64(2) == (ctx)->GetU64(0);
                            (ctx)->SetS32(4, 5308416);
                            (ctx)->SetS32(5, 4980736);
                            if (!isZero)
                            {
                                (ctx)->SetS32(5, (ctx)->GetS32(5) + 25680);
                            }
                            else
                            {
                                (ctx)->SetS32(5, (ctx)->GetS32(5) + 29544);
                            }
                        }
                        else
                        {
                            (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
                            (ctx)->SetU64(31, 2685156);
                            (ctx)->SetS32(4, (ctx)->GetS32(4) + 28344);
                            sub_0047C808(ctx, ram);
                            differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                            (ctx)->SetS32(4, 4980736);
                            if (!differs)
                            {
                                (ctx)->SetU64(31, 2685172);
                                (ctx)->SetS32(4, (ctx)->GetS32(16) + 17);
                                sub_003E0188(ctx, ram);
                                (ctx)->SetU64(4, ((ctx)->GetU64(17) + (ctx)->GetU64(0)));
                                (ctx)->SetU64(6, ((ctx)->GetU64(2) + (ctx)->GetU64(0)));
                                (ctx)->SetS32(5, 19);
                                (ctx)->SetU64(31, 2685192);
                                (ctx)->SetU64(7, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
                                // Reads a value from 17 bytes into the input and passes it with 19
                                // and the scratch buffer to sub_00294FE8.
                                sub_00294FE8(ctx, ram);
                                lookup = false;
                            }
                            else
                            {
                                (ctx)->SetU64(5, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
                                (ctx)->SetU64(31, 2685212);
                                (ctx)->SetS32(4, (ctx)->GetS32(4) + 28368);
                                sub_0047C808(ctx, ram);
                                differs = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                                (ctx)->SetU64(2, ((ctx)->GetU64(0) + (ctx)->GetU64(0)));
                                if (differs)
                                {
                                    lookup = false;
                                    returnEmpty = true;
                                }
                                else
                                {
                                    (ctx)->SetS32(4, 5308416);
                                    (ctx)->SetS32(5, 4980736);
                                    (ctx)->SetS32(5, (ctx)->GetS32(5) + 25968);
                                }
                            }
                        }
                    }
                    if (lookup)
                    {
                        (ctx)->SetS32(4, (ctx)->GetS32(4) + 19760);
                        (ctx)->SetU64(31, 2685244);
                        (ctx)->SetU64(6, ((ctx)->GetU64(0) + (ctx)->GetU64(0)));
                        // A zero result from the lookup leaves register 5 at 0; otherwise the word
                        // it points at is used. Either way it is passed to sub_003DFCA0 along with
                        // the scratch buffer.
                        sub_0034A810(ctx, ram);
                        bool notFound = (ctx)->GetU64(2) == (ctx)->GetU64(0);
                        (ctx)->SetU64(5, ((ctx)->GetU64(0) + (ctx)->GetU64(0)));
                        if (!notFound)
                        {
                            (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2)));
                        }
                        (ctx)->SetU64(31, 2685264);
                        (ctx)->SetU64(4, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
                        sub_003DFCA0(ctx, ram);
                    }
                }
            }
        }
        // All paths except the one that failed every check come here with the scratch buffer
        // filled.
        if (!returnEmpty)
        {
            (ctx)->SetU64(31, 2685272);
            (ctx)->SetU64(4, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
            sub_003DFC40(ctx, ram);
            (ctx)->SetU64(31, 2685280);
            (ctx)->SetU64(4, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
            // Only the register 2 value from the last sub_003DFC40 call is used below; the earlier
            // results are overwritten.
            sub_002753B8(ctx, ram);
            (ctx)->SetU64(31, 2685288);
            (ctx)->SetU64(4, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
            sub_003DFC40(ctx, ram);
            (ctx)->SetU64(31, 2685296);
            (ctx)->SetU64(4, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
            sub_003DFC40(ctx, ram);
            (ctx)->SetS32(2, (ctx)->GetS32(2) + 1);
            (ctx)->SetU64(31, 2685308);
            (ctx)->SetS32(4, (int)(ctx)->GetU32(2) << 1);
            // The size is (result + 1) × 2, so a result of 5 asks for 12.
            sub_00344028(ctx, ram);
            (ctx)->SetU64(16, ((ctx)->GetU64(2) + (ctx)->GetU64(0)));
            (ctx)->SetU64(5, ((ctx)->GetU64(29) + (ctx)->GetU64(0)));
            (ctx)->SetU64(31, 2685324);
            (ctx)->SetU64(4, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
            // The contents of the scratch buffer are passed with the new block, and that block's
            // address becomes the return value.
            sub_003DFCA0(ctx, ram);
            (ctx)->SetU64(2, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
        }
        (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 8224));
        (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 8208));
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 8192));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 8240);
        // Register 2 is already either the new block or 0 from the no-match path, and the epilogue
        // does not change it.
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }

    /// <summary>
    /// Takes a destination in register 4, a code in register 5 and a buffer in register 6, and
    /// writes to the buffer a value chosen by the code.
    /// </summary>
    public static unsafe void sub_0028F9A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0028F9A8u, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -32);
        (ctx)->SetS32(5, (int)(ctx)->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16, (ctx)->GetVec(16));
        (ctx)->SetS32(3, (ctx)->GetS32(5) >> 16);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
        (ctx)->SetU64(2, (ulong)((ctx)->GetU64(3) < 12 ? 1 : 0));
        // The code is sign-extended from 16 bits and then compared as unsigned, so negative codes
        // become huge values and take the out-of-range branch. For example, 0xFFFF becomes -1,
        // which is not below 12.
        bool outOfRange = (ctx)->GetU64(2) == (ctx)->GetU64(0);
        (ctx)->SetU64(16, ((ctx)->GetU64(6) + (ctx)->GetU64(0)));
        if (!outOfRange)
        {
            (ctx)->SetS32(2, 4980736);
            (ctx)->SetS32(3, (int)(ctx)->GetU32(3) << 2);
            (ctx)->SetS32(2, (ctx)->GetS32(2) + 29776);
            (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(2));
            (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3)));
            // The word read is the entry at base plus 29776, plus four times the code. For
            // example, code 3 reads at offset 29788.
            var t1 = (ctx)->GetU32(4);
            int offset;
            // Each of the 12 expected table words chooses the key offset added to the base for the
            // lookup. For example, 2685460 selects 29616.
            switch (t1)
            {
                case 2685412: offset = 29568; break;
                case 2685428: offset = 29584; break;
                case 2685444: offset = 29600; break;
                case 2685460: offset = 29616; break;
                case 2685476: offset = 29632; break;
                case 2685492: offset = 29648; break;
                case 2685508: offset = 29664; break;
                case 2685524: offset = 29680; break;
                case 2685540: offset = 29696; break;
                case 2685556: offset = 29720; break;
                case 2685572: offset = 29744; break;
                case 2685588: offset = 29760; break;
                default:
                    // A table word outside the 12 cases passes control to the dispatcher and
                    // returns at once, skipping the restore of register 16, the return address and
                    // the stack pointer below.
                    RuntimeDispatcher.JumpIndirect(t1, ctx, ram);
                    return;
            }
            (ctx)->SetS32(4, 5308416);
            (ctx)->SetS32(5, 4980736);
            (ctx)->SetS32(5, (ctx)->GetS32(5) + offset);
            (ctx)->SetU64(31, 2685608);
            (ctx)->SetS32(4, (ctx)->GetS32(4) + 19760);
            // A zero result leaves register 5 at 0; otherwise the word at the returned address is
            // written to the buffer through sub_003DFCA0.
            sub_0034A8F8(ctx, ram);
            bool notFound = (ctx)->GetU64(2) == (ctx)->GetU64(0);
            (ctx)->SetU64(5, ((ctx)->GetU64(0) + (ctx)->GetU64(0)));
            if (!notFound)
            {
                (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2)));
            }
            (ctx)->SetU64(31, 2685628);
            (ctx)->SetU64(4, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
        }
        else
        {
            (ctx)->SetS32(5, 4980736);
            (ctx)->SetU64(4, ((ctx)->GetU64(16) + (ctx)->GetU64(0)));
            (ctx)->SetU64(31, 2685652);
            (ctx)->SetS32(5, (ctx)->GetS32(5) + 22904);
            // Out-of-range codes always write the fixed key at the base plus 22904.
            sub_003DFCA0(ctx, ram);
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
        }
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 32);
        // Both branches reload register 16 from offset 16 themselves, so only the return address
        // and stack pointer are restored here.
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }
}
