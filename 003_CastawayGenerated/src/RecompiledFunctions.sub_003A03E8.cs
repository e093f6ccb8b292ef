/*
 * Runs one routine of a MIPS program against a CpuContext register file and emulated RAM:
 * registers 4 and 5 carry the arguments, register 2 the result, register 29 the stack and register
 * 31 the return address. It first checks that argument 5 lies between 1 and 3. If it does, it
 * fills up to four stack slots from the last entries of a word array and through sub_003A8AC8 and
 * sub_003AB7B8, then makes two indirect calls. When the second call yields a nonzero pointer, it
 * walks a list through sub_003A2BD0 and sub_003A2C38 and hands unmatched entries to sub_003A28B0.
 * Each of the three exits after the entry check returns in register 2 a node, either popped from a
 * linked spare list or built by sub_003AD6B8 and sub_003ACB48; only the full path sets the node's
 * offset 12, and offset 36 of the argument-4 object, to 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003A03E8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry, the method returns before building
        // its frame, so no register is saved and no memory is touched.
        if (RuntimeDispatcher.CheckEntry(3802088u, ctx, ram))
            return;
        // Opens a 224-byte frame. The 128-bit saves that follow keep the full width of registers
        // 16 to 23 and 30 at offsets 80 to 208, which the block at L_L7 reloads from the same
        // offsets, so a change to any offset must be made in both places.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        // Register 0 is the MIPS zero register, so adding it copies: register 17 keeps the count
        // from argument 5 and register 20 keeps the argument-4 object across the calls below.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        // The range check is one unsigned compare: count minus 1 below 3 accepts 1, 2 and 3. A
        // count of 0 gives -1, which is huge as unsigned and fails; a count of 4 gives 3, which
        // also fails.
        ctx->SetS32(2, ctx->GetS32(17) + -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        ctx->SetU64(2, ctx->GetU64(2) < 3UL ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
        // The return address is saved as 64 bits only, matching the 64-bit reload before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        bool countInRange = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // Offset 36 of the argument-4 object is cleared on every path past the entry check; only
        // the full path sets it to 1 near the end, so both early exits leave it 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 36u, ctx->GetU32(0));
        // An out-of-range count skips all slot filling and calls and just hands back a node with
        // offset 12 cleared.
        if (!countInRange)
        {
            // 4849664 plus 4294964764 wraps in 32-bit unsigned arithmetic to 4849664 minus 2532.
            // The word there heads a list of spare nodes linked through each node's offset 12;
            // zero means the list is empty.
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964764u));
            bool poolEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(3, 4849664);
            if (!poolEmpty)
            {
                // Popping the head: the node's offset-12 link becomes the new head, and bit value
                // 4 is set in the node's first word before the node is offered to the table whose
                // address is read from 4849664 minus 8332.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964764u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                // The table is used as: word 0 the capacity, word 4 the current count, word 8 the
                // base of a word array. The node is appended only when the count is below the
                // capacity, by signed compare.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // There is room, so the array base is fetched and the node is stored at base
                    // plus count times 4. For example, a count of 3 stores at offset 12, and the
                    // count becomes 4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                }
                else
                {
                    // The table is full. -5 has every bit set except value 4, so the flag set
                    // above is cleared again; the flag therefore means the node is held in the
                    // table.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    { const bool __ps2_doDelay = true;
                  // This store runs before the jump, in the branch's delay position; the constant
                  // flag makes the jump unconditional. Every block of this shape below works the
                  // same way.
                  Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                  if (__ps2_doDelay) goto L_L0; }
                }
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                L_L0:;
                // The popped node becomes the result, and its link at offset 12 is zeroed so it no
                // longer points into the spare list.
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                { const bool __ps2_doDelay = true;
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
              if (__ps2_doDelay) goto L_L7; }
            }
            // The spare list is empty. sub_003AD6B8 is called with the word at 5439488 minus 26344
            // and 16, and its result is passed with 5 to sub_003ACB48. The new node then gets 0 at
            // offset 12 and 5242880 minus 32320 at offset 8 before it is returned.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3802280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5);
            ctx->SetU64(31, 3802296);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -32320);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            { const bool __ps2_doDelay = true;
          Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
          if (__ps2_doDelay) goto L_L7; }
        }
        // This is the in-range path. The word at 5439488 minus 26280 (register 19 keeps this
        // address) serves as a count, and the word 8 bytes after it as an array base. The read
        // below lands on base plus count times 4 minus 4, the last element; a count of 5 reads
        // element 4.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(16, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
        ctx->SetS32(19, ctx->GetS32(2) + -26280);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        // The halfword at 4849664 minus 2520 (register 18 keeps its address) is raised here and
        // twice more below, once for each of stack slots 0, 16 and 32, which are first pointed at
        // this address. The release blocks at the end lower the halfword reached through each
        // slot, so the counts stay balanced if a slot still points here.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4294964776u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(18, ctx->GetS32(16) + -2520);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294964776u, (ushort)ctx->GetU32(2));
        // sub_003A8AC8 gets the last array element and the address of stack slot 0, which has just
        // been pointed at the halfword counter. The counter is read again after the call rather
        // than reused.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
        ctx->SetU64(31, 3802388);
        // Register 30 defaults to 0. It becomes the second-to-last array element only when the
        // count argument is at least 2, and is later passed as argument 5 to sub_00364F30.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003A8AC8(ctx, ram);
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4294964776u));
        // Signed compares on the saved count argument: 1 skips both optional steps, 2 loads
        // register 30, and 3 also fills slot 32 through sub_003A8AC8.
        ctx->SetU64(3, ctx->GetS64(17) < 2L ? 1UL : 0UL);
        // Slot 16 is preset to the counter address but is not passed by address to any call here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(18));
        ctx->SetS32(4, ctx->GetS32(2) + 1);
        bool fewerThanTwo = !((ctx->GetU64(3) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294964776u, (ushort)ctx->GetU32(4));
        if (!fewerThanTwo)
        {
            // The array count is read from memory again. Count minus 1, shifted by 2, plus the
            // base, minus 4 gives element count minus 2; an array count of 5 yields element 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294941016u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        ctx->SetS32(3, ctx->GetS32(4) + 1);
        // Slot 32 is preset even when the count argument is below 3 and no call fills it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(18));
        ctx->SetU64(2, ctx->GetS64(17) < 3L ? 1UL : 0UL);
        bool fewerThanThree = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294964776u, (ushort)ctx->GetU32(3));
        if (!fewerThanThree)
        {
            // Element count minus 3 goes to sub_003A8AC8 with slot 32's address. For example, an
            // array count of 5 reads element 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294941016u));
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(31, 3802488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            sub_003A8AC8(ctx, ram);
        }
        // Slot 48 is passed by address to sub_003AB7B8 together with the argument-4 object; unlike
        // the other slots, it is not preset here.
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 3802500);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003AB7B8(ctx, ram);
        // The first indirect call targets the word at 5439488 minus 26524. It gets each slot's
        // pointer plus 8 in registers 4 to 7, in slot order 0, 16, 32, 48, and the constant 1 in
        // register 8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, 5439488);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(8, 1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940772u));
        ctx->SetS32(6, ctx->GetS32(6) + 8);
        uint _targetAddr = ctx->GetU32(2);
        ctx->SetU64(31, 3802548);
        ctx->SetS32(7, ctx->GetS32(7) + 8);
        RuntimeDispatcher.CallIndirect(_targetAddr, ctx, ram);
        // The second target is resolved from the argument-4 object. Its word at offset 8 points to
        // a record whose signed halfword at 32 is added to the object pointer to form register 4,
        // and whose word at 36 is the address called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint _targetAddr2 = ctx->GetU32(2);
        ctx->SetU64(31, 3802568);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_targetAddr2, ctx, ram);
        // The returned pointer replaces the count in register 17, which is not read as a count
        // after this point.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool hasResult = !((ctx->GetU64(17) == ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // On a null result, the four slots are released and a node with offset 12 cleared is
        // returned, built the same way as on the out-of-range path; register 17 carries the node.
        if (!hasResult)
        {
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964764u));
            bool resultPoolEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(3, 4849664);
            if (!resultPoolEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964764u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    { const bool __ps2_doDelay = true;
                  Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                  if (__ps2_doDelay) goto L_L1; }
                }
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                L_L1:;
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                { const bool __ps2_doDelay = true;
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
              if (__ps2_doDelay) goto L_L2; }
            }
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3802704);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3802724);
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -32320);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            L_L2:;
            // Releasing slot 48: its halfword is decremented and stored. When the low 16 bits
            // reach zero, sub_003AD7F8 is called with the word used for allocation, the slot's
            // pointer, and the halfword at offset 4 plus 9. A value of 1 drops to 0 and makes the
            // call; a value of 0 wraps to 65535 and does not.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool resultSlot48InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!resultSlot48InUse)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 3802784);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // Slots 32, 16 and 0 are released the same way, in that order.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool resultSlot32InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!resultSlot32InUse)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 3802828);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool resultSlot16InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!resultSlot16InUse)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 3802872);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool resultSlot0InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!resultSlot0InUse)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 3802916);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            { const bool __ps2_doDelay = true;
          // The node in register 17 is copied to register 2 in the delay position of the jump.
          ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
          if (__ps2_doDelay) goto L_L7; }
        }
        ctx->SetU64(31, 3802932);
        // Register 23 keeps 4849664 across the list walk for the spare-list access after it.
        ctx->SetS32(23, 4849664);
        // sub_003A2BD0 gets the nonzero call result in register 4 and returns the first list
        // position, or 0 if there is none.
        sub_003A2BD0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 4 is set here for an empty list and set again after the loop, because the loop
        // overwrites it.
        ctx->SetS32(4, ctx->GetS32(22) + -26280);
        if (!listEmpty)
        {
            ctx->SetS32(19, 5439488);
            ctx->SetS32(18, 1);
            ctx->SetS32(21, ctx->GetS32(19) + -21480);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // Each position's first word points to an entry, which is compared with the entry
                // pointer stored at 5439488 minus 21480. Two entries match when their halfwords at
                // offset 2 are equal and either the pointers are equal or sub_0047C2F0 returns 0
                // for the two addresses plus 8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294945816u));
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                bool tagsDiffer = !((ctx->GetU64(6) == ctx->GetU64(2)));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!tagsDiffer)
                {
                    bool entriesDiffer = !((ctx->GetU64(4) == ctx->GetU64(5)));
                    // The increment happens before the identity test, so register 4 is advanced
                    // even when the jump is taken. It is not read again before it is reloaded.
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    if (!entriesDiffer)
                    {
                        ctx->SetS32(2, 1);
                        { const bool __ps2_doDelay = true;
                      if (__ps2_doDelay) goto L_L3; }
                    }
                    ctx->SetU64(31, 3803004);
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    sub_0047C2F0(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    // This turns the callee's result into a match flag: 0 becomes 1 (register 18
                    // holds 1), and anything else becomes 0.
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(3, ctx->GetU64(18));
                    }
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                }
                L_L3:;
                bool firstMatch = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // With no match against the first reference entry, the entry is tested again
                // against the pointer at 480 bytes past register 21, that is at 5439488 minus
                // 21000.
                if (!firstMatch)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 480u));
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                    bool secondTagsDiffer = !((ctx->GetU64(6) == ctx->GetU64(2)));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!secondTagsDiffer)
                    {
                        bool secondEntriesDiffer = !((ctx->GetU64(4) == ctx->GetU64(5)));
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        if (!secondEntriesDiffer)
                        {
                            ctx->SetS32(2, 1);
                            { const bool __ps2_doDelay = true;
                          if (__ps2_doDelay) goto L_L4; }
                        }
                        ctx->SetU64(31, 3803072);
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        sub_0047C2F0(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0UL)
                        {
                            ctx->SetU64(3, ctx->GetU64(18));
                        }
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    L_L4:;
                    bool secondMatch = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // Only entries that match neither reference entry reach sub_003A28B0, which
                    // gets the call result and the current position.
                    if (!secondMatch)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3803104);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003A28B0(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                }
                // sub_003A2C38 takes the call result and the current position (register 5 holds it
                // on every route here) and returns the next position; 0 ends the walk.
                ctx->SetU64(31, 3803116);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003A2C38(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                    break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            ctx->SetS32(4, ctx->GetS32(22) + -26280);
        }
        // sub_00364F30 gets the address 5439488 minus 26280, register 30 (element count minus 2,
        // or 0), and two zeros.
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3803148);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00364F30(ctx, ram);
        // Register 17 now holds 1. It is written to offset 36 of the argument-4 object and, when a
        // new node has to be built, to that node's offset 12.
        ctx->SetS32(17, 1);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294964764u));
        bool finalPoolEmpty = (ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 36u, ctx->GetU32(17));
        // This pop works like the earlier ones, except that the node's offset 12 gets 1 instead of
        // 0, and register 18 carries the node to the end.
        if (!finalPoolEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294964764u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                { const bool __ps2_doDelay = true;
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
              if (__ps2_doDelay) goto L_L5; }
            }
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            L_L5:;
            ctx->SetS32(2, 1);
            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            { const bool __ps2_doDelay = true;
          Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
          if (__ps2_doDelay) goto L_L6; }
        }
        // When the spare list is empty, a new node is built. Register 18 keeps it while the slot
        // releases below reuse registers 2 to 6.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 3803280);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 5);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3803300);
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
        ctx->SetS32(3, ctx->GetS32(3) + -32320);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L_L6:;
        // The slots are released in the same order as on the null-result path: 48, 32, 16, 0. Any
        // slot whose halfword reaches zero is passed to sub_003AD7F8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool slot48InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!slot48InUse)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3803360);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool slot32InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!slot32InUse)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3803404);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool slot16InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!slot16InUse)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3803448);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool slot0InUse = !((ctx->GetU64(3) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!slot0InUse)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3803492);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        L_L7:;
        // Common exit: registers 16 to 23, 30 and 31 are reloaded from the frame, the 224 bytes
        // are released, and the return is reported to the dispatcher with the reloaded return
        // address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
