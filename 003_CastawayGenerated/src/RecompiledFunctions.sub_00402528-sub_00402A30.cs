/*
 * Implements five MIPS routines as C# methods over a shared CpuContext and byte-addressed RAM,
 * using the usual MIPS register roles: 29 is the stack pointer, 31 the return address, 0 zero, 4–7
 * arguments, 2 the result, and 16–20 saved registers. Each method first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. sub_00402528 inserts a run of 12-byte records into a growable array
 * described by a three-word header, and calls sub_00101548 when the new count would pass the
 * header's limit. sub_004026A8 either sets up or tears down data at fixed addresses, depending on
 * its arguments. The last three methods return at once, and one of them returns zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // MIPS function at 0x00402528
    public static void sub_00402528(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatcher check
        if (RuntimeDispatcher.CheckEntry(0x00402528, ctx, ram)) return;
        // Opens a 96-byte stack frame. Registers 16–20 are saved as full 128-bit values at offsets
        // 80 down to 16, and the return address at offset 0. The epilogue restores them from the
        // same slots before releasing the frame.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Arguments are copied into saved registers so they stay intact across the call to
        // sub_00101548. Register 17 holds the header pointer, 19 the number of records to add, 20
        // the source records, and 18 (set a few lines down) the insertion index.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // The header is used as three words: offset 0 is the data pointer, offset 4 the current
        // count, and offset 8 the limit that the new count is checked against. Register 5 becomes
        // the count plus the records being added.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(19));
        // This is a signed compare of sign-extended words. It yields 1 only when the limit is
        // below the required count, so the grow branch runs only then; a required count equal to
        // the limit still fits in place.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
        bool condB1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!condB1)
        {
            // Finds the smallest power of two, at least 1, that is not below the required count.
            // Example: a count of 5 plus 3 gives 8, and the value goes 1, 2, 4, 8, stopping
            // because 8 < 8 is false. A required count of 9 would give 16.
            ctx->SetS32(6, 1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                }
            }
            // Calls sub_00101548 with the header in register 4, the new count in 5 and the
            // power-of-two size in 6. Unlike the in-place branch, this branch does not write the
            // count to the header itself.
            ctx->SetU64(31, 0x004025a0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00101548(ctx, ram);
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(16));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, -1);
            bool condB6 = ctx->GetU64(3) == ctx->GetU64(2);
            // When the limit already suffices, the new count is written straight to header offset
            // 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(5));
            if (!condB6)
            {
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                bool condB7;
                do
                {
                    condB7 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                } while (condB7);
            }
        }
        // Inserting at the end, where the index equals the old count, needs no shifting. Register
        // 6 = -1 is the stop value for the shift loop.
        bool condB9 = ctx->GetU64(18) == ctx->GetU64(16);
        ctx->SetS32(6, -1);
        if (!condB9)
        {
            // Byte addresses use a record size of 12: register 5 points at the last old record and
            // register 4 at its destination, which lies added-count records further on. Only the
            // low 32 bits of each product are used, though HI and LO are also set as the multiply
            // would set them.
            ctx->SetS32(4, 12);
            ctx->SetS32(8, ctx->GetS32(16) - ctx->GetS32(18));
            long prodB19 = (long)ctx->GetS32(8) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)prodB19;
            ctx->HI = (ulong)(int)(prodB19 >> 32);
            ctx->SetS32(3, (int)prodB19);
            long prodB20 = (long)ctx->GetS32(18) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)prodB20;
            ctx->HI = (ulong)(int)(prodB20 >> 32);
            ctx->SetS32(2, (int)prodB20);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(8, ctx->GetS32(8) + -1);
            long prodD19 = (long)ctx->GetS32(19) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)prodD19;
            ctx->HI = (ulong)(int)(prodD19 >> 32);
            ctx->SetS32(4, (int)prodD19);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(3, ctx->GetS32(3) + -12);
            // Example: with count 5, index 2 and 3 added, register 8 starts at 2, register 5 is
            // data+48 and register 4 is data+84. The loop then moves record 4 to 7, 3 to 6 and 2
            // to 5.
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            bool condB26 = ctx->GetU64(8) == ctx->GetU64(6);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            if (!condB26)
            {
                ctx->SetS32(2, -1);
                bool condB27;
                do
                {
                    // Each 12-byte record moves as an unaligned 8-byte value (left and right
                    // halves) plus one word, so records need no 8-byte alignment. Copying from the
                    // highest record downward means no source record is overwritten before it has
                    // been read.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                    ctx->SetS32(8, ctx->GetS32(8) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(6));
                    ctx->SetS32(5, ctx->GetS32(5) + -12);
                    condB27 = !(ctx->GetU64(8) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + -12);
                } while (condB27);
            }
        }
        // The destination is data + index*12. The data pointer is read from the header again here,
        // so it reflects whatever word 0 holds after the grow call.
        ctx->SetS32(2, 12);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        long prodD28 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)prodD28;
        ctx->HI = (ulong)(int)(prodD28 >> 32);
        ctx->SetS32(2, (int)prodD28);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(19) + -1);
        // When zero records are added, the copy is skipped. Otherwise register 7 counts from
        // added-1 down to -1, and each pass copies one source record forward into the gap opened
        // above.
        bool condB31 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        if (!condB31)
        {
            ctx->SetS32(3, -1);
            bool condB32;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(6));
                ctx->SetS32(5, ctx->GetS32(5) + 12);
                condB32 = !(ctx->GetU64(7) == ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + 12);
            } while (condB32);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Control leaves through the dispatcher, using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // MIPS function at 0x004026a8
    public static void sub_004026A8(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatcher check
        if (RuntimeDispatcher.CheckEntry(0x004026A8, ctx, ram)) return;
        // Uses the same 96-byte frame layout as sub_00402528. Register 2 = 0xffff is compared with
        // argument register 5, and any other value jumps straight to the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetU64(2, ctx->GetU64(0) | 0xffff);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        bool condB3 = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!condB3)
        {
            // When register 5 equals 0xffff, a non-zero register 4 selects the setup path and zero
            // selects the teardown path. The constant 5767168 equals 88 shifted left by 16, an
            // upper half that later offsets complete into full addresses.
            bool condB4 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5767168);
            if (!condB4)
            {
                // A float bit pattern, built from an upper half ORed with 0xe450, goes into FPU
                // register 0 and is stored as a raw word. The offset 0xffffb644 wraps in 32-bit
                // addition, so the target address lies below the base.
                ctx->SetS32(1, 1069350912);
                ctx->SetU64(1, ctx->GetU64(1) | 0xe450);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(3, 5767168);
                ctx->SetS32(4, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xffffb644, ctx->GetFpuBits(0));
                ctx->SetS32(3, ctx->GetS32(3) + -18864);
                // Base values go into saved registers 17–20 because they are still needed after
                // the calls that follow.
                ctx->SetS32(17, 5767168);
                ctx->SetS32(18, 5767168);
                ctx->SetS32(20, 5767168);
                ctx->SetS32(19, 5767168);
                ctx->SetS32(6, -1);
                // Register 5 starts at 1, and its value is copied into register 4 after each outer
                // pass; the loop continues while that copy is not -1, giving three passes.
                // Register 4 also serves as the inner counter.
                ctx->SetS32(5, ctx->GetS32(4) + -1);
                bool condB8;
                do
                {
                    // The inner loop clears bytes 40–45 of each 64-byte record. Counting 127 down
                    // to -1 gives 128 records, exactly the 8192-byte step of the block pointer, so
                    // the three passes cover 384 consecutive records starting at base-18864.
                    ctx->SetS32(2, ctx->GetS32(3) + 40);
                    ctx->SetS32(4, 127);
                    ctx->SetS32(3, ctx->GetS32(3) + 8192);
                    bool condB9;
                    do
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0, (byte)ctx->GetU32(0));
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 3, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 4, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 5, (byte)ctx->GetU32(0));
                        condB9 = !(ctx->GetU64(4) == ctx->GetU64(6));
                        ctx->SetS32(2, ctx->GetS32(2) + 64);
                    } while (condB9);
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    condB8 = !(ctx->GetU64(4) == ctx->GetU64(6));
                    ctx->SetS32(5, ctx->GetS32(4) + -1);
                } while (condB8);
                // Register 16 supplies register 10 for every sub_003DF330 call, and register 8 is
                // zero each time. Registers 4–7 and 9 change from call to call.
                ctx->SetS32(16, 6029312);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(16, ctx->GetS32(16) + -32520);
                ctx->SetS32(5, 4194304);
                ctx->SetS32(6, 4194304);
                ctx->SetS32(7, 4194304);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(9, ctx->GetS32(9) + -344);
                ctx->SetS32(5, ctx->GetS32(5) + 12736);
                ctx->SetS32(6, ctx->GetS32(6) + 12776);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(7) + 12808);
                ctx->SetS32(4, ctx->GetS32(4) + -27800);
                ctx->SetU64(31, 0x00402784);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5767168);
                ctx->SetS32(4, 5767168);
                ctx->SetS32(4, ctx->GetS32(4) + 5728);
                ctx->SetU64(31, 0x00402798);
                // Each sub_003DF330 result in register 2 is stored before the next call overwrites
                // it. The six results land at base offsets 5712, 7508, 7512, 7516, 7520 and 7524.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 5712, ctx->GetU32(2));
                sub_003F5720(ctx, ram);
                // Register 3 becomes -64 (upper half -65536 ORed with 0xffc0). The AND therefore
                // clears the low six bits of base+8015, rounding it down to a multiple of 64,
                // before it is passed to sub_003DF8D0 along with 116 and 2.
                ctx->SetS32(3, -65536);
                ctx->SetS32(6, 5767168);
                ctx->SetU64(3, ctx->GetU64(3) | 0xffc0);
                ctx->SetS32(6, ctx->GetS32(6) + 8015);
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, 5242880);
                ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
                ctx->SetS32(4, ctx->GetS32(4) + 7456);
                ctx->SetS32(5, ctx->GetS32(5) + 4248);
                ctx->SetS32(7, 116);
                ctx->SetU64(31, 0x004027c8);
                ctx->SetS32(8, 2);
                sub_003DF8D0(ctx, ram);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4194304);
                ctx->SetS32(6, 4194304);
                ctx->SetS32(7, 4194304);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27760);
                ctx->SetS32(5, ctx->GetS32(5) + 19616);
                ctx->SetS32(6, ctx->GetS32(6) + 19664);
                ctx->SetS32(7, ctx->GetS32(7) + 19680);
                ctx->SetS32(9, ctx->GetS32(9) + -184);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004027fc);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5767168);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4194304);
                ctx->SetS32(6, 4194304);
                ctx->SetS32(7, 4194304);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27720);
                ctx->SetS32(5, ctx->GetS32(5) + 19896);
                ctx->SetS32(6, ctx->GetS32(6) + 19936);
                ctx->SetS32(7, ctx->GetS32(7) + 19968);
                ctx->SetS32(9, ctx->GetS32(9) + -168);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7508, ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00402838);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5767168);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4194304);
                ctx->SetS32(6, 4194304);
                ctx->SetS32(7, 4194304);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27880);
                ctx->SetS32(5, ctx->GetS32(5) + 20136);
                ctx->SetS32(6, ctx->GetS32(6) + 20176);
                ctx->SetS32(7, ctx->GetS32(7) + 20208);
                ctx->SetS32(9, ctx->GetS32(9) + -152);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7512, ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00402874);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5767168);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4194304);
                ctx->SetS32(6, 4194304);
                ctx->SetS32(7, 4194304);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27840);
                ctx->SetS32(5, ctx->GetS32(5) + 20392);
                ctx->SetS32(6, ctx->GetS32(6) + 20432);
                ctx->SetS32(7, ctx->GetS32(7) + 20464);
                ctx->SetS32(9, ctx->GetS32(9) + -136);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7516, ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004028b0);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5767168);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4194304);
                ctx->SetS32(6, 4194304);
                ctx->SetS32(7, 4194304);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27680);
                ctx->SetS32(5, ctx->GetS32(5) + 12824);
                ctx->SetS32(6, ctx->GetS32(6) + 12864);
                ctx->SetS32(7, ctx->GetS32(7) + 12896);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7520, ctx->GetU32(2));
                ctx->SetS32(9, ctx->GetS32(9) + -320);
                ctx->SetU64(31, 0x004028ec);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                // Zeroes the words at base+7536 through 7572, 7584 through 7596, and 7600 and
                // 7604, then calls sub_003DC8B0 on base+7608.
                ctx->SetS32(5, ctx->GetS32(17) + 7536);
                ctx->SetS32(3, 5767168);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7524, ctx->GetU32(2));
                ctx->SetS32(7, ctx->GetS32(5) + 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 7536, ctx->GetU32(0));
                ctx->SetS32(6, ctx->GetS32(5) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(0));
                ctx->SetS32(8, ctx->GetS32(18) + 7600);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
                ctx->SetS32(4, 5767168);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 7608);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7600, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0));
                ctx->SetU64(31, 0x00402950);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));
                sub_003DC8B0(ctx, ram);
                // After that call, the three words from base+7632 receive the float bit pattern
                // from register 1, and the three from base+7648 receive zero. Registers 19 and 20
                // still hold the base because saved registers survive the call.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(20) + 7632);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 7648, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(19) + 7648);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 7632, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            }
            else
            {
                // The teardown path calls sub_003DC908 and then sub_003DF980, each with 2 in
                // register 5, on base+7608 and base+7456. These are the same addresses the setup
                // path passes to sub_003DC8B0 and sub_003DF8D0.
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x0040298c);
                ctx->SetS32(4, ctx->GetS32(4) + 7608);
                sub_003DC908(ctx, ram);
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x0040299c);
                ctx->SetS32(4, ctx->GetS32(4) + 7456);
                sub_003DF980(ctx, ram);
            }
        }
        // Both paths, and the case where register 5 is not 0xffff, restore the saved registers
        // here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // MIPS function at 0x00402a20
    public static void sub_00402A20(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatcher check
        if (RuntimeDispatcher.CheckEntry(0x00402A20, ctx, ram)) return;
        // Returns at once, leaving all registers and memory unchanged.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // MIPS function at 0x00402a28
    public static void sub_00402A28(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatcher check
        if (RuntimeDispatcher.CheckEntry(0x00402A28, ctx, ram)) return;
        // Another empty body that only hands the return address back to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // MIPS function at 0x00402a30
    public static void sub_00402A30(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatcher check
        if (RuntimeDispatcher.CheckEntry(0x00402A30, ctx, ram)) return;
        // Sets register 2, the result register, to zero before returning.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
