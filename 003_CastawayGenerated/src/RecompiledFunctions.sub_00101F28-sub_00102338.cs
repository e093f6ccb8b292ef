/*
 * Resizes a three-word record with a data pointer at offset 0, an element count at offset 4 and a
 * capacity at offset 8. sub_00101F28 handles 4-byte elements and sub_00102118 handles 1-byte
 * elements. The other two methods store a constant word into an object and may then call
 * sub_003C0480. Each method takes its arguments in registers 4, 5 and 6 of the shared CpuContext,
 * saves the registers it reuses to a stack frame addressed by register 29, and reads and writes
 * guest ram through Ps2Memory. Each method first asks RuntimeDispatcher.CheckEntry with its own
 * address and returns at once when that reports true; otherwise it ends by passing the restored
 * register 31 to RuntimeDispatcher.OnReturn. To resize, a method gets a new buffer through
 * sub_003BD250 and sub_003BFB58, copies min(old count, new count) elements into it, passes the old
 * pointer to sub_003BFF60 and then rewrites the record; a zero target clears the record instead.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points to the record and register 5 holds the requested element count. A nonzero
    /// register 6 sets the capacity to reserve; otherwise the capacity equals the requested count.
    /// </summary>
    public static unsafe void sub_00101F28(CpuContext* ctx, byte* ram)
    {
        // 1056552 is 0x101F28, this method's own address. When CheckEntry reports true, nothing
        // below runs, so no register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(1056552u, ctx, ram)) return;
        // Reserves a 128-byte frame. Registers 16 to 22 are stored as full 128-bit values and
        // register 31 as 64 bits, so all of them can be restored unchanged on exit.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Register 0 is used throughout as the zero value, so adding it is a plain copy; register
        // 17 keeps the record pointer for the whole method.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // Register 19 is the capacity target; it starts as the requested count and may be replaced
        // by register 6 just below.
        ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // Register 21 keeps the count stored before the call; the tail of the method compares it
        // with the request to see whether the record grew.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // Register 2 is 1 when the request shrinks the record; for example, stored 5 and requested
        // 3 give 1.
        ctx->SetU64(2, ((ctx->GetS64(18) < ctx->GetS64(21)) ? 1UL : 0UL));
        bool loop_0;
        loop_0 = ctx->GetU64(2) == ctx->GetU64(0);
        // A nonzero register 6 becomes the target even when it differs from the requested count;
        // zero leaves the target at the requested count.
        if (ctx->GetU64(6) != 0) ctx->SetU64(19, ctx->GetU64(6));
        if (!loop_0)
        {
            // This runs only on a shrink, so the start value is at least 0. Register 3 counts down
            // from old count minus new count minus one to -1 without touching memory; for example,
            // 5 and 3 give two passes.
            ctx->SetS32(3, (ctx->GetS32(21) - ctx->GetS32(18)));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            while (true)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                ctx->SetS32(3, (ctx->GetS32(3) + -1));
            }
        }
        // A zero target, meaning request 0 with no override, takes the else branch, which passes
        // the old pointer on and clears all three fields.
        if (ctx->GetU64(19) != ctx->GetU64(0))
        {
            // When the capacity at offset 8 already equals the target, only the count is
            // rewritten; no buffer is obtained and nothing is copied.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool loop_1;
            loop_1 = !(ctx->GetU64(2) == ctx->GetU64(19));
            // The new size in bytes is four per element; for example, a target of 10 gives 40.
            ctx->SetS32(16, ((int)ctx->GetU32(19) << 2));
            if (!loop_1)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(18));
                // Register 22 is 1 when the record grows, for example from 3 to 5. It is set on
                // every path because the tail of the method tests it.
                ctx->SetU64(22, ((ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL));
            }
            else
            {
                ctx->SetU64(22, ((ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL));
                // The 32-bit shift left and then right clears the upper half, so the byte size is
                // passed on as an unsigned 32-bit value.
                ctx->SetU64(16, (ctx->GetU64(16) << 32));
                // 1056740 is the address right after this call. Callees save register 31 and hand
                // it to RuntimeDispatcher.OnReturn, as this method does, so it must be set before
                // each call.
                ctx->SetU64(31, 1056740u);
                ctx->SetU64(16, (ctx->GetU64(16) >> 32));
                sub_003BD250(ctx, ram);
                // The value returned by sub_003BD250 in register 2 becomes the first argument to
                // sub_003BFB58. The byte size goes in register 5, sign-extended, and zero goes in
                // register 6.
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(16) << 32));
                ctx->SetS64(5, (ctx->GetS64(5) >> 32));
                ctx->SetU64(31, 1056760u);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFB58(ctx, ram);
                // Register 20 holds the new buffer. If it is zero, the record keeps its old
                // pointer, count and capacity, and register 22 still reflects the request.
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(20) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // With no old data pointer there is nothing to copy or pass on, so only the
                    // capacity is stored before the pointer and count are written below.
                    if (!(ctx->GetU64(16) != 0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU64(19));
                    }
                    else
                    {
                        // The number of elements to copy is min(stored count, requested count);
                        // stored 7 with request 4 copies 4, and stored 2 with request 4 copies 2.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(18)) ? 1UL : 0UL));
                        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) == 0) ctx->SetU64(4, ctx->GetU64(18));
                        bool loop_2;
                        loop_2 = ctx->GetU64(4) == ctx->GetU64(0);
                        // This countdown changes only registers 2 and 3, and both are set again
                        // before they are next used.
                        ctx->SetS32(2, (ctx->GetS32(4) + -1));
                        if (!loop_2)
                        {
                            ctx->SetS32(3, -1);
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            bool loop_3;
                            do
                            {
                                loop_3 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            } while (loop_3);
                        }
                        // The copy reads from the old data pointer and writes to the new buffer.
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(3, (ctx->GetU64(20) + ctx->GetU64(0)));
                        loop_2 = ctx->GetU64(4) == ctx->GetU64(0);
                        // Register 2 counts down from count minus one to -1, so the loop moves
                        // exactly count words; for example, a count of 3 gives three passes. A
                        // count of 0 skips the loop.
                        ctx->SetS32(2, (ctx->GetS32(4) + -1));
                        if (!loop_2)
                        {
                            ctx->SetS32(4, -1);
                            bool loop_4;
                            do
                            {
                                // Each word passes through floating-point register 0 as raw bits,
                                // so its value is not converted. Both pointers advance by 4.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                ctx->SetS32(5, (ctx->GetS32(5) + 4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                                loop_4 = !(ctx->GetU64(2) == ctx->GetU64(4));
                                ctx->SetS32(3, (ctx->GetS32(3) + 4));
                            } while (loop_4);
                        }
                        // The count and the old pointer are read again from the record, which the
                        // copy left unchanged. The countdown that follows changes only registers 2
                        // and 3.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(2, -1);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        bool loop_5;
                        do
                        {
                            loop_5 = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        } while (loop_5);
                        ctx->SetU64(31, 1056936u);
                        // As in the allocation step, the value returned by sub_003BD250 is the
                        // first argument, and the old data pointer is the second argument to
                        // sub_003BFF60.
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1056948u);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003BFF60(ctx, ram);
                        // The record is rewritten only after the new buffer exists and the old
                        // pointer has been passed on: capacity first, then the data pointer at
                        // offset 0 and the requested count at offset 4.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU64(19));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(18));
                }
            }
        }
        else
        {
            // With a zero target, the old pointer is passed to sub_003BFF60 whether or not it is
            // null, and then count, pointer and capacity are all cleared to zero.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(31, 1056676u);
            ctx->SetU64(22, ((ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1056688u);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU64(0));
        }
        // Register 22 picks the tail. When the record grew, a countdown that touches only
        // registers runs from new count minus old count minus one down to -1; for example, growing
        // from 3 to 5 gives two passes.
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        else
        {
            ctx->SetS32(5, (ctx->GetS32(18) - ctx->GetS32(21)));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, (ctx->GetS32(5) + -1));
            while (true)
            {
                if (ctx->GetU64(5) == ctx->GetU64(2)) break;
                ctx->SetS32(5, (ctx->GetS32(5) + -1));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        // Restores registers 17 to 22 and 31 from the slots written on entry, then pops the
        // 128-byte frame before returning through register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same record layout, arguments and control flow as sub_00101F28, but each element is
    /// a single byte.
    /// </summary>
    public static unsafe void sub_00102118(CpuContext* ctx, byte* ram)
    {
        // 1057048 is 0x102118, this method's own address.
        if (RuntimeDispatcher.CheckEntry(1057048u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ((ctx->GetS64(18) < ctx->GetS64(21)) ? 1UL : 0UL));
        bool loop_0;
        loop_0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (ctx->GetU64(6) != 0) ctx->SetU64(19, ctx->GetU64(6));
        if (!loop_0)
        {
            ctx->SetS32(3, (ctx->GetS32(21) - ctx->GetS32(18)));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            while (true)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                ctx->SetS32(3, (ctx->GetS32(3) + -1));
            }
        }
        if (ctx->GetU64(19) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool loop_1;
            loop_1 = !(ctx->GetU64(2) == ctx->GetU64(19));
            // At one byte per element, the byte size equals the target; the 32-bit shift left here
            // and the shift right below zero-extend it, so a target of 10 gives 10.
            ctx->SetU64(16, (ctx->GetU64(19) << 32));
            if (!loop_1)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(18));
                ctx->SetU64(22, ((ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL));
            }
            else
            {
                ctx->SetU64(22, ((ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL));
                ctx->SetU64(31, 1057232u);
                ctx->SetU64(16, (ctx->GetU64(16) >> 32));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(16) << 32));
                ctx->SetS64(5, (ctx->GetS64(5) >> 32));
                ctx->SetU64(31, 1057252u);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(20) != ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    if (!(ctx->GetU64(16) != 0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU64(19));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(18)) ? 1UL : 0UL));
                        // Register 6 holds min(stored count, requested count), the number of bytes
                        // to copy, because registers 4 and 5 become the copy pointers.
                        ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) == 0) ctx->SetU64(6, ctx->GetU64(18));
                        bool loop_2;
                        loop_2 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(2, (ctx->GetS32(6) + -1));
                        if (!loop_2)
                        {
                            ctx->SetS32(3, -1);
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            bool loop_3;
                            do
                            {
                                loop_3 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            } while (loop_3);
                        }
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        loop_2 = ctx->GetU64(6) == ctx->GetU64(0);
                        // Register 3 counts down from count minus one to -1, so exactly count
                        // bytes are copied; a count of 0 skips the loop.
                        ctx->SetS32(3, (ctx->GetS32(6) + -1));
                        if (!loop_2)
                        {
                            ctx->SetS32(6, -1);
                            bool loop_4;
                            do
                            {
                                // SetZ32 zero-extends the loaded byte, and Write8 stores only its
                                // low 8 bits. Both pointers step by 1 on each pass.
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(3, (ctx->GetS32(3) + -1));
                                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                                loop_4 = !(ctx->GetU64(3) == ctx->GetU64(6));
                                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                            } while (loop_4);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(2, -1);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        bool loop_5;
                        do
                        {
                            loop_5 = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        } while (loop_5);
                        ctx->SetU64(31, 1057432u);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1057444u);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003BFF60(ctx, ram);
                        // The capacity is stored only after the old pointer has been passed to
                        // sub_003BFF60, and the new pointer and count follow it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU64(19));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(18));
                }
            }
        }
        else
        {
            // A zero target clears the record in the same way as in the 4-byte version.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(31, 1057172u);
            ctx->SetU64(22, ((ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1057184u);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU64(0));
        }
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        else
        {
            ctx->SetS32(5, (ctx->GetS32(18) - ctx->GetS32(21)));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, (ctx->GetS32(5) + -1));
            while (true)
            {
                if (ctx->GetU64(5) == ctx->GetU64(2)) break;
                ctx->SetS32(5, (ctx->GetS32(5) + -1));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 points to an object; only bit 0 of register 5 is used.
    /// </summary>
    public static unsafe void sub_00102308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1057544u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The constant is built in two steps, 4849664 plus 28264, which gives 4877928; it is
        // stored as a word at offset 8 of the object.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(2, (ctx->GetS32(2) + 28264));
        // After masking, register 5 is 0 or 1. When it is 1, sub_003C0480 gets the same object in
        // register 4 and 1 in register 5.
        ctx->SetU64(5, (ctx->GetU64(5) & 1));
        bool loop_0;
        loop_0 = ctx->GetU64(5) == ctx->GetU64(0);
        // The store happens before the call, so sub_003C0480 already sees the new word at offset
        // 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, (uint)ctx->GetU64(2));
        if (!loop_0)
        {
            ctx->SetU64(31, 1057580u);
            sub_003C0480(ctx, ram);
        }
        // Only register 31 was saved, so only it is restored before the 16-byte frame is popped.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_00102308, except that the constant is 4849664 plus 28240, which gives
    /// 4877904, and it is written at offset 16.
    /// </summary>
    public static unsafe void sub_00102338(CpuContext* ctx, byte* ram)
    {
        // 1057592 is 0x102338, this method's own address.
        if (RuntimeDispatcher.CheckEntry(1057592u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, 4849664);
        ctx->SetS32(2, (ctx->GetS32(2) + 28240));
        ctx->SetU64(5, (ctx->GetU64(5) & 1));
        bool loop_0;
        loop_0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, (uint)ctx->GetU64(2));
        if (!loop_0)
        {
            // 1057628 is the address right after this call, kept in register 31 for the callee's
            // return.
            ctx->SetU64(31, 1057628u);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
