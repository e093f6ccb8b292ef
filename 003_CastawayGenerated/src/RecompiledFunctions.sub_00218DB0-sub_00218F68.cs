/*
 * Both methods run guest routines against a CpuContext register file and the ram byte array,
 * passing arguments and results in numbered registers and keeping a private stack frame below
 * register 29. sub_00218DB0 takes an object whose words at offsets 12, 16 and 20 bound a buffer of
 * 2-byte elements. When that buffer has spare capacity, it moves the elements into exactly sized
 * storage, swaps the new bounds in and passes the old start to sub_003C0540. sub_00218F68 makes
 * three calls on three 32-bit words reached through a pointer, zeroing them first in one case,
 * then returns their total set-bit count in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 5 carries the object address; its words at +12, +16 and +20 are read as start,
        /// end and capacity end. Registers 16 to 20 are saved at sp+64..128 and register 31 at
        /// sp+48, and all are restored on every path before OnReturn.
        /// </summary>
        public static void sub_00218DB0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true, the method returns at once without
            // touching the stack frame or any register.
            if (RuntimeDispatcher.CheckEntry(0x00218DB0, ctx, ram)) return;
            // Allocates a 144-byte frame; every later sp-relative offset assumes this size, and
            // the matching add at the end must stay in step with it.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) - 144));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(16));
            // Register 19 points at the three-word start/end/capacity block, so +4 and +8 from it
            // are the object's +16 and +20.
            ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + 12));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(4)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(4)));
            // The arithmetic shifts turn byte spans into element counts; e.g. start 0x1000, end
            // 0x1006 and capacity end 0x100A give size 3 and capacity 5.
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(3, ctx->GetS32(3) >> 1);
            // Register 2 becomes 1 only when size is below capacity; in the example 3 < 5 gives 1
            // and the work runs, while equal counts skip straight to the restore at the end.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 18 addresses a three-word temporary at sp+12..20 that will hold the new
            // start, end and capacity end.
            ctx->SetS32(18, (int)((uint)ctx->GetS32(29) + 12));
            if (!b)
            {
                // The unaligned double-word pair plus the word at +8 copies the object's first 12
                // bytes to sp+0..11, where they stay until the header exchange further down.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(3));
                // Size is read again from memory because the registers that held it were
                // overwritten above.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(4)));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                b = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                if (!b)
                {
                    // The byte size is the element count times 2, so the example passes 6 to
                    // sub_001249B0, with sp+24 in register 4, 2 in register 6 and 0 in register 7;
                    // the value left in register 2 becomes the new start.
                    ctx->SetS32(16, (int)((uint)ctx->GetU32(2) << 1));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(29) + 24));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 2);
                    // Register 31 is set to a fixed address before each call; callees like these
                    // methods save it and hand it to OnReturn.
                    ctx->SetU64(31, 0x00218E40UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // An empty buffer gets a zero start and a zero byte size, so the temporary
                    // becomes three zero words and no allocation call is made.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // The temporary's end equals its start, and its capacity end is start plus the
                // byte size; e.g. B, B and B+6 for a new start B.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(16)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(3));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 16 now holds the old byte span (end minus start), passed in register 6
                // with the new start in register 4 and the old start in register 5.
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) - (uint)ctx->GetS32(2)));
                ctx->SetU64(31, 0x00218E7CUL);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12)));
                // The value sub_00463750 leaves in register 2, plus the byte span, becomes the
                // temporary's end; the object's old start was captured in register 7 just before
                // for the exchange.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(16)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20)));
                // These six stores swap the object's start/end/capacity words with the temporary,
                // so the object takes the new buffer and sp+12..20 keeps the old bounds.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(5));
                // The object's first 12 bytes and the copy at sp+0..11 are exchanged through a
                // scratch copy at sp+32..43, the same three-step swap applied to the header.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 39));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 32));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(17) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8), ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 39));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 32));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12)));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20))));
                }
                else
                {
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 2));
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 2));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20))));
                }
                // Register 4 holds the old start taken from the temporary; sub_003C0540 is called
                // with it only when it is nonzero.
                b = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 16 is reloaded both before and after the call, so it leaves with its
                // saved value whichever branch runs.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
                if (!b)
                {
                    ctx->SetU64(31, 0x00218F44UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
            }
            // Restores each saved register from the offset used at entry; register 31 must be
            // reloaded before OnReturn reads it and before the frame is released.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Register 5 is an object whose word at +12 picks the path, and register 6 points at a
        /// word holding the base address of three 32-bit words; the result is their combined
        /// set-bit count in register 2.
        /// </summary>
        public static void sub_00218F68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00218F68, ctx, ram)) return;
            // Allocates an 80-byte frame: registers 16 to 19 are saved at sp+16..64 and register
            // 31 at sp+0.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) - 80));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
            // Register 19 holds 3, the call number at which the loop switches from sub_001B7348 to
            // sub_001DEF78.
            ctx->SetS32(19, 3);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12)));
            // XOR with 1 and then with 2 tests the word at +12 for those two values; any other
            // value sets clear, which zeroes the three words before the calls.
            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            bool clear = false;
            if (!b)
            {
                ctx->SetU64(2, ctx->GetU64(3) ^ 2UL);
                b = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                clear = !b;
            }
            if (!clear)
            {
                // Each pass calls with register 4 holding the object, register 5 the current
                // word's address and register 6 holding 1. Passes 1 and 2 call sub_001B7348 on
                // words 0 and 1, and pass 3 calls sub_001DEF78 on word 2.
                do
                {
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(4) + 1));
                    b = ctx->GetU64(16) == ctx->GetU64(19);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (b)
                    {
                        ctx->SetU64(31, 0x00218FC4UL);
                        ctx->SetS32(6, 1);
                        sub_001DEF78(ctx, ram);
                        // Register 4 carried the object into the callee, so it is reset from
                        // register 16 here and then serves as the index: the next word's address
                        // is the base plus 4 times it.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x00218FD4UL);
                        ctx->SetS32(6, 1);
                        sub_001B7348(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 2));
                    // The signed compare ends the loop once the index reaches 3, giving exactly
                    // three calls.
                    ctx->SetU64(3, ctx->GetS64(4) < 3L ? 1UL : 0UL);
                    b = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(2)));
                } while (b);
                ctx->SetS32(10, 0x55550000);
            }
            else
            {
                // Stores register 0 into three consecutive words from the base; the counter in
                // register 6 runs 0, 1, 2 and register 3 advances by 4 each time.
                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + 1));
                    ctx->SetU64(2, ctx->GetU64(6) < 3UL ? 1UL : 0UL);
                    b = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 4));
                } while (b);
                do
                {
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(4) + 1));
                    b = ctx->GetU64(16) == ctx->GetU64(19);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (b)
                    {
                        ctx->SetU64(31, 0x00219024UL);
                        ctx->SetS32(6, 1);
                        sub_001DEF78(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x00219034UL);
                        ctx->SetS32(6, 1);
                        sub_001B7348(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 2));
                    ctx->SetU64(3, ctx->GetS64(4) < 3L ? 1UL : 0UL);
                    b = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(2)));
                } while (b);
                ctx->SetS32(10, 0x55550000);
            }
            // After the ORs below, registers 10, 7, 9 and 8 hold 0x55555555, 0x33333333,
            // 0x0F0F0F0F and 0x01010101, the masks of the standard parallel bit count.
            ctx->SetS32(7, 0x33330000);
            ctx->SetS32(9, 0x0F0F0000);
            ctx->SetS32(8, 0x01010000);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(10) | 0x5555UL);
            ctx->SetU64(7, ctx->GetU64(7) | 0x3333UL);
            ctx->SetU64(9, ctx->GetU64(9) | 0x0F0FUL);
            ctx->SetU64(8, ctx->GetU64(8) | 0x0101UL);
            // Each pass counts the bits of one word and adds them to register 12. E.g. for 11
            // (binary 1011): 11 - (5 & 0x55555555) = 6, then (6 & 0x33333333) + ((6 >> 2) &
            // 0x33333333) = 3. The nibble step keeps 3, and 3 * 0x01010101 = 0x03030303, whose top
            // byte is 3.
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                ctx->SetS32(11, (int)((uint)ctx->GetS32(11) + 1));
                ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + 4));
                ctx->SetU64(5, ctx->GetU64(11) < 3UL ? 1UL : 0UL);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(4) >> 1));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) - (uint)ctx->GetS32(2)));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(4) >> 2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(7));
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(7));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(3)));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(4) >> 4));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
                ctx->SetU64(4, ctx->GetU64(2) & ctx->GetU64(9));
                // The multiply also sets LO and HI to the sign-extended low and high halves of the
                // product; only the low word feeds the count.
                var result = (long)ctx->GetS32(4) * (long)ctx->GetS32(8);
                ctx->LO = (ulong)(long)(int)result;
                ctx->HI = (ulong)(long)(int)(result >> 32);
                ctx->SetS32(3, (int)result);
                // The top byte of the product is the sum of the four per-byte counts, at most 32
                // for one word.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 24));
                b = ctx->GetU64(5) != ctx->GetU64(0);
                ctx->SetS32(12, (int)((uint)ctx->GetS32(12) + (uint)ctx->GetS32(3)));
            } while (b);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            // The total is returned in register 2 and is at most 96 for three words.
            ctx->SetU64(2, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
