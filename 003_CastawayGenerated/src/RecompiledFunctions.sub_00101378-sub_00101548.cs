/*
 * Resizes a growable array whose three-word header sits in guest memory: a buffer pointer at
 * offset 0, an element count at offset 4 and a capacity at offset 8. Both methods work on guest
 * registers held in CpuContext and on the byte image ram through Ps2Memory. Register 4 carries the
 * header address and register 5 the new count. A nonzero register 6 overrides the target capacity,
 * which otherwise equals the new count. A zero target releases the buffer and zeroes the header,
 * an unchanged capacity only stores the new count, and any other target gets a new buffer, copies
 * the first min(old, new) elements, passes the old buffer on and rewrites the header.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Handles 4-byte elements. It gets the new buffer from sub_00412C50 and passes old buffers to
    /// sub_00412CE0, giving both calls the same first argument built from two constants.
    /// </summary>
    public static unsafe void sub_00101378(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped. No frame has been pushed yet, so
        // there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x00101378u, ctx, ram)) return;
        // Opens a 128-byte frame and saves registers 16 to 22 as 128-bit values from offset 112
        // down to 16, and register 31 as 8 bytes at offset 0. The epilogue reads back exactly
        // these offsets, so both lists must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain copy. The header address stays in
        // register 17 for the whole method, across every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // Register 19 is the target capacity. It starts as the new count and is replaced by
        // register 6 when that is nonzero.
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // Register 21 holds the old element count from the header.
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        // Register 2 is 1 when the array shrinks, using a signed 64-bit compare of the count
        // values.
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(21) ? 1UL : 0UL));
        // The shrink flag is captured here because register 2 is reused right after.
        bool branch_L2 = ctx->GetU64(2) == ctx->GetU64(0);
        if (ctx->GetU64(6) != 0UL) { ctx->SetU64(19, ctx->GetU64(6)); }
        if (!branch_L2)
        {
            ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                ctx->SetS32(3, ctx->GetS32(3) + -1);
            }
        }
        // With a nonzero target, the current capacity is loaded into register 2 for the equality
        // test that follows the if/else.
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        }
        else
        {
            ctx->SetS32(4, 5767168);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(4, ctx->GetS32(4) + 32008);
            ctx->SetU64(31, 1053692UL);
            // Register 22 is 1 when the array grows. It is set on every path before L0 because the
            // goto skips the later assignments, and it picks the branch taken at L0.
            ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1UL : 0UL));
            sub_00412CE0(ctx, ram);
            // The release path leaves the buffer, count and capacity all zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            {
                bool bdslot = true;
                // The store in this block runs before the unconditional jump, so the capacity word
                // is cleared as well.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                if (bdslot) goto L0;
            }
        }
        // Equal capacity means no reallocation. For example, with capacity 10, register 6 = 10 and
        // a new count of 7, only the count word becomes 7.
        bool branch_L4 = !(ctx->GetU64(2) == ctx->GetU64(19));
        // Gives the byte size of the new buffer, target times 4. A target of 5 gives 20.
        ctx->SetS32(5, (int)(ctx->GetU32(19) << 2));
        if (!branch_L4)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
            {
                bool bdslot = true;
                ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1UL : 0UL));
                if (bdslot) goto L0;
            }
        }
        ctx->SetS32(16, 5767168);
        // The shift pair keeps only the low 32 bits of the byte size, zero-extended, as the second
        // argument.
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        ctx->SetS32(4, ctx->GetS32(16) + 32008);
        ctx->SetU64(5, ctx->GetU64(5) >> 32);
        ctx->SetU64(31, 1053752UL);
        // Register 6 = 8 is the third argument to sub_00412C50.
        ctx->SetS32(6, 8);
        sub_00412C50(ctx, ram);
        // Register 20 holds the new buffer. A zero result leaves the header untouched, and control
        // falls to L0.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool branch_L6 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1UL : 0UL));
        if (!branch_L6)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // When there is no old buffer, nothing is copied and only the capacity is recorded.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
            }
            else
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL));
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0UL) { ctx->SetU64(7, ctx->GetU64(18)); }
                bool branch_L5 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(7) + -1);
                if (!branch_L5)
                {
                    ctx->SetS32(3, -1);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    while (true)
                    {
                        {
                            bool bdslot = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            if (!bdslot) break;
                        }
                    }
                }
                // Register 6 is the destination cursor in the new buffer; register 5 is still the
                // old buffer start.
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                bool branch_L7 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(7) + -1);
                if (!branch_L7)
                {
                    ctx->SetS32(7, -1);
                    // Copies one word per pass while register 3 counts from min-1 down to -1. With
                    // min = 3, the offsets 0, 4 and 8 are copied.
                    while (true)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        {
                            // The continue flag is taken before the cursor advances, and the
                            // advance runs on every pass, including the last one.
                            bool bdslot = !(ctx->GetU64(3) == ctx->GetU64(7));
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                            if (!bdslot) break;
                        }
                    }
                }
                // The header still holds the old count here, since it is rewritten only at the
                // end.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                ctx->SetS32(2, -1);
                // Reloads the old buffer start as the argument to sub_00412CE0, because the copy
                // loop has moved register 5 forward.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                while (true)
                {
                    {
                        bool bdslot = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        if (!bdslot) break;
                    }
                }
                ctx->SetU64(31, 1053920UL);
                ctx->SetS32(4, ctx->GetS32(16) + 32008);
                sub_00412CE0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
            }
            // The buffer and count are updated only after the old buffer has been passed on.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
        }
        L0:;
        // When not growing, no loop runs and only register 16 is restored in this branch.
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        else
        {
            // Counts register 5 from new-old-1 down to -1, one step per added element.
            ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            while (true)
            {
                if (ctx->GetU64(5) == ctx->GetU64(2)) break;
                ctx->SetS32(5, ctx->GetS32(5) + -1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Restores the return address saved at offset 0 and releases the frame. OnReturn then
        // continues at that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Does the same resize for 12-byte elements. sub_003BD250's result becomes the first argument
    /// of sub_003BFB58 (allocate) and sub_003BFF60 (pass on an old buffer).
    /// </summary>
    public static unsafe void sub_00101548(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body before any frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x00101548u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(21) ? 1UL : 0UL));
        bool branch_L1 = ctx->GetU64(2) == ctx->GetU64(0);
        // A nonzero register 6 overrides the target capacity, as in sub_00101378.
        if (ctx->GetU64(6) != 0UL) { ctx->SetU64(19, ctx->GetU64(6)); }
        if (!branch_L1)
        {
            ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                ctx->SetS32(3, ctx->GetS32(3) + -1);
            }
        }
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        }
        else
        {
            // Register 16 keeps the old buffer so it can become the second argument of
            // sub_003BFF60 after the call to sub_003BD250.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetU64(31, 1054148UL);
            // Register 22 is set before the jump so that L0 sees the grow flag.
            ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1UL : 0UL));
            sub_003BD250(ctx, ram);
            // sub_003BD250's return value in register 2 becomes the first argument of the next
            // call.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1054160UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            {
                bool bdslot = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                if (bdslot) goto L0;
            }
        }
        bool branch_L4 = !(ctx->GetU64(2) == ctx->GetU64(19));
        // Register 16 = 12 is the element size used by the multiply below.
        ctx->SetS32(16, 12);
        if (!branch_L4)
        {
            // Equal capacity only updates the count, then jumps to L0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
            {
                bool bdslot = true;
                ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1UL : 0UL));
                if (bdslot) goto L0;
            }
        }
        ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1UL : 0UL));
        // Signed 32-bit product of target and element size; LO and HI get its low and high halves,
        // each sign-extended. A target of 5 gives 60, with LO 60 and HI 0.
        long mult_L8 = (long)ctx->GetS32(19) * (long)ctx->GetS32(16);
        ctx->LO = unchecked((ulong)(int)(mult_L8));
        ctx->HI = unchecked((ulong)(int)(mult_L8 >> 32));
        ctx->SetS32(16, (int)(mult_L8));
        // The shift pair zero-extends the low 32 bits of the byte count in register 16.
        ctx->SetU64(16, ctx->GetU64(16) << 32);
        ctx->SetU64(31, 1054216UL);
        ctx->SetU64(16, ctx->GetU64(16) >> 32);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The signed shift pair sign-extends the byte count into register 5; register 6 is zero as
        // the third argument.
        ctx->SetU64(5, ctx->GetU64(16) << 32);
        ctx->SetS64(5, ctx->GetS64(5) >> 32);
        ctx->SetU64(31, 1054236UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // Register 20 holds the new buffer. Zero leaves the header as it was.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool branch_L6 = ctx->GetU64(20) == ctx->GetU64(0);
        if (!branch_L6)
        {
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // When there is no old buffer, only the capacity is stored.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
            }
            else
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                // Register 4 becomes min(old count, new count), chosen the same way as in
                // sub_00101378.
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0UL) { ctx->SetU64(4, ctx->GetU64(18)); }
                bool branch_L5 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(4) + -1);
                if (!branch_L5)
                {
                    ctx->SetS32(3, -1);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    while (true)
                    {
                        {
                            bool bdslot = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            if (!bdslot) break;
                        }
                    }
                }
                // Register 5 walks the old buffer and register 3 walks the new one, both in
                // 12-byte steps.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                bool branch_L7 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(4) + -1);
                if (!branch_L7)
                {
                    ctx->SetS32(4, -1);
                    while (true)
                    {
                        // The left/right pair reads 8 bytes at register 5 without needing 8-byte
                        // alignment. A 12-byte stride puts every other element at 4 mod 8, for
                        // example base+12.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                        // The element's last 4 bytes at offset 8 go through register 7.
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(7));
                        ctx->SetS32(5, ctx->GetS32(5) + 12);
                        {
                            // Register 2 counts from min-1 down to -1, so min = 2 copies the
                            // elements at 0 and 12. The destination advance runs on every pass.
                            bool bdslot = !(ctx->GetU64(2) == ctx->GetU64(4));
                            ctx->SetS32(3, ctx->GetS32(3) + 12);
                            if (!bdslot) break;
                        }
                    }
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                ctx->SetS32(2, -1);
                // Reloads the old buffer start for sub_003BFF60, since register 5 was advanced by
                // the copy.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                while (true)
                {
                    {
                        bool bdslot = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        if (!bdslot) break;
                    }
                }
                ctx->SetU64(31, 1054432UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1054444UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // On the copy path, the capacity is stored only after the old buffer has been
                // passed on.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
            }
            // The header gets the new buffer and the requested count.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
        }
        L0:;
        // When growing, a countdown runs once per added element before register 16 is restored.
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        else
        {
            ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            while (true)
            {
                if (ctx->GetU64(5) == ctx->GetU64(2)) break;
                ctx->SetS32(5, ctx->GetS32(5) + -1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Restores the saved return address, pops the 128-byte frame and continues through
        // OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
