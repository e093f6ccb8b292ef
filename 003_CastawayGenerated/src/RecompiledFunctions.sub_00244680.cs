/*
 * Runs one routine against the register context and RAM. After the dispatcher check it allocates a
 * 160-byte stack frame that saves registers 16 to 23 and 31. It does real work only when register
 * 5 equals 65535, and then picks one of two paths by whether register 4 is zero. The non-zero path
 * fills fixed blocks at 0x00510000 plus offsets (a byte table, a table of word pairs, and two
 * descriptors built by walking entry lists at 0x00490000 plus offsets), zeroes the headers at
 * 1880, 2232, 2256 and 2272, and calls other sub_ routines in between. The zero path reads those
 * same headers back, passes each non-zero start word to sub_003C0540, and hands blocks to
 * sub_00261698 and sub_003DC908. Both paths leave through the shared epilogue, which restores the
 * saved registers and passes the restored register 31 to RuntimeDispatcher.OnReturn.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x00244680
    // Frame: 160 bytes
    // Leaf: False
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00244680(CpuContext* ctx, byte* ram)
    {
        // Dispatch fallback check
        if (RuntimeDispatcher.CheckEntry(0x00244680u, ctx, ram))
        {
            // A true result from CheckEntry ends the call here, before register 29 moves, so there
            // is no frame to release and no register to restore.
            return;
        }

        // Prologue: allocate the frame and save the callee-saved registers
        ctx->SetS32(29, ctx->GetS32(29) - 160);
        // Register 0 serves as zero in every clear and zero test of this method, so register 2
        // becomes 65535: the value register 5 must equal for the body to run.
        ctx->SetU64(2, ctx->GetU64(0) | 65535ul);
        // Registers 16 to 23 are saved as full 128-bit values at frame offsets 144 down to 32, and
        // register 31 as 64 bits at offset 16. The epilogue reads them back from the same offsets,
        // so the two lists must change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        // With register 5 at 65535 the body runs. Any other value, such as 0 or 65536, goes
        // straight to the epilogue, and nothing is written but the frame.
        bool skipBody = ctx->GetU64(5) != ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));

        // Stays true on the skip path and on the non-zero path so the epilogue restores register
        // 16. Only the zero path can clear it, and only after restoring register 16 itself.
        bool reloadS0 = true;
        if (!skipBody)
        {
            // Register 4 selects the path: a non-zero value builds the tables below, and zero
            // takes the else block, which reads the headers back.
            bool argIsZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);
            if (!argIsZero)
            {
                // With base meaning 0x00510000, this zeroes the words at base+1880, +1884 and
                // +1888. The zero path later reads 1880 as a start word and 1884 as an end word.
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(3, ctx->GetS32(2) + 1880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1880u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1896);
                // Register 31 is loaded with the address after each call before the call is made,
                // matching how this method hands register 31 to RuntimeDispatcher.OnReturn on
                // exit. Here sub_003DC9F0 receives base+1896 in register 4.
                ctx->SetU64(31, 0x002446D4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                sub_003DC9F0(ctx, ram);

                // Byte triplet table
                ctx->SetS32(3, 0x00510000);
                // Register 8 holds -1 for the byte table. Stored as a byte it is 0xFF, and the
                // sbyte cast reads it back as -1, which is why the check on byte 1 compares
                // against register 8 rather than against 255.
                ctx->SetS32(8, -1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1952u, (byte)ctx->GetU32(0));
                ctx->SetS32(7, ctx->GetS32(3) + 1952);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(8));
                // Each check re-reads the byte just stored and writes zero only if it no longer
                // holds the expected value: 0 for byte 0 and -1 for byte 1.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1952u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1952u, (byte)ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1u));
                if (ctx->GetU64(2) != ctx->GetU64(8))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(0));
                }
                // Register 7 steps 3 bytes per entry, giving eight triplets from base+1952 to
                // base+1975: (0,-1,0), (0,1,0), (-1,0,0), (1,0,0), (-1,-1,0), (1,1,0), (1,-1,0),
                // (-1,1,0). Registers 2 and 3 both hold 1 and register 8 holds -1.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                ctx->SetS32(2, 1);
                ctx->SetS32(7, ctx->GetS32(7) + 3);
                ctx->SetS32(3, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(0));
                // Interleaved with the stores, register 4 becomes base+1976, register 5 becomes
                // zero and register 6 becomes 68, which are the register values sub_0047C480
                // receives.
                ctx->SetS32(4, 0x00510000);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(2));
                ctx->SetS32(6, 68);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1976);
                ctx->SetS32(7, ctx->GetS32(7) + 3);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(8));
                // Registers 16 to 19 and 21 to 23 are each set to the base here. Later steps add
                // offsets to them after calls without reloading the base, and all of them were
                // saved in the prologue.
                ctx->SetS32(16, 0x00510000);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(0));
                ctx->SetS32(17, 0x00510000);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                ctx->SetS32(21, 0x00510000);
                ctx->SetS32(7, ctx->GetS32(7) + 3);
                ctx->SetS32(23, 0x00510000);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(2));
                ctx->SetS32(22, 0x00510000);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(0));
                ctx->SetS32(18, 0x00510000);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                ctx->SetS32(19, 0x00510000);
                ctx->SetS32(7, ctx->GetS32(7) + 3);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(8));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(8));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                ctx->SetS32(7, ctx->GetS32(7) + 3);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                ctx->SetS32(7, ctx->GetS32(7) + 3);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(8));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                ctx->SetS32(7, ctx->GetS32(7) + 3);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(8));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(2));
                ctx->SetU64(31, 0x002447ACul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 2u, (byte)ctx->GetU32(0));
                // This call runs only after all 24 table bytes are written.
                sub_0047C480(ctx, ram);

                // Register 16 still holds the base, so sub_00254508 receives base+2048 and 1. The
                // word at base+2048 is overwritten further down, after the pair table is filled.
                ctx->SetS32(4, ctx->GetS32(16) + 2048);
                ctx->SetU64(31, 0x002447B8ul);
                ctx->SetS32(5, 1);
                sub_00254508(ctx, ram);

                // Coordinate pair table
                ctx->SetS32(3, 0x00510000);
                // Writes ten pairs of 32-bit words at 8-byte steps from base+2056 to base+2135:
                // (162,122), (636,102), (359,230), (209,305), (522,381), (105,482), (376,454),
                // (672,477), (277,555), (527,548). Each value is loaded into a scratch register a
                // few steps before its store, so edits must keep each register matched to its
                // slot.
                ctx->SetS32(2, 162);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 2056u, ctx->GetU32(2));
                ctx->SetS32(4, 636);
                ctx->SetS32(3, ctx->GetS32(3) + 2056);
                ctx->SetS32(2, 122);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                ctx->SetS32(5, 102);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                ctx->SetS32(2, 359);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                ctx->SetS32(6, 230);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
                ctx->SetS32(4, 209);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                ctx->SetS32(5, 305);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                ctx->SetS32(7, 522);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(6));
                ctx->SetS32(2, 381);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                ctx->SetS32(8, 482);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                ctx->SetS32(6, 105);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
                ctx->SetS32(4, 376);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                ctx->SetS32(5, 454);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
                ctx->SetS32(9, 672);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                ctx->SetS32(10, 477);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                // 0x004C0000 minus 20000 is 0x004BB1E0. That value is stored into the word at
                // base+2048 a few steps below, not into the pair table.
                ctx->SetS32(2, 0x004C0000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
                ctx->SetS32(2, ctx->GetS32(2) - 20000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(8));
                ctx->SetS32(12, 277);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                ctx->SetS32(11, 555);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                ctx->SetS32(7, 527);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
                ctx->SetS32(6, 548);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2048u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(9));
                // sub_00254508 runs a second time, now with register 4 at base+2136 (through
                // register 17) and register 5 at 4.
                ctx->SetS32(4, ctx->GetS32(17) + 2136);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(10));
                ctx->SetS32(5, 4);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(11));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(6));
                ctx->SetU64(31, 0x0024489Cul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
                sub_00254508(ctx, ram);

                // First descriptor: walk the entry list and accumulate sizes
                ctx->SetS32(3, 0x00490000);
                ctx->SetS32(2, 0x004C0000);
                // Register 8 takes the first word of the list at 0x00490000+9824, and that word is
                // also the emptiness test: a zero there leaves every running total at zero.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9824u));
                ctx->SetS32(7, 0x00510000);
                ctx->SetS32(2, ctx->GetS32(2) - 20040);
                ctx->SetS32(4, 11);
                // Register 11 points at the first descriptor at base+2144. It gets 11 at +0, the
                // list address at +4, zero at +8 to +20, 28 at +24, and 6 at +28, +32 and +36. The
                // word at base+2136 gets 0x004C0000 minus 20040, which is 0x004BB1B8.
                ctx->SetS32(11, ctx->GetS32(7) + 2144);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 2144u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2136u, ctx->GetU32(2));
                ctx->SetS32(6, 6);
                ctx->SetS32(3, ctx->GetS32(3) + 9824);
                ctx->SetS32(5, 28);
                ctx->SetS32(13, 0x00490000);
                // Walk state: register 7 is the entry pointer, 14 the count, 15 the sum of word 0,
                // 12 the largest word 1, and 9 the running offset. Each starts at zero except the
                // pointer.
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 24u, ctx->GetU32(5));
                ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 36u, ctx->GetU32(6));
                ctx->SetU64(15, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4u, ctx->GetU32(3));
                ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetU32(0));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 20u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 28u, ctx->GetU32(6));
                bool firstListEmpty = ctx->GetU64(8) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 32u, ctx->GetU32(6));
                if (!firstListEmpty)
                {
                    bool moreEntries;
                    do
                    {
                        // Each 24-byte entry gives word 0 (register 8, already loaded) and word 1
                        // (register 3). The walk writes the running offset into word 2 and
                        // word0*word1 into word 3, then loads the next entry's word 0 and stops
                        // when it is zero.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                        ctx->SetS32(15, ctx->GetS32(15) + ctx->GetS32(8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(9));
                        ctx->SetS32(14, ctx->GetS32(14) + 1);
                        // The product is formed in 64 bits and split into LO and HI as
                        // sign-extended 32-bit halves. Only the low 32 bits go on to register 4,
                        // so larger products wrap in both the stored size and the offsets.
                        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(4, (int)product);
                        // This is a running maximum of word 1, compared unsigned on the
                        // sign-extended 64-bit values, so a negative word 1 ranks above every
                        // non-negative one.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(12) < ctx->GetU64(3) ? 1 : 0));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(12, ctx->GetU64(3));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetU32(4));
                        ctx->SetS32(7, ctx->GetS32(7) + 24);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        moreEntries = ctx->GetU64(8) != ctx->GetU64(0);
                        // Example: entries (4,8) and (2,16), followed by a zero word, give offsets
                        // 0 and 32, sizes 32 and 32, count 2, sum 6, maximum 16 and a total of 64.
                        ctx->SetS32(9, ctx->GetS32(9) + ctx->GetS32(4));
                    } while (moreEntries);
                }

                // Second descriptor: same walk over the next list
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 9992u));
                // The first descriptor's results go back to total +16, maximum +20, count +8 and
                // sum +12. The second descriptor at base+2184 gets 10 at +0, the list at
                // 0x00490000+9992 at +4, zero at +8 to +20, 27 at +24, 6 at +28 and +36, and 1 at
                // +32.
                ctx->SetS32(2, 10);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 16u, ctx->GetU32(9));
                ctx->SetS32(10, ctx->GetS32(21) + 2184);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 2184u, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(13) + 9992);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 20u, ctx->GetU32(12));
                ctx->SetS32(6, 6);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetU32(14));
                ctx->SetS32(3, 27);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetU32(15));
                ctx->SetS32(5, 1);
                // Walk state is reset for the second list (register 8 pointer, 13 count, 12 sum,
                // 11 maximum, 9 offset), so its offsets restart at zero instead of continuing from
                // the first list.
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 24u, ctx->GetU32(3));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 32u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 36u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 20u, ctx->GetU32(0));
                bool secondListEmpty = ctx->GetU64(7) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 28u, ctx->GetU32(6));
                if (!secondListEmpty)
                {
                    bool moreEntries;
                    do
                    {
                        // These are the same per-entry steps as the first walk with the register
                        // roles shifted. Register 7 carries each word 0, and the loop ends on the
                        // first zero.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
                        ctx->SetS32(12, ctx->GetS32(12) + ctx->GetS32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU32(9));
                        ctx->SetS32(13, ctx->GetS32(13) + 1);
                        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(7);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(4, (int)product);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(11) < ctx->GetU64(3) ? 1 : 0));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(11, ctx->GetU64(3));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetU32(4));
                        ctx->SetS32(8, ctx->GetS32(8) + 24);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        moreEntries = ctx->GetU64(7) != ctx->GetU64(0);
                        ctx->SetS32(9, ctx->GetS32(9) + ctx->GetS32(4));
                    } while (moreEntries);
                }
                // After the second descriptor's results are stored, sub_00261588 receives
                // base+2224. The zero path passes this same address to sub_00261698.
                ctx->SetS32(4, ctx->GetS32(23) + 2224);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 16u, ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 20u, ctx->GetU32(11));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetU32(13));
                ctx->SetU64(31, 0x002449F8ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 12u, ctx->GetU32(12));
                sub_00261588(ctx, ram);

                // Clear the list headers
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 2232u, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(22) + 2232);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(18) + 2256);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 2256u, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(19) + 2272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 2272u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
            }
            else
            {
                // Registers 18 to 23 get the base once and are then used with offsets after each
                // call without being reloaded. Register 20 serves the 1880 header at the end.
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(20, 0x00510000);
                ctx->SetS32(4, ctx->GetS32(2) + 2272);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2272u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetS32(19, 0x00510000);
                ctx->SetS32(21, 0x00510000);
                ctx->SetS32(23, 0x00510000);
                // Walks from the start word at base+2272 toward the end word at base+2276 in
                // 72-byte steps, reading no memory. Registers 2 and 3 are overwritten before they
                // are read again.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                ctx->SetS32(22, 0x00510000);
                bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, 0x00510000);
                if (!noEntries)
                {
                    // Example: with start 0x1000 and end 0x1090, register 3 is tested at 0x1048
                    // and then at 0x1090, and leaves the loop at 0x10D8.
                    ctx->SetS32(3, ctx->GetS32(3) + 72);
                    bool inRange;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        inRange = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 72);
                    } while (inRange);
                }
                // The start word goes to sub_003C0540 only when it is non-zero, so a header zeroed
                // by the non-zero path makes no call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x00244A94ul);
                    sub_003C0540(ctx, ram);
                }
                ctx->SetS32(4, ctx->GetS32(18) + 2256);

                // The header at base+2256 gets the same treatment: a 72-byte walk from start to
                // end, then a call with the start word if it is non-zero.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2256u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, ctx->GetS32(5) + 72);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(5, ctx->GetS32(5) + 72);
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool secondBufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 is set to base+2232 before the call and set again after it, so the
                // next step finds the header address whether or not the call ran.
                ctx->SetS32(2, ctx->GetS32(22) + 2232);
                if (!secondBufferEmpty)
                {
                    ctx->SetU64(31, 0x00244ADCul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(22) + 2232);
                }

                // For the header at base+2232, register 18 points at its second word. The start
                // and end words bound an array of 28-byte records, and register 17 keeps the end
                // for the whole loop.
                ctx->SetS32(18, ctx->GetS32(2) + 4);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                // No record is visited when the start word is not below the end word, compared
                // unsigned.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(17) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(3) + 12);
                    bool moreRecords;
                    do
                    {
                        // For each record, words +12 and +16 bound a walk in 2-byte steps that
                        // reads nothing. Then word +12, if non-zero, goes to sub_003C0540, and
                        // register 16 supplies the next record address (record+28) after the call.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                        bool innerEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(3) + 28);
                        if (!innerEmpty)
                        {
                            ctx->SetS32(5, ctx->GetS32(5) + 2);
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(5, ctx->GetS32(5) + 2);
                            }
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        bool recordBufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!recordBufferEmpty)
                        {
                            ctx->SetU64(31, 0x00244B44ul);
                            sub_003C0540(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(17) ? 1 : 0));
                        moreRecords = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(3) + 12);
                    } while (moreRecords);
                }
                // After all records, the header's own start word at base+2236 is passed to
                // sub_003C0540 if non-zero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x00244B68ul);
                    sub_003C0540(ctx, ram);
                }
                // sub_00261698 receives base+2224 and 2: the block the non-zero path gave to
                // sub_00261588.
                ctx->SetS32(4, ctx->GetS32(23) + 2224);

                ctx->SetU64(31, 0x00244B74ul);
                ctx->SetS32(5, 2);
                sub_00261698(ctx, ram);

                // Zeroes word +4 of both descriptors, where the non-zero path stored the list
                // addresses, and leaves their other fields in place.
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(3, ctx->GetS32(21) + 2184);
                ctx->SetS32(4, ctx->GetS32(2) + 2056);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(2, ctx->GetS32(2) + 2144);
                bool tableIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                if (!tableIsNull)
                {
                    // Steps back from base+2136 to base+2056 in 8-byte steps without touching
                    // memory. That is ten comparisons for the ten pairs, ending with register 3 at
                    // base+2048.
                    ctx->SetS32(3, ctx->GetS32(4) + 80);
                    bool atStart = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!atStart)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) - 8);
                        bool notDone;
                        do
                        {
                            notDone = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(3, ctx->GetS32(3) - 8);
                        } while (notDone);
                    }
                }

                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(2, ctx->GetS32(2) + 1952);
                bool tripletsIsNull = ctx->GetU64(2) == ctx->GetU64(0);
                // This is the same backward walk over the byte table, 3 bytes at a time from
                // base+1976 to base+1952, for eight comparisons in all.
                ctx->SetS32(3, ctx->GetS32(2) + 24);
                if (!tripletsIsNull && ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(3, ctx->GetS32(3) - 3);
                    bool notDone;
                    do
                    {
                        notDone = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(3, ctx->GetS32(3) - 3);
                    } while (notDone);
                }
                // 0x00500000 minus 6976 is 0x004FE4C0. It is stored at base+1896, the address the
                // non-zero path gave to sub_003DC9F0. sub_003DC908 is then called with 2, first
                // for base+1920 and then for base+1896.
                ctx->SetS32(2, 0x00500000);

                ctx->SetS32(16, ctx->GetS32(19) + 1896);
                ctx->SetS32(2, ctx->GetS32(2) - 6976);
                ctx->SetS32(4, ctx->GetS32(16) + 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1896u, ctx->GetU32(2));
                ctx->SetU64(31, 0x00244C14ul);
                ctx->SetS32(5, 2);
                sub_003DC908(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00244C20ul);
                ctx->SetS32(5, 2);
                sub_003DC908(ctx, ram);

                // The header at base+1880 closes the path: a walk from its start word to its end
                // word in 4-byte steps, then a call with the start word if it is non-zero.
                ctx->SetS32(4, ctx->GetS32(20) + 1880);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1880u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool lastBufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 16 is restored from the frame here, ahead of the possible call. When no
                // call is made the epilogue skips reloading it, and when one is made the epilogue
                // reads it again.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                if (!lastBufferEmpty)
                {
                    ctx->SetU64(31, 0x00244C6Cul);
                    sub_003C0540(ctx, ram);
                }
                reloadS0 = !lastBufferEmpty;
            }
        }

        // Epilogue: restore the callee-saved registers and return
        if (reloadS0)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
        // Each restore reads the offset its register was saved at in the prologue. Register 31
        // returns to the caller's value before it is passed to RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The 160 bytes are released only after every frame read, because those reads address from
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
