/*
 * Replaces the top entry of a pointer stack kept in the structure passed in register 4, which
 * holds a count at offset 0 and an array base at offset 8. The new entry is either a word read
 * from a fixed global, or a node taken from one of two free lists. When the chosen list is empty,
 * the node is allocated through sub_003AD6B8 and initialised by sub_003ACB48. Which source is used
 * depends on the result of sub_003636D0 and on bits of the current top entry's first word. Before
 * the push, when the count is positive, the current top is passed to an indirect call found
 * through its table pointer at offset 8 and then popped; after the push, the new top gets a second
 * indirect call through its own table. Callee-saved registers 16 to 19, the return link and FPU
 * register 20 live in a 96-byte stack frame for the whole body.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00373FE8(CpuContext* ctx, byte* ram)
    {
            // When the dispatcher reports that it has handled this entry address, the whole body
            // is skipped, including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x373FE8u, ctx, ram)) return;

            // The 96-byte frame holds four 128-bit saves at offsets 16 to 64, the return link at 0
            // and FPU register 20 at 80; the epilogue reads them back from the same slots.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
            // Register 17 holds the entry to push and starts at zero, so the node path below runs
            // unless the global read supplies a non-zero value.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            // Register 18 keeps the stack structure pointer for the whole body, because register 4
            // is reused as an argument for every call.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
            // The top entry sits at base + count*4 - 4, since 4294967292 wraps to -4 in 32-bit
            // arithmetic; for example, count 3 with base 0x1000 reads from 0x1008.
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
            // Register 31 is loaded with the resume address before each direct call, as the MIPS
            // return link the callee returns through.
            ctx->SetU64(31, 3620900ul);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
            sub_003636D0(ctx, ram);
            // The global lookup is reached only when sub_003636D0 returns exactly 7.
            ctx->SetS32(3, 7);
            if ((ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                // Bit 4 of the top entry's first word is isolated and inverted, so the global is
                // read only when that bit is clear.
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
                ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                ctx->SetU64(2, (ctx->GetU64(2) ^ 1ul));
                bool flagClear = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5439488);
                if (!flagClear)
                {
                    // The word read here becomes the entry to push; when it is zero, the node path
                    // still runs.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294945772u)));
                }
            }
            if ((ctx->GetU64(17) != ctx->GetU64(0)))
            {
                // Register 2 was overwritten by the constant above, so the count is reloaded
                // before the pop test.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
            } else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                ctx->SetS32(3, 7);
                // The top 7 bits of the first word are compared with 7. Register 5 stays zero
                // unless they match, and in that case it takes bit 4. A non-zero register 5
                // selects the branch through sub_003A8700; otherwise the branch through
                // sub_003A8808 runs.
                ctx->SetS32(2, (int)(((uint)ctx->GetU32(4)) >> 25));
                bool kindDiffers = (ctx->GetU64(2) != ctx->GetU64(3));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!kindDiffers)
                {
                    ctx->SetS32(2, (int)((int)ctx->GetS32(4) >> 4));
                    ctx->SetU64(5, (ctx->GetU64(2) & 1ul));
                }
                if ((ctx->GetU64(5) != ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 3620992ul);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003A8700(ctx, ram);
                    ctx->SetS32(7, 4849664);
                    // This is the head of the first free list, whose nodes are linked through
                    // their word at offset 12.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964772u)));
                    bool poolEmpty = (ctx->GetU64(16) == ctx->GetU64(0));
                    // The call's integer result plus one is kept in register 19 and written to
                    // offset 12 of whichever node is chosen, on both sub-branches.
                    ctx->SetS32(19, (int)((int)ctx->GetS32(2) + 1));
                    if (!poolEmpty)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u)));
                        // Popping sets bit 2 (value 4) in the node's first word and moves the list
                        // head to the node's link.
                        ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964772u), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(6));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u)));
                        // Register 5 points at a record with a limit at 0, a used count at 4 and
                        // an array at 8. The node is appended only while count < limit; for
                        // example, count 2 of 4 stores at array+8 and makes the count 3.
                        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1uL : 0uL));
                        if ((ctx->GetU64(2) != ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
                            ctx->SetS32(3, (int)((int)ctx->GetU32(4) << 2));
                            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 1));
                            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetU32(4));
                        } else
                        {
                            // When the array is full, -5 is the complement of 4, so bit 2, set
                            // just above, is cleared again instead of the node being recorded.
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(2));
                        }
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(19));
                        // Whichever way the array test goes, the popped node becomes the entry to
                        // push.
                        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                    } else
                    {
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 16);
                        ctx->SetU64(31, 3621120ul);
                        // With the list empty, a 16-byte size in register 5 and a pointer read
                        // from a global go to sub_003AD6B8, and the returned address becomes the
                        // node.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        // sub_003ACB48 receives the new node and the value 7 here, where the other
                        // branch passes 6.
                        ctx->SetS32(5, 7);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3621140ul);
                        // The node is both the entry to push in register 17 and kept in register
                        // 16 for the stores after the call.
                        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 5242880);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(19));
                        // Offset 8 of a fresh node gets a fixed address, which the enter call
                        // later reads as the node's table.
                        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -27280));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
                    }
                } else
                {
                    ctx->SetU64(31, 3621164ul);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003A8808(ctx, ram);
                    ctx->SetS32(7, 4849664);
                    // The bit pattern placed in FPU register 1 is IEEE single 1.0, so register 20
                    // becomes the float result of sub_003A8808 plus one.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // This second free list's head lies one word before the first list's head; the
                    // pop and append steps match the other branch.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964768u)));
                    bool freeListEmpty = (ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    if (!freeListEmpty)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u)));
                        ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964768u), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(6));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u)));
                        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1uL : 0uL));
                        if ((ctx->GetU64(2) != ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
                            ctx->SetS32(3, (int)((int)ctx->GetU32(4) << 2));
                            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 1));
                            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetU32(4));
                        } else
                        {
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(2));
                        }
                        // Here offset 12 receives the raw float bits of register 20 rather than an
                        // integer.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetFpuBits(20));
                        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                    } else
                    {
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 16);
                        ctx->SetU64(31, 3621300ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, 6);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3621320ul);
                        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 5242880);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetFpuBits(20));
                        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -29800));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
            }
            // A count of zero or less skips both the leave call and the pop.
            bool stackEmpty = (ctx->GetS64(2) <= 0L);
            ctx->SetS32(16, 5111808);
            if (!stackEmpty)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
                ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, (int)((int)ctx->GetS32(16) + -6424));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + -6264));
                // The current top is found again from the reloaded count, because the chosen
                // branch may have called out.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
                ctx->SetS32(7, 160);
                // The entry's table at offset 8 supplies a signed 16-bit adjustment at offset 16
                // and a target at offset 20. The call receives entry + adjustment in register 4,
                // two fixed addresses in registers 5 and 6, and 160 in register 7.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 16u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
                uint leaveTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3621400ul);
                ctx->SetS32(4, (int)((int)ctx->GetS32(8) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(leaveTarget, ctx, ram);
                // The count is re-read after the indirect call rather than reused, then
                // decremented.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0u), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
            ctx->SetS32(6, (int)((int)ctx->GetS32(16) + -6424));
            // The new entry is stored at base + count*4, the slot just past the current top, and
            // the count is raised by one.
            ctx->SetS32(2, (int)((int)ctx->GetU32(3) << 2));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + -6480));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(4)));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(17));
            ctx->SetS32(7, 138);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0u), ctx->GetU32(3));
            // The enter call uses table offsets 8 for the adjustment and 12 for the target, with
            // 138 in register 7 and a different address in register 5 than the leave call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            uint enterTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3621476ul);
            ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(enterTarget, ctx, ram);
            // Registers come back from the slots they were saved to, then the frame is released
            // and control returns through the dispatcher using the saved link.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    }
}
