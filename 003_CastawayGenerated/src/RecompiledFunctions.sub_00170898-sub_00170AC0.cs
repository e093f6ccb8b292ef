/*
 * Both methods work on a three-word header in guest memory that holds a buffer's begin, end and
 * capacity-end addresses. sub_00170898 inserts one 12-byte element before a given position. When
 * there is spare room it shifts the tail in place; otherwise it moves everything into a new buffer
 * of doubled capacity. sub_00170AC0 grows a buffer of 8-byte elements to hold at least a requested
 * count. Both get memory from sub_003C0748, pass the old begin to sub_003C0540 only when it is
 * non-zero, and rewrite the header last. Each saves registers 16–20 and 31 in a 96-byte stack
 * area, restores them at the end and leaves through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 points at the header, register 5 is the insert position and register 6 points
        /// at the value to copy in. Each element is 12 bytes, moved as an unaligned 8-byte pair
        /// plus a 32-bit word.
        /// </summary>
        public static unsafe void sub_00170898(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the method before any register or memory is
            // touched, so that path neither saves nor restores anything.
            if (RuntimeDispatcher.CheckEntry(0x00170898, ctx, ram))
            {
                return;
            }
            // Reserves 96 bytes of stack. The saves below and the restores at the end use the same
            // offsets from register 29, so the frame size and those offsets must change together.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            // Adding register 0, the MIPS zero register, copies a value: register 16 keeps the
            // position and register 17 keeps the header for the rest of the method.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Registers 4 and 2 receive end and capacity-end. If they are equal the buffer is full
            // and the reallocating branch runs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            {
                // The compare happens before register 18 is written because that write runs on
                // both paths, as in a branch delay slot; reordering them would change nothing only
                // if the compared registers stay untouched.
                bool branchCond = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
                if (!branchCond)
                {
                    // A value inside [position, end) of this same buffer is moved up one slot by
                    // the shift below, so register 5 is bumped by 12 to follow it. A value below
                    // the position, or at or past the end, keeps its address. Example: position
                    // 0x100, end 0x130 and value 0x118 give 0x124.
                    ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(16) ? 1UL : 0UL));
                    bool branchCond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!branchCond2)
                    {
                        ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(4) ? 1UL : 0UL));
                        ctx->SetS32(5, ctx->GetS32(18) + 12);
                        if (ctx->GetU64(2) == 0ul)
                        {
                            ctx->SetU64(5, ctx->GetU64(18));
                        }
                    }
                    // Copies the last element (end-12) one slot up to end, which fills the new
                    // last slot before the tail shifts. The left/right load and store pairs move 8
                    // bytes at any alignment, and the word at offset 8 completes the 12 bytes.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 4294967291u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 4294967284u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
                    // Register 3 starts at end and register 2 at end-12. If the position was the
                    // old last element, nothing is left to shift.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) - 12);
                    if (ctx->GetU64(2) != ctx->GetU64(16))
                    {
                        bool branchCond3;
                        // Copies elements backward, each one slot up, and stops after the element
                        // at the position has moved. Working from the top down means no source is
                        // overwritten before it is read. Example: with position p and end p+36, it
                        // copies p+12 to p+24, then p to p+12.
                        do
                        {
                            ctx->SetS32(3, ctx->GetS32(3) - 12);
                            ctx->SetS32(2, ctx->GetS32(2) - 12);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                            branchCond3 = !(ctx->GetU64(2) == ctx->GetU64(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(4));
                        } while (branchCond3);
                    }
                    // Writes the value, through the possibly adjusted pointer, into the slot now
                    // free at the position. The stored end then grows by 12.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                }
                else
                {
                    // The buffer is full, so the element count is computed as (end - begin) / 12.
                    // The product keeps only the low 32 bits, and 0xAAAAAAAB times 3 is 1 modulo
                    // 2^32, so an exact multiple of 3 comes out divided by 3. The arithmetic shift
                    // by 2 then divides by 4. Example: 36 bytes gives 12, then 3 elements.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, -1431699456);
                    ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
                    // The new capacity starts at 1 and becomes twice the count when the count is
                    // non-zero. An empty buffer therefore grows to one element, and a buffer of 3
                    // grows to 6.
                    ctx->SetS32(20, 1);
                    ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
                    {
                        var tmp = ((long)ctx->GetS32(2)) * ((long)ctx->GetS32(3));
                        ctx->LO = unchecked((ulong)(int)tmp);
                        ctx->HI = unchecked((ulong)(int)(tmp >> 32));
                        ctx->SetS32(2, (int)tmp);
                    }
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(20, ctx->GetU64(3));
                    }
                    {
                        // When the capacity in register 20 is non-zero, the byte size capacity*12
                        // taken from LO goes in register 4 along with fixed arguments. The
                        // returned register 2 becomes the new buffer in register 19; otherwise
                        // register 19 is 0.
                        bool branchCond5 = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetS32(4, 12);
                        if (!branchCond5)
                        {
                            ctx->SetS32(5, 4915200);
                            {
                                var tmp = ((long)ctx->GetS32(20)) * ((long)ctx->GetS32(4));
                                ctx->LO = unchecked((ulong)(int)tmp);
                                ctx->HI = unchecked((ulong)(int)(tmp >> 32));
                                ctx->SetS32(8, 4915200);
                                ctx->SetS32(5, ctx->GetS32(5) - 1984);
                                ctx->SetS32(8, ctx->GetS32(8) - 1976);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->LO);
                                // Register 31 gets a guest return address before each call,
                                // matching how these methods leave through register 31.
                                ctx->SetU64(31, 1509808ul);
                                ctx->SetS32(9, 209);
                                sub_003C0748(ctx, ram);
                                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                        }
                        else
                        {
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    // Copies the elements before the position from the old buffer into the new
                    // one, 12 bytes at a time. Register 2 ends at the new slot for the inserted
                    // value.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    {
                        bool branchCond7 = ctx->GetU64(3) == ctx->GetU64(16);
                        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!branchCond7)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            bool branchCond8;
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(6));
                                ctx->SetS32(3, ctx->GetS32(3) + 12);
                                branchCond8 = !(ctx->GetU64(3) == ctx->GetU64(4));
                                ctx->SetS32(2, ctx->GetS32(2) + 12);
                            } while (branchCond8);
                        }
                        // Copies the inserted value from its original address. The old buffer is
                        // released only further down, so a value that lives inside it is still
                        // read intact here.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        {
                            // Copies the elements from the position up to the old end so they
                            // follow the inserted value. Register 2 then marks the new end, which
                            // is kept in register 16.
                            bool branchCond9 = ctx->GetU64(5) == ctx->GetU64(3);
                            ctx->SetS32(2, ctx->GetS32(2) + 12);
                            if (!branchCond9)
                            {
                                bool branchCond10;
                                do
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
                                    ctx->SetS32(5, ctx->GetS32(5) + 12);
                                    branchCond10 = !(ctx->GetU64(5) == ctx->GetU64(3));
                                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                                } while (branchCond10);
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL));
                            {
                                bool branchCond11 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                                if (!branchCond11)
                                {
                                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                                    bool branchCond12;
                                    do
                                    {
                                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL));
                                        branchCond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(3, ctx->GetS32(3) + 12);
                                    } while (branchCond12);
                                }
                            }
                            {
                                // The old begin goes to sub_003C0540 only when it is non-zero, so
                                // a header that never had a buffer is not passed on. Register 2 is
                                // set to 12 again after the call so the size product below does
                                // not use a value left by the callee.
                                bool branchCond13 = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetS32(2, 12);
                                if (!branchCond13)
                                {
                                    ctx->SetU64(31, 1510024ul);
                                    sub_003C0540(ctx, ram);
                                    ctx->SetS32(2, 12);
                                }
                            }
                            // The header is rewritten last: end, then begin, then begin plus
                            // capacity*12. Example: capacity 6 and new buffer B give a
                            // capacity-end of B+72.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
                            {
                                var tmp = ((long)ctx->GetS32(20)) * ((long)ctx->GetS32(2));
                                ctx->LO = unchecked((ulong)(int)tmp);
                                ctx->HI = unchecked((ulong)(int)(tmp >> 32));
                                ctx->SetS32(3, (int)tmp);
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                        }
                    }
                }
            }
            // Restores registers 16–20 and 31 from the frame, releases the 96 bytes, then passes
            // the return address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Register 4 points at a header of 8-byte elements and register 5 is the requested element
        /// count. Nothing changes unless the current capacity is smaller than that count.
        /// </summary>
        public static unsafe void sub_00170AC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00170AC0, ctx, ram))
            {
                return;
            }
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The capacity in elements is (capacity-end - begin) >> 3, compared unsigned with the
            // request. Example: 32 bytes of capacity is 4 elements, so a request of 4 returns
            // unchanged and a request of 5 reallocates.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Register 16 is restored separately on each path because the growth path still
                // needs it as the header pointer until its last store. The remaining restores are
                // shared below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
            else
            {
                // The request becomes a byte count by shifting left 3, which is kept in register
                // 20 for the new capacity-end. A zero count leaves registers 17 and 20 at 0
                // without any call.
                bool branchCond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                if (!branchCond)
                {
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 3);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(8, ctx->GetS32(8) - 1976);
                    ctx->SetS32(5, ctx->GetS32(5) - 1984);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 1510192ul);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Copies each 8-byte element of the old [begin, end) into the new buffer with
                // unaligned double-word pairs. An empty range skips the loop.
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                {
                    bool branchCond13 = ctx->GetU64(2) == ctx->GetU64(18);
                    ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!branchCond13)
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        bool branchCond14;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            branchCond14 = !(ctx->GetU64(2) == ctx->GetU64(4));
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (branchCond14);
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    bool branchCond15;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                        branchCond15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (branchCond15);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                // The old begin is released only when it is non-zero. Register 2 then reads the
                // old end, which is still in the header.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                else
                {
                    ctx->SetU64(31, 1510324ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                // Capacity-end becomes the new begin plus the requested bytes, and begin becomes
                // the new buffer. End keeps the old element count: (old end - old begin) shifted
                // right and then left by 3 rounds down to a multiple of 8. Example: a 24-byte span
                // on new buffer N gives an end of N+24.
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(20));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }

            // The shared exit restores registers 17–20 and 31, frees the 96-byte frame and returns
            // through OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
