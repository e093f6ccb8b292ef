/*
 * Three routines over a register context and byte-addressed memory, using register 29 as the stack
 * pointer, 31 as the return address and 0 as a constant zero. sub_0038FCC8 (when its second
 * argument is positive) and sub_0038FDD0 each take a node from the head of a singly linked list at
 * a fixed address, or obtain one from sub_003AD6B8 and set it up when the list is empty. Each sets
 * the bit with value 4 in the node's first word and records the node in a counted array reached
 * through a fixed word that both share. sub_0038FDD0 then brackets a chain of calls with an
 * increment and decrement of a 16-bit counter. sub_0038FF28 returns the global word that
 * sub_0038FCC8 returns early.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0038FCC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped entirely, including the stack frame
        // setup and OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0038FCC8u, ctx, ram)) return;
        // Opens a 32-byte frame that holds the full 128-bit r16 at offset 16 and the return
        // address at offset 0; both are restored at L0x0038fceb on every path.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The test reads r5 before anything can overwrite it, so zero or negative second arguments
        // take the early path.
        bool branchCond0 = (ctx->GetS64(5) > 0);
        // r16 keeps the first argument across the calls below, because r4 is reused for call
        // arguments.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!branchCond0)
        {
            ctx->SetS32(3, 5439488);
            bool branchCond1 = true;
            // Early path: returns this global word in r2 without touching the lists; 4294945772u
            // wraps to an offset of -21524.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945772u)));
            if (branchCond1) goto L0x0038fceb;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016u)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -26280));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
        // Scaling by 4 and reading at offset -4 fetches the last used word entry; for example,
        // with a count of 3 and array base A it reads A+8.
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetU64(31, 0x0038FD08ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));
        // The value this call leaves in r2 is stored at offset 60 of the first argument.
        sub_003A8700(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 60u), ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Passes the argument block and its offsets 36 and 68, plus the word at offset 100, to
        // sub_0038D6D8.
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 36));
        ctx->SetS32(6, (int)(ctx->GetS32(4) + 68));
        ctx->SetU64(31, 0x0038FD20ul);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 100u)));
        sub_0038D6D8(ctx, ram);
        ctx->SetS32(8, 4849664);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 4294964772u)));
        // A zero head means the list is empty and a new node is obtained instead.
        bool branchCond2 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(3, 4849664);
        if (!branchCond2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u)));
            // Pops the head: the word at offset 12 becomes the new head, and the node's first word
            // gains the bit with value 4 (for example, 0x3 becomes 0x7).
            ctx->SetU64(7, (ctx->GetU64(2) | 4ul));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 4294964772u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // The tracker holds capacity at offset 0, count at offset 4 and the array pointer at
            // offset 8; a signed count below capacity means there is room.
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul);
            bool branchCond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (branchCond3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8u)));
            }
            else
            {
                // When the array is full, -5 masks off the bit with value 4 again, so a 0x7 flag
                // word goes back to 0x3 and the node is returned without being recorded.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, (ctx->GetU64(7) & ctx->GetU64(2)));
                bool branchCond4 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                if (branchCond4) goto L0x0038fc74;
            }
            // Stores the node at array[count] and bumps the count; with count 3 the node lands at
            // array+12 and the count becomes 4.
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetU32(4));
            L0x0038fc74:
            ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
            bool branchCond5 = true;
            // Clears the popped node's link at offset 12 and returns the node in r2.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 12u), ctx->GetU32(0));
            if (branchCond5) goto L0x0038fceb;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x0038FD9Cul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
        // Empty-list path: calls sub_003AD6B8 with the global word and 16, then passes the result
        // and 7 to sub_003ACB48.
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 7);
        ctx->SetU64(31, 0x0038FDACul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        // The fresh node gets a zero link at offset 12 and a fixed address at offset 8, and is
        // returned in r2.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
        L0x0038fceb:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // Execution continues at whatever address r31 holds after the restore.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0038FDD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038FDD0u, ctx, ram)) return;
        // Opens a 96-byte frame: r16, r17 and r18 are saved as 128-bit values at offsets 80, 64
        // and 48, the return address at 32, and offsets 0 and 16 serve as scratch for the calls
        // below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // Head of a second list, distinct from sub_0038FCC8's; r18 keeps the first argument for
        // the call to sub_0038DA58.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964800u)));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        bool branchCond6 = (ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        if (!branchCond6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            // Here the next link sits at offset 16, but the same shared tracker array is used as
            // in sub_0038FCC8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u)));
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964800u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul);
            bool branchCond7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (branchCond7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
            }
            else
            {
                // When the array is full, the bit with value 4 is cleared again and the node is
                // not recorded.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                bool branchCond8 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                if (branchCond8) goto L0x0038fefc;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetU32(4));
            L0x0038fefc:
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 12));
            ctx->SetU64(31, 0x0038FE54ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // Tests the node's offset-12 field; only when the result is zero is sub_003B3B98
            // called on it with a zero second argument. Either way, r17 ends up holding the node.
            sub_00364250(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                bool branchCond11 = true;
                if (branchCond11) goto L0x0038ff48;
            }
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0038FE68ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003B3B98(ctx, ram);
            bool branchCond5 = true;
            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (branchCond5) goto L0x0038ff48;
        }
        // Empty-list path: the node comes from sub_003AD6B8 (size argument 20) and is passed to
        // sub_003A4BC0.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 20);
        ctx->SetU64(31, 0x0038FE80ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 0x0038FE88ul);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003A4BC0(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        L0x0038ff48:
        ctx->SetS32(6, 4849664);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The 16-bit counter and the address stored in stack slot 0 are the same location, so the
        // slot starts out pointing at the counter being incremented.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4294964776u)));
        ctx->SetS32(2, (int)(ctx->GetS32(6) + -2520));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 12));
        ctx->SetU64(31, 0x0038FEB4ul);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(6) + 4294964776u), (ushort) ctx->GetU32(3));
        // Gets the first argument and the address of stack slot 0, and so may replace the pointer
        // held there; every later use reloads the slot.
        sub_0038DA58(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        ctx->SetU64(31, 0x0038FEC4ul);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
        // Builds a value at sp+16 from the slotted pointer plus 8, passes it with the node's
        // offset-12 field to sub_00364340, then to sub_003642D0 with 2.
        sub_00364288(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
        ctx->SetU64(31, 0x0038FED0ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00364340(ctx, ram);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x0038FEDCul);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        sub_003642D0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        // Decrements the halfword at the slotted pointer and tests only its low 16 bits, so a
        // count of 1 reaching 0 triggers the call below.
        ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
        bool branchCond9 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort) ctx->GetU32(2));
        if (!branchCond9)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
            ctx->SetU64(31, 0x0038FF08ul);
            // sub_003AD7F8 gets the global word, the slotted pointer and the halfword at offset 4
            // of that pointer plus 9.
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // Returns the node held in r17.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0038FF28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038FF28u, ctx, ram)) return;
        ctx->SetS32(3, 5439488);
        // Same global word that sub_0038FCC8 returns when its second argument is not positive.
        // This routine needs no stack frame.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945772u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
