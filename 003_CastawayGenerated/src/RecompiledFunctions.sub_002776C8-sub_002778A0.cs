/*
 * Two routines that run on a CpuContext and read and write guest memory through Ps2Memory.
 * Register 29 serves as the stack pointer, registers from 4 up carry arguments, register 2 carries
 * results and register 31 the return address. Both look up a key in a table of 0x14-byte entries
 * starting at 0x00492958. The table ends at the first entry whose first word is 0x54, and the
 * matched entry's words at +0xC and +0x10 drive how a buffer at the frame base is filled through
 * sub_0047C954. sub_002776C8 then passes a three-word record built from that buffer to
 * sub_00344AE0 and returns 1. sub_002778A0 walks entries in order, compares each rebuilt buffer
 * with its third argument, and on the first hit zeroes a 16-byte slot found at its first argument
 * plus 0x88.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_002776C8
    public static unsafe void sub_002776C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body, including frame setup, is skipped and the
        // method returns at once.
        if (RuntimeDispatcher.CheckEntry(0x002776C8, ctx, ram)) return;

        // Reserves a 0x110-byte frame with these offsets: 0x00 to 0x3F hold the buffer, 0x40 to
        // 0x5F hold record copies, 0x60 to 0x6B hold the record, 0x70 holds the return address,
        // and 0x80 to 0x10F hold saved registers 16 to 23 and 30. The epilogue reads the same
        // offsets back, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -0x110);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetVec(16));
        // Register 4 is the frame base and becomes the buffer. The second and third arguments move
        // into registers 16 and 23 so they survive the calls below.
        ctx->SetU64(4, ctx->GetU64(29));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(23));
        ctx->SetU64(16, ctx->GetU64(5));
        ctx->SetU64(23, ctx->GetU64(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(30));
        // sub_0047C480 receives the frame base in register 4, zero in register 5 and 0x40 in
        // register 6.
        ctx->SetS32(6, 0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(22));
        // The return address is saved before register 31 is overwritten for each call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetU64(31));
        ctx->SetU64(31, 0x00277710ul); // jal sub_0047C480
        // Register 19 starts at zero and becomes 1 when the list loop calls sub_0047C954, which
        // ends that loop.
        ctx->SetU64(19, ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // Masking leaves 0x00490000, and adding 0x2958 below gives the table start 0x00492958.
        ctx->SetS32(2, 0x004903C0 & 0xFFFF0000);
        ctx->SetU64(18, ctx->GetU64(29));
        // Register 30 points at frame offset 0x40, where the record copy handed to sub_00344AE0
        // ends up.
        ctx->SetS32(30, ctx->GetS32(29) + 0x40);
        ctx->SetS32(4, 0x54);
        ctx->SetS32(3, ctx->GetS32(2) + 0x2958);
        // Register 5 receives the matched entry's address and stays zero when nothing matches.
        ctx->SetU64(5, ctx->GetU64(0));
        // Each entry's first word is compared with the second argument. The terminator entry is
        // never compared, because the loop condition rejects it first. Example: a key in the third
        // entry leaves register 5 at 0x00492958 + 2*0x14 = 0x00492980.
        do {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(2) == ctx->GetU64(16)) ctx->SetU64(5, ctx->GetU64(3));
            bool found = ctx->GetU64(5) != ctx->GetU64(0);
            // The pointer moves before the break, so register 3 ends one entry past the match;
            // only register 5 is used afterwards.
            ctx->SetS32(3, ctx->GetS32(3) + 0x14);
            if (found) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        } while (ctx->GetU64(2) != ctx->GetU64(4));
        bool missing = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 2 is preset to 0x004C0000 on every path so the record below can add 0x8B8 to
        // it.
        ctx->SetS32(2, 0x004C0000 & 0xFFFF0000);
        if (!missing)
        {
            // A nonzero word at +0xC is a pointer to a list of words; zero falls back to the word
            // at +0x10.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xC));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // Register 16 walks the list one word at a time, register 17 is the stop flag for
                // the end marker, and register 20 holds the 1 copied into it.
                ctx->SetU64(16, ctx->GetU64(4));
                ctx->SetU64(17, ctx->GetU64(0));
                // Registers 22 and 21 supply the high half of the marker addresses 0x004C08A8 and
                // 0x004C08B0.
                ctx->SetS32(22, 0x004C0000 & 0xFFFF0000);
                ctx->SetS32(21, 0x004C0000 & 0xFFFF0000);
                ctx->SetS32(20, 1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // There is no count limit. The loop exits only after a word compares equal to
                // 0x004C08A8 (register 19 set) or 0x004C08B0 (register 17 set), so the list must
                // contain one of them.
                while (true)
                {
                    ctx->SetU64(31, 0x002777A8ul);
                    ctx->SetS32(5, ctx->GetS32(22) + 0x8A8);
                    sub_0047C808(ctx, ram);
                    // A zero result from sub_0047C808 is treated as equality with the first
                    // marker.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // On the first marker, the following word goes to sub_0047C954 with the
                        // buffer, and the pointer skips both words, eight bytes in total.
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        ctx->SetU64(4, ctx->GetU64(18));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(31, 0x002777C4ul);
                        ctx->SetS32(19, 1);
                        sub_0047C954(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    else
                    {
                        // The same word is reread because the call may have changed register 4,
                        // then tested against the second marker; the pointer advances one word
                        // either way.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(31, 0x002777D4ul);
                        ctx->SetS32(5, ctx->GetS32(21) + 0x8B0);
                        sub_0047C808(ctx, ram);
                        if (ctx->GetU64(2) == 0) ctx->SetU64(17, ctx->GetU64(20));
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    // Reset because the calls may leave another value in register 2.
                    ctx->SetS32(2, 0x004C0000 & 0xFFFF0000);
                    if (ctx->GetU64(19) != ctx->GetU64(0)) break;
                    if (ctx->GetU64(17) != ctx->GetU64(0)) break;
                    // Loads the next list word as the first argument of the next comparison.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x10));
                // A nonzero word at +0x10 is copied into the buffer directly; zero uses the fixed
                // address 0x004C08A0 instead.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, 0x004C0000 & 0xFFFF0000);
                    ctx->SetU64(4, ctx->GetU64(18));
                    ctx->SetU64(31, 0x00277784ul);
                    ctx->SetS32(5, ctx->GetS32(5) + 0x8A0);
                    sub_0047C954(ctx, ram);
                    // Reset after the call so register 2 still holds 0x004C0000 for the record.
                    ctx->SetS32(2, 0x004C0000 & 0xFFFF0000);
                }
                else
                {
                    ctx->SetU64(31, 0x00277770ul);
                    ctx->SetU64(4, ctx->GetU64(18));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(2, 0x004C0000 & 0xFFFF0000);
                }
            }
        }

        // Builds a record at frame offset 0x60: 0x004C08B8 at +0x60, the buffer address at +0x64,
        // and at +0x68 either 0x004C08C8 when the third argument is nonzero or 0x004C0868 when it
        // is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x64, ctx->GetU32(29));
        ctx->SetS32(2, ctx->GetS32(2) + 0x8B8);
        bool noFlag = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetU32(2));
        if (!noFlag)
        {
            ctx->SetS32(2, 0x004C0000 & 0xFFFF0000);
            ctx->SetS32(2, ctx->GetS32(2) + 0x8C8);
        }
        else
        {
            ctx->SetS32(2, 0x004C0000 & 0xFFFF0000);
            ctx->SetS32(2, ctx->GetS32(2) + 0x868);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68, ctx->GetU32(2));
        ctx->SetS32(5, 0x004C0000 & 0xFFFF0000);
        ctx->SetS32(2, 0x00510000 & 0xFFFF0000);
        // Register 9 points at offset 0x40, where the final copy lands, so sub_00344AE0 receives
        // the record by address.
        ctx->SetU64(9, ctx->GetU64(30));
        // The word at 0x0051570C becomes the first argument and 0x004C0450 the second.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x570C));
        ctx->SetS32(5, ctx->GetS32(5) + 0x450);
        // Each left/right pair at offsets +7 and +0 moves one full doubleword regardless of
        // alignment. With the word at +8, this copies the 12-byte record from 0x60 to 0x50 and
        // then from 0x50 to 0x40.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x67);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x60);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x57);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x50);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x58, ctx->GetU32(3));
        ctx->SetS32(8, 3);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x57);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x50);
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x58));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x40);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(11));
        // Registers 6 and 7 are passed as zero, with register 8 set to 3 above.
        ctx->SetU64(6, ctx->GetU64(0));
        ctx->SetU64(31, 0x0027786Cul);
        ctx->SetU64(7, ctx->GetU64(0));
        sub_00344AE0(ctx, ram);

        // Restores the saved registers from the prologue's offsets and sets register 2 to 1 as the
        // result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70));
        // The frame is released before OnReturn gets the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 0x110);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    // Function: sub_002778A0
    public static unsafe void sub_002778A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002778A0, ctx, ram)) return;

        // A 0x130-byte frame: the buffer sits at the base, 0x80 and 0x84 keep the first and third
        // arguments, 0x88 is the hit flag, 0x8C the end flag, 0x90 the return address, and 0xA0 to
        // 0x12F the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -0x130);
        // The first and third arguments live in memory because every call reuses the argument
        // registers.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetU32(4));
        ctx->SetS32(4, 0x004C0000 & 0xFFFF0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x120, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x110, ctx->GetVec(17));
        // sub_0047C808 compares 0x004C07D0 with the second argument; any nonzero result skips all
        // work and goes to the epilogue.
        ctx->SetS32(4, ctx->GetS32(4) + 0x7D0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetU64(31));
        ctx->SetU64(31, 0x002778E0ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x84, ctx->GetU32(6));
        sub_0047C808(ctx, ram);
        bool differs = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 16 is restored here because the skip path never reaches the later restore.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120));
        if (!differs)
        {
            // Both flags start at zero, and register 30 indexes entries starting from 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x88, ctx->GetU32(0));
            ctx->SetU64(30, ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8C, ctx->GetU32(0));
            ctx->SetS32(2, 0x14);
            bool matched = false;
            do
            {
                ctx->SetS32(3, 0x004C0000 & 0xFFFF0000);
                ctx->SetS32(3, 0x004903C0 & 0xFFFF0000);
                // The product of index and stride is also split into LO and HI, but only its low
                // 32 bits are used. Example: index 2 gives 0x28, so register 23 becomes
                // 0x00492980.
                long mult = (long)ctx->GetS32(30) * ctx->GetS32(2);
                ctx->LO = (ulong)(int)mult;
                ctx->HI = (ulong)(int)(mult >> 32);
                ctx->SetS32(2, (int)mult);
                ctx->SetS32(5, ctx->GetS32(3) + 0x2958);
                ctx->SetS32(3, 0x54);
                // Register 23 keeps the current entry's address through the iteration; the hit
                // branch reads its key from there.
                ctx->SetS32(23, ctx->GetS32(2) + ctx->GetS32(5));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                bool isEnd = ctx->GetU64(4) == ctx->GetU64(3);
                // The index advances before the terminator test, so the next pass reads the
                // following entry.
                ctx->SetS32(30, ctx->GetS32(30) + 1);
                if (isEnd)
                {
                    // Reaching the terminator sets the end flag, which ends the outer loop after
                    // this pass.
                    ctx->SetS32(4, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8C, ctx->GetU32(4));
                }
                else
                {
                    // The inner scan restarts at the table start, so a repeated key resolves to
                    // its earliest entry, not necessarily the current one.
                    ctx->SetU64(3, ctx->GetU64(5));
                    ctx->SetU64(18, ctx->GetU64(29));
                    ctx->SetU64(19, ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0));
                    ctx->SetS32(6, 0x54);
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) == ctx->GetU64(4)) ctx->SetU64(5, ctx->GetU64(3));
                        bool found = ctx->GetU64(5) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 0x14);
                        if (found) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    } while (ctx->GetU64(2) != ctx->GetU64(6));

                    // With no match the buffer is left untouched, and register 5 is reloaded with
                    // the third argument for the comparison below.
                    if (ctx->GetU64(5) == 0)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x84));
                    }
                    else
                    {
                        // Same source selection as sub_002776C8: a list at +0xC scanned for two
                        // markers, otherwise the word at +0x10, or 0x004C08A0 when that is zero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xC));
                        bool hasList = ctx->GetU64(4) != ctx->GetU64(0);
                        ctx->SetU64(16, ctx->GetU64(4));
                        if (!hasList)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x10));
                            bool noName = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, 0x004C0000 & 0xFFFF0000);
                            if (!noName)
                            {
                                ctx->SetU64(31, 0x00277980ul);
                                ctx->SetU64(4, ctx->GetU64(18));
                                sub_0047C954(ctx, ram);
                                // Register 5 is reloaded after each call so it holds the third
                                // argument whatever the call left there.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x84));
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(18));
                                ctx->SetU64(31, 0x00277994ul);
                                ctx->SetS32(5, ctx->GetS32(2) + 0x8A0);
                                sub_0047C954(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x84));
                            }
                        }
                        else
                        {
                            // Register 17 is cleared here and register 19 before the scan, so each
                            // outer pass starts the list loop fresh.
                            ctx->SetU64(17, ctx->GetU64(0));
                            ctx->SetS32(22, 0x004C0000 & 0xFFFF0000);
                            ctx->SetS32(21, 0x004C0000 & 0xFFFF0000);
                            ctx->SetS32(20, 1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            // Exits only on a word equal to 0x004C08A8 or 0x004C08B0; the first
                            // case copies the following word and skips both.
                            while (true)
                            {
                                ctx->SetU64(31, 0x002779B8ul);
                                ctx->SetS32(5, ctx->GetS32(22) + 0x8A8);
                                sub_0047C808(ctx, ram);
                                if (ctx->GetU64(2) == 0)
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                                    ctx->SetU64(4, ctx->GetU64(18) + 0);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(31, 0x002779D4ul);
                                    ctx->SetS32(19, 1);
                                    sub_0047C954(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                                }
                                else
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(31, 0x002779E4ul);
                                    ctx->SetS32(5, ctx->GetS32(21) + 0x8B0);
                                    sub_0047C808(ctx, ram);
                                    if (ctx->GetU64(2) == 0) ctx->SetU64(17, ctx->GetU64(20));
                                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                                }
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x84));
                                if (ctx->GetU64(19) != 0) break;
                                if (ctx->GetU64(17) != 0) break;
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            }
                        }
                    }

                    // Compares the buffer with the third argument; a zero result sets the hit flag
                    // at 0x88 to 1, otherwise the flag keeps its value.
                    ctx->SetU64(31, 0x00277A08ul);
                    ctx->SetU64(4, ctx->GetU64(29));
                    sub_0047C808(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x88));
                    ctx->SetS32(3, 1);
                    if (ctx->GetU64(2) == 0) ctx->SetU64(4, ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x88, ctx->GetU32(4));
                }

                // A hit is checked before the end flag, so a hit on the terminating pass still
                // counts.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x88));
                bool hit = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x8C));
                if (hit)
                {
                    matched = true;
                    break;
                }
                // Restores the stride 0x14 for the next multiply.
                ctx->SetS32(2, 0x14);
            } while (ctx->GetU64(3) == ctx->GetU64(0));

            if (matched)
            {
                // After a hit, the key of the entry at register 23 is searched for among 16-byte
                // slots starting at the first argument plus 0x88.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80));
                // The counter starts at -1 so its first increment yields index 0.
                ctx->SetS32(5, -1);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                ctx->SetU64(4, 0);
                ctx->SetS32(7, 1);
                ctx->SetS32(3, ctx->GetS32(2) + 0x78);
                ctx->SetS32(3, ctx->GetS32(3) + 0x10);

                bool more;
                // XOR gives zero when a slot's first word equals the key. The loop stops on a
                // match or after index 0x17, so 24 slots are checked, the last at +0x88 + 23*0x10
                // = +0x1F8.
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(6));
                    if (ctx->GetU64(2) == 0) ctx->SetU64(4, ctx->GetU64(7));
                    bool found = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    if (found) break;
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 0x17 ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 0x10);
                } while (more);

                // Register 3 becomes the matching index, or stays -1 to mean no slot matched.
                ctx->SetS32(2, -1);
                ctx->SetU64(3, ctx->GetU64(2));
                if (ctx->GetU64(4) != 0) ctx->SetU64(3, ctx->GetU64(5));

                bool notFound = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 4);
                if (!notFound)
                {
                    // The slot address is the first argument + 0x88 + index*16; for index 2 that
                    // is +0xA8, and all four of its words are zeroed.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80));
                    ctx->SetS32(2, ctx->GetS32(2) + 0x88);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xC, (uint)0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0, (uint)0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4, (uint)0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, (uint)0);
                }
            }

            // Register 16 is restored again because the main path overwrote it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x110));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x90));
        // Releases the 0x130-byte frame before OnReturn receives the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 0x130);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
