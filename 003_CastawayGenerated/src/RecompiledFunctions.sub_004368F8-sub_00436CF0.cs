/*
 * Recompiled guest routines that work on MIPS-style register state in CpuContext and on emulated
 * memory through Ps2Memory, using the usual MIPS convention: register 29 is the stack pointer, 31
 * the return address, 4 to 7 the arguments, 2 the result, and registers 16 to 19 are saved to the
 * frame and restored. Each method first lets RuntimeDispatcher.CheckEntry take over and returns at
 * once if it does; otherwise it leaves through RuntimeDispatcher.OnReturn with register 31, and
 * sub_00436C00 does so by way of sub_00436C08. The two posting routines take a node from a free
 * list whose head word is at 5832704+28168, calling sub_003DA970 when that list is empty. They tag
 * the node and append it to a singly linked queue whose head and tail words sit at 4849664+16196
 * and +16200. sub_00436B70 removes the queue's head node and pushes it back onto the free list,
 * and the flag words at 4849664+16212, +16216 and +16228 are shared by several of these methods.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Posts a type-5 node. The caller's register 4 is kept in register 16 for the calls below, and
    /// the 64-byte frame holds saved registers 16, 17 and 18 at +48, +32 and +16, with the return
    /// address at +0.
    /// </summary>
    public static unsafe void sub_004368F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004368F8, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, 4849664);
        ctx->SetS32(4, 65536);
        // Clears bit 0x10000 of Cop0 register 12 and reads it back, repeating until the read
        // masked with 65536 is zero. The free-list head is loaded inside the loop, so register 5
        // holds the value from the last pass, and the list work below runs with the bit clear
        // until it is set again after the queue update.
        do
        {
            ctx->Cop0[12] = ctx->Cop0[12] & 0xFFFEFFFFu;
            ctx->SetS32(2, (int)ctx->Cop0[12]);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28168));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));

        // Register 4 now holds the address of the free-list head word, and this is the argument
        // sub_003DA970 receives on the empty-list path.
        ctx->SetS32(4, ctx->GetS32(3) + 28168);
        // On a non-empty free list, word 0 of a node is its next link, so the head advances to it
        // and register 5 keeps the popped node. On an empty list, the result sub_003DA970 returns
        // in register 2 becomes the node.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28168, ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(31, 0x00436954);
            sub_003DA970(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // The queue head is read first. The node then gets type 5 in word +4 and a zeroed next
        // link in word +0, so it can serve as the new tail.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16196));
        ctx->SetS32(2, 5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        // On a non-empty queue, the current tail's next word is pointed at the node, which then
        // becomes the tail. On an empty queue, the node becomes both head and tail, and
        // sub_00427E40 is called with the original register 4 and a second argument of 0.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16200));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16200, ctx->GetU32(5));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16196, ctx->GetU32(5));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16200, ctx->GetU32(5));
            ctx->SetU64(31, 0x00436994);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00427E40(ctx, ram);
        }

        // Sets bit 0x10000 of Cop0 register 12 again, which ends the section begun by the clearing
        // loop.
        ctx->Cop0[12] = ctx->Cop0[12] | 0x00010000u;
        // When the word at +80 of the saved object is non-zero, that word is cleared and the value
        // at +84 goes to sub_003E2080 and then sub_003E2090. sub_003E1F98 runs only if the first
        // result is signed-less than the second, so results of 3 and 7 call it while 7 and 7 do
        // not.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
            ctx->SetU64(31, 0x004369B4);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E2080(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004369C0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E2090(ctx, ram);
            ctx->SetU64(16, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
            // The comparison is kept in noCall before register 16 is reloaded from the frame,
            // because that reload overwrites the register the result was computed into.
            bool noCall = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (!noCall)
            {
                ctx->SetU64(31, 0x004369D4);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003E1F98(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
        }

        // Restores the remaining saved registers and the return address, then releases the 64-byte
        // frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Posts a node the same way as sub_004368F8, but with an 80-byte frame that also saves
    /// register 19. The node gets type 6, and the caller's second argument, kept in register 18, is
    /// stored at node word +12.
    /// </summary>
    public static unsafe void sub_004369F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004369F0, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(19, 4849664);
        ctx->SetS32(4, 65536);
        do
        {
            ctx->Cop0[12] = ctx->Cop0[12] & 0xFFFEFFFFu;
            ctx->SetS32(2, (int)ctx->Cop0[12]);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28168));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));

        ctx->SetS32(4, ctx->GetS32(3) + 28168);
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28168, ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(31, 0x00436A54);
            sub_003DA970(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16196));
        ctx->SetS32(2, 6);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
        // Word +12 carries the payload for type 6, and word +0 is still zeroed last so the node
        // ends the queue.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16200));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16200, ctx->GetU32(5));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16196, ctx->GetU32(5));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16200, ctx->GetU32(5));
            ctx->SetU64(31, 0x00436A98);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00427E40(ctx, ram);
        }

        ctx->Cop0[12] = ctx->Cop0[12] | 0x00010000u;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        else
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
            ctx->SetU64(31, 0x00436AB8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E2080(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00436AC4);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E2090(ctx, ram);
            ctx->SetU64(16, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
            bool noCall = ctx->GetU64(16) == ctx->GetU64(0);
            // The frame reload of register 16 comes after noCall is taken for the same reason as
            // in sub_004368F8.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (!noCall)
            {
                ctx->SetU64(31, 0x00436AD8);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003E1F98(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the word at 4849664+16228, the same word sub_00436C08 clears on exit and sub_00436B70
    /// tests before dequeuing.
    /// </summary>
    public static unsafe void sub_00436B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436B00, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16228, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The base register 2 becomes 5832704+20432. A pointer at +840 leads to a word whose +4 value,
    /// shifted right by 8, is combined with the object's field +164 times 2560. The sum is then
    /// passed to sub_00438110 along with 640 and the words at +904 and +924.
    /// </summary>
    public static unsafe void sub_00436B10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436B10, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 20432);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(8, 2560);
        ctx->SetS32(6, 640);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 840));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 924));
        // As an example, a word of 0x1200 shifts logically to 18. With field +164 equal to 2, the
        // MADD accumulation leaves 18 + 2*2560 = 5138 in LO, and that becomes the second argument;
        // the low word does not depend on HI.
        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 8));
        ctx->LO = ctx->GetU64(5);
        Ps2Mmi.Madd(ctx, 0, 9, 8);
        ctx->SetU64(5, ctx->LO);
        ctx->SetU64(31, 0x00436B58);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 904));
        sub_00438110(ctx, ram);
        // Field +164 is read again after the call and returned in register 2, so the result
        // reflects any change sub_00438110 made to it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does its work only when the flag at 4849664+16212 is non-zero, and clears that flag. It
    /// dequeues the head node only if the word at +16228 is also zero; otherwise it returns with no
    /// further change.
    /// </summary>
    public static unsafe void sub_00436B70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436B70, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16212));
        // Register 6 keeps the caller's object because register 4 is reused as a base address
        // below.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16212, ctx->GetU32(0));
            ctx->SetS32(2, 4849664);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16228));
            // The return address is reloaded early on this path, and each exit path reloads it
            // before the 16-byte frame is released.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16196));
                // A non-zero word +16 of the head node is copied to 5832704+21584+1652 before the
                // node is unlinked, and a zero there leaves that location as it was.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, 5832704);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, ctx->GetS32(2) + 21584);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1652, ctx->GetU32(4));
                }

                // The queue head advances to the removed node's next link. The node is then pushed
                // onto the free list by pointing its next link at the old free-list head.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, 5832704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16196, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28168));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28168, ctx->GetU32(3));
                }

                // Decrements the word at +88 of the caller's object, then calls sub_00427E40 with
                // that object and a second argument of 1, where the posting routines pass 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 88));
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 88, ctx->GetU32(2));
                ctx->SetU64(31, 0x00436BF0);
                sub_00427E40(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 32 before entering sub_00436C08, so that method's 32-byte frame
    /// starts at this entry's stack pointer. sub_00436C08 performs the return.
    /// </summary>
    public static unsafe void sub_00436C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436C00, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00436C08(ctx, ram);
    }

    /// <summary>
    /// Calls sub_00428770 with the incoming register 4 and sets the flag at 4849664+16216 to 1. It
    /// then writes a fixed sequence to the words at 0x1000E010, 0x1000A020, 0x1000A030 and
    /// 0x1000A000, waits for the flag to read zero, and clears the word at +16228.
    /// </summary>
    public static unsafe void sub_00436C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436C08, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00436C1C);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00428770(ctx, ram);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 268435456);
        // The flag is raised before the hardware-address writes. The wait loop below ends only
        // when this word reads zero again, and nothing in this method writes zero to it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16216, ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(2) | 57360ul);
        ctx->SetS32(5, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        ctx->SetS32(3, 268435456);
        ctx->SetS32(4, 268369920);
        ctx->SetU64(3, ctx->GetU64(3) | 40992ul);
        ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
        ctx->SetS32(5, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        // Keeps only the low 28 bits of the saved second argument (mask 0x0FFFFFFF), so 0x20123450
        // becomes 0x00123450 before it is written to 0x1000A030.
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(4));
        ctx->SetU64(5, ctx->GetU64(5) | 41008ul);
        ctx->SetS32(2, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(16));
        ctx->SetU64(2, ctx->GetU64(2) | 40960ul);
        ctx->SetS32(3, 261);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16216));
        ctx->SetS32(2, 4849664);
        // The first read decides whether to wait at all, and the loop then polls the same word
        // until it reads zero. Register 2 is reset to 4849664 on each pass, so the clear of +16228
        // after the loop uses that base.
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
            bool pending;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16216));
                pending = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
            } while (pending);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16228, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00409620 on the object in register 4, then stores 5242880+12936 at its word +32
    /// and zeroes words +36, +40 and +44. The object pointer is returned in register 2.
    /// </summary>
    public static unsafe void sub_00436CB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436CB0, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00436CC4);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00409620(ctx, ram);
        ctx->SetS32(3, 5242880);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 12936);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves the object in register 17 and the second argument in register 16. It stores the same
    /// 5242880+12936 value at word +32, then calls sub_00436DE8 with the entry registers 4 and 5
    /// unchanged.
    /// </summary>
    public static unsafe void sub_00436CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00436CF0, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 12936);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00436D18);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(2));
        sub_00436DE8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00436D24);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_00409690 receives the object and a second argument of 0.
        sub_00409690(ctx, ram);
        // Only bit 0 of the entry second argument decides whether to continue: an argument of 3
        // calls sub_003BD250 and passes its result, with the object, to sub_003BFF60, while an
        // argument of 2 skips both calls. The flag is captured before register 16 is reloaded from
        // the frame.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        bool noCall = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!noCall)
        {
            ctx->SetU64(31, 0x00436D38);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00436D44);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
