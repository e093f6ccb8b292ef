/*
 * Works on emulated MIPS state: registers live in the CpuContext and memory in the ram byte array,
 * and calls between routines pass arguments and results through those registers. sub_003C4158
 * treats r4 as a base object and multiplies r5 by r6. Under a recursive counter lock found at
 * offset 1340 of that object, it passes the product and r7 to sub_003C39B8. It then retries
 * sub_003C1958 until it yields a pointer or the list at offsets 1440/1452 is empty. Each pointer
 * found is zero-filled and checked, and the result comes back in r2. sub_003C4468 is a second
 * entry that drops 128 bytes of stack and continues in sub_003C4470.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled MIPS functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Function at 0x3C4158.</summary>
        public static void sub_003C4158(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the function does nothing further, not even the frame
            // setup below.
            if (RuntimeDispatcher.CheckEntry(0x003C4158, ctx, ram)) return;
            // Reserves a 400-byte frame; bytes 288..399 hold the saved r16-r21 and r31, and the
            // lower part is a work area passed to callees through r5.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -400));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(20));
            // r18 keeps the first argument for the whole function, because r4 is reused for every
            // call's arguments.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(21));
            {
                // Signed 32x32 multiply with LO taking the low word and HI the high word; only LO
                // is used, so r20 is the product truncated to 32 bits (e.g. 0x10000 * 0x10000
                // leaves 0).
                long t = (long)ctx->GetS32(5) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)t;
                ctx->HI = (ulong)(int)(t >> 32);
            }
            ctx->SetS32(20, (int)ctx->LO);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 384), ctx->GetVec(16));
            // r16 is the lock record pointer: +0 is passed to the wait/wake calls, +4 holds the
            // owner, +8 the hold count and +12 the number of waiters. A null pointer skips all
            // locking.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1340)));
            bool noLock = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            if (!noLock)
            {
                ctx->SetU64(31, 0x003C4194u);
                sub_00482450(ctx, ram);
                // The value returned by sub_00482450 is kept in r19 and compared with, or stored
                // into, the owner field.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                bool unlocked = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 65536);
                bool alreadyOwned = false;
                // A nonzero count held by the same owner is re-entered by incrementing the count,
                // without entering the critical section.
                if (!unlocked)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    if (ctx->GetU64(2) == ctx->GetU64(19))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        alreadyOwned = true;
                    }
                }

                if (!alreadyOwned)
                {
                    // Clears bit 16 of Cop0 register 12 and loops until it reads back clear,
                    // opening a critical section that lasts until the bit is set again.
                    do
                    {
                        ctx->Cop0[12] &= 4294901759u;
                        ctx->SetS32(2, (int)ctx->Cop0[12]);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    } while (ctx->GetU64(2) != ctx->GetU64(0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    bool free = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, 65536);
                    // While the count is nonzero, the loop registers as a waiter, sets bit 16
                    // again, calls sub_004825A0 with the record's +0 word, then closes the section
                    // again and rechecks. Bit 16 must be set again before the call.
                    if (!free)
                    {
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)ctx->GetU32(2));
                            ctx->Cop0[12] |= 65536u;
                            ctx->SetU64(31, 0x003C4208u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                            sub_004825A0(ctx, ram);
                            do
                            {
                                ctx->Cop0[12] &= 4294901759u;
                                ctx->SetS32(2, (int)ctx->Cop0[12]);
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }

                    // The count is zero here, so the caller becomes owner with count 1 before the
                    // section ends.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), (uint)ctx->GetU32(19));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)ctx->GetU32(2));
                    ctx->Cop0[12] |= 65536u;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                }
            }
            // Arguments for sub_003C39B8: base object, frame work area, the product from r20, the
            // original r7, 8 and 0.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(8, 8);
            ctx->SetU64(31, 0x003C4260u);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C39B8(ctx, ram);
            // The word at frame offset 172 is filled in by sub_003C39B8; adding it to the product
            // gives r17, the request passed to each sub_003C1958 attempt.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 172)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1340)));
            bool noLockAfter = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            if (!noLockAfter)
            {
                // Release reloads the lock pointer from the object rather than reusing r16, which
                // now holds the block pointer.
                ctx->SetS32(3, 65536);
                do
                {
                    ctx->Cop0[12] &= 4294901759u;
                    ctx->SetS32(2, (int)ctx->Cop0[12]);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                // The count is decremented inside the critical section; the owner field is left as
                // is.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), (uint)ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                bool released = false;
                // Only when the count drops to zero and waiters exist is one waiter counted off
                // and sub_00482580 called with the +0 word, after the section ends.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), (uint)ctx->GetU32(2));
                        ctx->Cop0[12] |= 65536u;
                        ctx->SetU64(31, 0x003C42CCu);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                        sub_00482580(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1340)));
                        released = true;
                    }
                }

                // Every other release path just ends the section; both paths reload r4 so the code
                // below sees the current lock pointer.
                if (!released)
                {
                    ctx->Cop0[12] |= 65536u;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1340)));
                }
            }

            bool noLockToSave = ctx->GetU64(4) == ctx->GetU64(0);
            // The lock pointer is saved at frame offset 272 so the same pointer reaches
            // sub_003D8510 at the end even if the object's field changes.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 272), (uint)ctx->GetU32(4));
            if (!noLockToSave)
            {
                ctx->SetU64(31, 0x003C42ECu);
                sub_003D8428(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

            // Each pass calls sub_003C1958 with the base object, r17 and the original r7; a
            // nonzero r2 is a block pointer kept in r16.
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003C42FCu);
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                sub_003C1958(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool noBlock = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, 2147418112);
                if (!noBlock)
                {
                    // The word just before the block is masked with 0x7FFFFFF8, clearing the top
                    // bit and the low three bits, to give a size that is a multiple of 8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) - 4)));
                    ctx->SetU64(3, ctx->GetU64(3) | 65528ul);
                    ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetS32(6, (int)(ctx->GetS32(3) + -4));
                    // Sizes whose size - 4 is 33 or more, unsigned, go to sub_0047C480 with r4 =
                    // block, r5 = 0 and r6 = size - 4.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 33ul ? 1 : 0));
                    bool small = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!small)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003C4330u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0047C480(ctx, ram);
                    }
                    else
                    {
                        // r2 becomes size - 4 when that is not negative, else size - 1; the shift
                        // then gives (size - 4) / 4 - 1. For size 24: 20 >> 2 = 5, minus 1 = 4.
                        ctx->SetS64(4, ctx->GetS64(2) + -4L);
                        ctx->SetS64(2, ctx->GetS64(2) + -1L);
                        ctx->SetS32(3, -1);
                        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        }
                        ctx->SetS64(2, (long)((long)ctx->GetS64(2) >> 2));
                        ctx->SetS64(2, ctx->GetS64(2) + -1L);
                        // An index of 8 or more is skipped, including size 4, where the index is
                        // -1 and compares as a huge unsigned value.
                        ctx->SetU64(3, (ulong)(ctx->GetU64(2) < 8ul ? 1 : 0));
                        bool outOfTable = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!outOfTable)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                            ctx->SetS64(2, (long)((long)ctx->GetS64(2) >> 32));
                            // The table base is 0x500000 - 8912 = 0x4FDD30, with one 32-bit target
                            // per index.
                            ctx->SetS32(3, 5242880);
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + -8912));
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                            uint target = ctx->GetU32(4);
                            // Targets outside the eight 8-byte-spaced slots from 0x3C4384 to
                            // 0x3C43BC are handed to JumpIndirect, and this function returns
                            // without its epilogue.
                            if (target < 0x003C4384u || target > 0x003C43BCu || ((target - 0x003C4384u) & 7u) != 0)
                            {
                                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                return;
                            }
                            // Slot k clears 8 - k words; e.g. target 0x3C43A4 is slot 4 and zeroes
                            // 4 words at block, +4, +8 and +12. r5 is left at the last address
                            // written.
                            int words = 8 - (int)((target - 0x003C4384u) >> 3);
                            for (int i = 0; i < words; i++)
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetU32(0));
                                if (i < words - 1)
                                {
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                                }
                            }
                        }
                    }
                }

                // A block is checked by sub_003C3CE0 with the base object, the work area, the
                // block and 0.
                bool stillNoBlock = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!stillNoBlock)
                {
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003C43D8u);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C3CE0(ctx, ram);
                    bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // On a nonzero check result, sub_003C3758 gets the base object, the block
                    // minus 8 and 1, and the block is kept as the result.
                    if (!rejected)
                    {
                        ctx->SetS32(5, (int)(ctx->GetS32(16) + -8));
                        ctx->SetU64(31, 0x003C43ECu);
                        ctx->SetS32(6, 1);
                        sub_003C3758(ctx, ram);
                        break;
                    }
                    // A zero check result hands the block to sub_003C2130 and returns 0.
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003C4400u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003C2130(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                }

                // Without a block, the loop ends when the word at offset 1452 equals the object's
                // address plus 1440. Otherwise sub_003C3460 is called with zeros and the request
                // is retried.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1452)));
                ctx->SetS32(2, (int)(ctx->GetS32(18) + 1440));
                bool nothingToCollect = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (nothingToCollect) break;
                ctx->SetU64(31, 0x003C4420u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003C3460(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
            // The lock pointer saved at offset 272 decides whether sub_003D8510 is called, pairing
            // it with the earlier sub_003D8428 call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 272)));

            bool noLockToRelease = ctx->GetU64(4) == ctx->GetU64(0);
            // r2 is set on both paths so the caller always receives r16, either the block or 0.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (!noLockToRelease)
            {
                ctx->SetU64(31, 0x003C443Cu);
                sub_003D8510(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }

            // Restores the callee-saved registers and return address from the frame before popping
            // it.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 368)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 384)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 400));
            // Returns through the dispatcher using the restored r31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function at 0x3C4468.</summary>
        public static void sub_003C4468(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003C4468, ctx, ram)) return;
            // Releases 128 bytes of stack, then runs sub_003C4470 with that stack pointer; this
            // entry does no return handling of its own.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            sub_003C4470(ctx, ram);
        }
    }
}
