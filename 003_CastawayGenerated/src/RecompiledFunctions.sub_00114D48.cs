/*
 * Scans an array of 8-byte elements with a sliding window of three indices, then erases the queued
 * elements in place. The work runs on the emulated CPU state in ctx and guest memory in ram.
 * Register 6 points at a two-word header that holds the array's begin and end addresses, and
 * register 5 gives the starting index. Each window's elements go through sub_001233C8 three times
 * and then sub_001151F0. That result either queues the middle index on the stack or overwrites the
 * middle element and slides the window.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00114D48(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the method returns before any frame is built,
            // so nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x00114D48u, ctx, ram)) return;
                // Reserves a 352-byte frame: 192 to 351 hold saved registers, 176 to 191 loop
                // bookkeeping, 112 to 175 scratch slots for helpers, and offset 0 upward the
                // queued indices.
                ctx->SetS32(29, ctx->GetS32(29) + -352);
                // Full 128-bit values of registers 16 to 23 and 30 are saved here and restored
                // from the same offsets at the end.
                var addrEffective_20 = 336u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_20, ctx->GetVec(16));
                var addrEffective_21 = 320u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_21, ctx->GetVec(17));
                var addrEffective_23 = 288u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_23, ctx->GetVec(19));
                var addrEffective_27 = 224u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_27, ctx->GetVec(23));
                // Register 19 keeps the first argument so every helper call can receive it.
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                var addrEffective_28 = 208u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_28, ctx->GetVec(30));
                // Register 23 keeps the header address: offset 0 is read as begin and offset 4 as
                // end, and the removal loop rewrites end.
                ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
                var addrEffective_22 = 304u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_22, ctx->GetVec(18));
                // Register 30 is the window's first index, 17 the second and 16 the third,
                // starting at a1, a1+1 and a1+2.
                ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
                var addrEffective_24 = 272u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_24, ctx->GetVec(20));
                ctx->SetS32(16, ctx->GetS32(30) + 2);
                var addrEffective_25 = 256u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_25, ctx->GetVec(21));
                ctx->SetS32(17, ctx->GetS32(30) + 1);
                var addrEffective_26 = 240u + ctx->GetU32(29);
                Ps2Memory.Write128(ctx, ram, addrEffective_26, ctx->GetVec(22));
                var addrEffective_29 = 192u + ctx->GetU32(29);
                // The return address is saved because each helper call overwrites register 31.
                Ps2Memory.Write64(ctx, ram, addrEffective_29, ctx->GetU64(31));
                var addrEffective_0 = 0u + ctx->GetU32(23);
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, addrEffective_0));
                var addrEffective_1 = 4u + ctx->GetU32(23);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addrEffective_1));
                // Element count minus one gives the last index: with begin 0x1000 and end 0x1040,
                // (0x40 >> 3) - 1 = 7.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // The scan runs only if the third index is below the last index (signed). With a1
                // = 3 the test is 5 < 7, so the scan starts; with a1 = 5 it is skipped and nothing
                // is queued.
                ctx->SetU64(3, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                bool skipScan = ctx->GetU64(3) == ctx->GetU64(0);
                var addrEffective_30 = 176u + ctx->GetU32(29);
                // The queue count at 176 is zeroed before the branch because the removal phase
                // reads it on both paths.
                Ps2Memory.Write32(ctx, ram, addrEffective_30, ctx->GetU32(0));
                if (!skipScan)
                {
                // The last index is parked at 180 because helper calls clobber register 2, and the
                // loop test rereads it.
                var addrEffective_31 = 180u + ctx->GetU32(29);
                Ps2Memory.Write32(ctx, ram, addrEffective_31, ctx->GetU32(2));
                // Slots at 112, 128 and 144 serve the first, second and third window positions.
                // The addresses for 144 and 112 are kept at 188 and 184, and register 22 holds the
                // address for 128.
                ctx->SetS32(3, ctx->GetS32(29) + 144);
                ctx->SetS32(2, ctx->GetS32(29) + 112);
                var addrEffective_32 = 188u + ctx->GetU32(29);
                Ps2Memory.Write32(ctx, ram, addrEffective_32, ctx->GetU32(3));
                var addrEffective_33 = 184u + ctx->GetU32(29);
                Ps2Memory.Write32(ctx, ram, addrEffective_33, ctx->GetU32(2));
                ctx->SetS32(22, ctx->GetS32(29) + 128);
                // Register 21 is the queue write cursor, starting at the frame base and advancing
                // 4 bytes per entry.
                ctx->SetU64(21, ctx->GetU64(29) + ctx->GetU64(0));
                var addrEffective_2 = 184u + ctx->GetU32(29);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addrEffective_2));
            bool continueScan;
            do
            {
                // An element's address is begin + index*8.
                ctx->SetS32(6, (int)ctx->GetU32(30) << 3);
                ctx->SetS32(6, ctx->GetS32(20) + ctx->GetS32(6));
                ctx->SetU64(31, 0x00114DD8ul);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001233C8(ctx, ram);
                // Register 18 keeps the middle element's address beyond the call because the else
                // branch writes into that element.
                ctx->SetS32(2, (int)ctx->GetU32(17) << 3);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(20) + ctx->GetS32(2));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00114DF0ul);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001233C8(ctx, ram);
                var addrEffective_3 = 188u + ctx->GetU32(29);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addrEffective_3));
                ctx->SetS32(6, (int)ctx->GetU32(16) << 3);
                ctx->SetS32(6, ctx->GetS32(20) + ctx->GetS32(6));
                ctx->SetU64(31, 0x00114E04ul);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001233C8(ctx, ram);
                var addrEffective_4 = 184u + ctx->GetU32(29);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addrEffective_4));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                var addrEffective_5 = 188u + ctx->GetU32(29);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, addrEffective_5));
                ctx->SetU64(31, 0x00114E18ul);
                ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                sub_001151F0(ctx, ram);
                {
                    // A zero result takes the else branch, and any other value queues the middle
                    // index. Register 5 is set to the 128 slot on both paths, and it becomes the
                    // second argument of sub_00123498.
                    bool merge = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    if (!merge)
                    {
                        // Queuing keeps the first index fixed while the second and third each
                        // advance by one, so the next triple pairs the same first element with the
                        // next two.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(21, ctx->GetS32(21) + 4);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                // The count lives at 176 rather than in a register so the removal phase can still
                // read it after registers are reused.
                var addrEffective_6 = 176u + ctx->GetU32(29);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addrEffective_6));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                var addrEffective_7 = 176u + ctx->GetU32(29);
                        Ps2Memory.Write32(ctx, ram, addrEffective_7, ctx->GetU32(4));
                    }
                    else
                    {
                ctx->SetU64(31, 0x00114E48ul);
                ctx->SetS32(4, ctx->GetS32(29) + 160);
                sub_00123498(ctx, ram);
                // The window slides: the old second index becomes the first, the old third becomes
                // the second, and the third advances by one.
                ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                var addrEffective_8 = 167u + ctx->GetU32(29);
                // Eight bytes from the slot at 160 are read with an unaligned left/right pair and
                // written over the middle element at register 18.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, addrEffective_8);
                var addrEffective_9 = 160u + ctx->GetU32(29);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, addrEffective_9);
                var addrEffective_10 = 7u + ctx->GetU32(18);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, addrEffective_10);
                var addrEffective_11 = 0u + ctx->GetU32(18);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, addrEffective_11);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                }
                // The loop repeats while the third index stays below the last index, which is
                // reread from 180. Queued indices only increase, because the second index grows on
                // both paths.
                var addrEffective_12 = 180u + ctx->GetU32(29);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addrEffective_12));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0));
                continueScan = ctx->GetU64(2) != ctx->GetU64(0);
                var addrEffective_13 = 184u + ctx->GetU32(29);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addrEffective_13));
            } while (continueScan);
                }
            // Removal starts from the last queued entry: with 2 entries the first position visited
            // is 1.
            var addrEffective_14 = 176u + ctx->GetU32(29);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addrEffective_14));
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            // A count of zero gives -1, so nothing is removed and only register 16 is restored on
            // this path.
            if (ctx->GetS64(4) < 0L)
            {
                var addrEffective_34 = 336u + ctx->GetU32(29);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, addrEffective_34));
            }
            else
            {
            // Entries are erased from the highest queue position down, so earlier queued indices
            // still point at the same elements when their turn comes.
            bool continueRemove;
            do
            {
                // Queue entry k sits at frame base + k*4, and register 6 holds the next position
                // to visit.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(6, ctx->GetS32(4) + -1);
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                var addrEffective_15 = 4u + ctx->GetU32(23);
                // The end address is reread each pass because the previous pass lowered it by 8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addrEffective_15));
                var addrEffective_16 = 0u + ctx->GetU32(3);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addrEffective_16));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(20));
                // The copy source starts one element past the erased one. If the erased element is
                // the last, the source equals end, the unsigned test fails and nothing moves.
                ctx->SetS32(3, ctx->GetS32(4) + 8);
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                bool nothingToShift = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (!nothingToShift)
                {
                    // The inner loop moves one 8-byte element down per pass. Erasing index 4 of 8
                    // elements moves elements 5 to 7 into positions 4 to 6.
                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    bool continueShift;
                    do
                    {
                var addrEffective_17 = 7u + ctx->GetU32(2);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, addrEffective_17);
                var addrEffective_18 = 0u + ctx->GetU32(2);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, addrEffective_18);
                var addrEffective_19 = 7u + ctx->GetU32(3);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, addrEffective_19);
                var addrEffective_35 = 0u + ctx->GetU32(3);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, addrEffective_35);
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                        // The loop exits only when the source equals end exactly.
                        continueShift = ctx->GetU64(2) != ctx->GetU64(5);
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (continueShift);
                }
                // The end word drops by 8 once per queued entry, whether or not anything was
                // shifted.
                var addrEffective_36 = 4u + ctx->GetU32(23);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addrEffective_36));
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + -8);
                // The loop continues while the next queue position is zero or above, so position 0
                // is the last one handled.
                continueRemove = ctx->GetS64(4) >= 0L;
            var addrEffective_37 = 4u + ctx->GetU32(23);
                Ps2Memory.Write32(ctx, ram, addrEffective_37, ctx->GetU32(2));
            } while (continueRemove);
            // Register 16 is restored separately on each path before the shared restores.
            var addrEffective_38 = 336u + ctx->GetU32(29);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, addrEffective_38));
            }
            var addrEffective_39 = 320u + ctx->GetU32(29);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, addrEffective_39));
            var addrEffective_40 = 304u + ctx->GetU32(29);
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, addrEffective_40));
            var addrEffective_41 = 288u + ctx->GetU32(29);
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, addrEffective_41));
            var addrEffective_42 = 272u + ctx->GetU32(29);
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, addrEffective_42));
            var addrEffective_43 = 256u + ctx->GetU32(29);
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, addrEffective_43));
            var addrEffective_44 = 240u + ctx->GetU32(29);
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, addrEffective_44));
            var addrEffective_45 = 224u + ctx->GetU32(29);
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, addrEffective_45));
            var addrEffective_46 = 208u + ctx->GetU32(29);
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, addrEffective_46));
            var addrEffective_47 = 192u + ctx->GetU32(29);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, addrEffective_47));
            // The frame is released only after the restores, since they address through register
            // 29.
            ctx->SetS32(29, ctx->GetS32(29) + 352);
            // Control returns through the dispatcher to the address restored into register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
