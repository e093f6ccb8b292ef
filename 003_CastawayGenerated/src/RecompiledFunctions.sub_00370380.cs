/*
 * Pops the top two entries of the operand stack whose structure arrives in register 4, combines
 * them, and pushes one result. Each operand's path is chosen by the 7-bit tag in the top bits of
 * its header word, by bit 4 of that header, and by whether sub_003636D0 returned 7. One path may
 * replace operands with nodes and pass both to sub_00369DE0. Others read integers through
 * sub_003A8700 or floats through sub_003A8808, add them, and box the sum in a node taken from a
 * free list or newly allocated, or push an object read from a global word. A 192-byte frame
 * preserves callee-saved registers on every exit through L18.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through the register file in ctx and the RAM block. Register 4 holds the stack
    /// structure on entry, register 2 receives each callee's result, and registers 4 to 7 are
    /// loaded before each call as that callee's inputs.
    /// </summary>
    public static void sub_00370380(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the method returns before any
        // frame is built, so nothing needs restoring on that exit.
        if (RuntimeDispatcher.CheckEntry(0x370380u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Full 128-bit values of registers 16 to 23 and 30 are saved because the body keeps
        // long-lived locals in them across calls. Each slot offset must match its restore after
        // L18.
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // Register 0 always reads as zero, so adding it is a plain copy. Register 18 keeps the
        // stack structure for the whole body because register 4 is reused for call inputs.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        // Register 31 is overwritten before every direct and indirect call below, so its entry
        // value is kept here and reloaded for OnReturn.
        Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Only the low 32 bits of FPU registers 20 and 21 are kept, since the float path only uses
        // those.
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 184, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        // The stack structure keeps its entry count at offset 0 and a pointer to its word array at
        // offset 8. Every pop and push in this method goes through these two fields.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
        // Computes the addresses of the last two array slots. Adding 4294967292 to a 32-bit
        // address wraps around to subtracting 4. For count 5 and base B, register 16 is read from
        // B+16 (index 4, the top) and register 21 from B+12 (index 3).
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        ctx->SetS32(2, (int) ctx->GetU32(2) << 2);
        ctx->SetS32(3, (int) ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // Register 16 now holds the top entry and register 21 the entry beneath it. Nothing here
        // checks that the count is at least 2 before reading them.
        ctx->SetS32(16, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 4294967292));
        ctx->SetU64(31, 3605472ul);
        ctx->SetS32(21, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 4294967292));
        // sub_003636D0 is called with the array base still in register 4. Its result is moved to
        // register 7, where later tests compare it with 7 to choose between paths.
        sub_003636D0(ctx, ram);
        // Registers 20 and 19 start as copies of the top and second operands. The replacement
        // steps further down may overwrite them before sub_00369DE0 is called.
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16)));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, (int) 1);
        ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
        // The tag is the top 7 bits of the header word. The >>> operator shifts in zeros, so the
        // tag lies in 0..127 with no sign extension.
        ctx->SetS32(3, (int) ((int)ctx->GetU32(4) >>> 25));
        // Register 5 ends as 1 only when the tag is 1 or 42 and bit 4 of the header is set. Any
        // other tag jumps to L0 with register 5 still 0. Example: header 0x02000010 has tag 1 and
        // bit 4 set, giving 1.
        bool firstIsTagOne = ctx->GetU64(3) == ctx->GetU64(6);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstIsTagOne)
        {
            ctx->SetS32(2, (int) 42);
            if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto L0;
        }
        // Shifting right by 4 and masking with 1 isolates bit 4. The arithmetic shift is harmless
        // because only the lowest bit survives the mask.
        ctx->SetS32(2, (int) ctx->GetS32(4) >> 4);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(6));
        L0: ;
        bool firstMatched = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(2, (int) 7);
        if (!firstMatched)
        {
            // Applies the same tag-1-or-42 test to the second operand. Its header stays in
            // register 4, and the tag 7 and tag 6 tests after L6 rely on that.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(21)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int) 1);
            ctx->SetS32(3, (int) ((int)ctx->GetU32(2) >>> 25));
            bool secondIsTagOne = ctx->GetU64(3) == ctx->GetU64(6);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!secondIsTagOne)
            {
                ctx->SetS32(2, (int) 42);
                if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto L1;
            }
            ctx->SetS32(2, (int) ctx->GetS32(4) >> 4);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(6));
            L1: ;
            bool secondUnmatched = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, (int) 7);
            // Neither operand passed the test, so control moves to L6, where the tag 7 and tag 6
            // tests choose an arithmetic path.
            if (secondUnmatched) goto L6;
        }
        // Reached when at least one operand has tag 1 or 42 with bit 4 set. Operands are replaced
        // only when sub_003636D0 returned 7. Otherwise both go to sub_00369DE0 unchanged, with
        // register 5 already holding the second.
        bool typesDiffer = !(ctx->GetU64(7) == ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        if (!typesDiffer)
        {
            // Bit 4 is tested inverted: register 2 becomes 1 when bit 4 is clear. Only then is the
            // top operand replaced; with bit 4 set it is passed on as it is.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int) ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            bool firstSkip = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, (int) 4849664);
            if (!firstSkip)
            {
                ctx->SetS32(16, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(7) + 4294964800));
                bool firstPoolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, (int) 4849664);
                if (!firstPoolEmpty)
                {
                    // Claims the head node. The list head moves to the link stored at the node's
                    // offset 16, and bit 2 (value 4) is set in the node header before the node is
                    // registered.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 16));
                    // Register 5 points to a list holding capacity at offset 0, count at offset 4
                    // and an array pointer at offset 8. The claimed node is appended to that list
                    // when there is room.
                    ctx->SetS32(5, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(6, ctx->GetU64(2) | 4);
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5)));
                    // Signed comparison of count against capacity. For count 3 and capacity 4, the
                    // node is stored at array+12 and the count becomes 4. When count equals
                    // capacity, the else branch runs.
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1u : 0u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 8));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(2));
                        goto L2;
                    }
                    ctx->SetS32(3, (int) ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    L2: ;
                    // Passes the node's offset 12 to sub_00364250. If that returns zero,
                    // sub_003B3B98 is called on the same address with 0 in register 5. On both
                    // routes register 20 ends as the node.
                    ctx->SetS32(17, ctx->GetS32(16) + 12);
                    ctx->SetU64(31, 3605736ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00364250(ctx, ram);
                    bool firstFound = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                    if (firstFound) goto L3;
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3605756ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003B3B98(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                    goto L3;
                }
                // Empty free list: sub_003AD6B8 receives the word at 5439488 minus 26344 and the
                // size 20. Its result goes to sub_003A4BC0, whose return value becomes the new
                // first operand.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, (int) 20);
                ctx->SetU64(31, 3605780ul);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 4294940952));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3605788ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                L3: ;
                // A node tagged 1 is used directly; any other tag follows the pointer at offset
                // 36. In both cases 12 is added to form the address handed on.
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(20)));
                ctx->SetS32(3, (int) 1);
                ctx->SetS32(2, (int) ((int)ctx->GetU32(2) >>> 25));
                bool firstIsBoxed = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                if (!firstIsBoxed) ctx->SetS32(16, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(20) + 36));
                ctx->SetS32(2, 5439488);
                // The next three calls share the scratch area at the stack pointer. sub_00364288
                // gets it with the word at 5439488 minus 20804 plus 8, sub_00364340 gets the
                // operand address and the scratch, and sub_003642D0 gets the scratch and 2.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 4294946492));
                ctx->SetS32(16, ctx->GetS32(16) + 12);
                ctx->SetU64(31, 3605840ul);
                ctx->SetS32(5, ctx->GetS32(5) + 8);
                sub_00364288(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3605852ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00364340(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3605864ul);
                ctx->SetS32(5, (int) 2);
                sub_003642D0(ctx, ram);
            }
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(21)));
            ctx->SetS32(2, (int) ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            bool secondSkip = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, (int) 4849664);
            if (!secondSkip)
            {
                ctx->SetS32(16, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(7) + 4294964800));
                bool secondPoolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, (int) 4849664);
                if (!secondPoolEmpty)
                {
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 16));
                    ctx->SetS32(5, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(6, ctx->GetU64(2) | 4);
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5)));
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1u : 0u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 8));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(2));
                        goto L4;
                    }
                    ctx->SetS32(3, (int) ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    L4: ;
                    ctx->SetS32(17, ctx->GetS32(16) + 12);
                    ctx->SetU64(31, 3605992ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00364250(ctx, ram);
                    bool secondFound = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    if (secondFound) goto L5;
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3606012ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003B3B98(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    goto L5;
                }
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, (int) 20);
                ctx->SetU64(31, 3606036ul);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 4294940952));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3606044ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                L5: ;
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(19)));
                ctx->SetS32(3, (int) 1);
                ctx->SetS32(2, (int) ((int)ctx->GetU32(2) >>> 25));
                bool secondIsBoxed = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                if (!secondIsBoxed) ctx->SetS32(16, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(19) + 36));
                ctx->SetS32(2, 5439488);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 4294946492));
                ctx->SetS32(16, ctx->GetS32(16) + 12);
                ctx->SetU64(31, 3606096ul);
                ctx->SetS32(5, ctx->GetS32(5) + 8);
                sub_00364288(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3606108ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00364340(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3606120ul);
                ctx->SetS32(5, (int) 2);
                sub_003642D0(ctx, ram);
            }
            // Register 5 is reloaded from register 19 because the replacement may have changed
            // that operand and the calls overwrite register 5.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        }
        // sub_00369DE0 receives the first operand in register 4 and the second in register 5. Its
        // result, kept in register 17, is the value pushed once both operands are popped.
        ctx->SetU64(31, 3606132ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00369DE0(ctx, ram);
        // Register 19 = 2 is the pop limit for the loop below. Registers 23 and 30 hold a base
        // from which inputs for the notification calls are derived.
        ctx->SetS32(19, (int) 2);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(23, 5111808);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetU64(2, ((ctx->GetS64(2) < 2) ? 1u : 0u));
        // With fewer than 2 entries the pops are skipped entirely, and the result is pushed on top
        // of whatever is there.
        bool stackShallow = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(30, 5111808);
        if (!stackShallow)
        {
            ctx->SetS32(16, (int) 1);
            ctx->SetS32(21, 5111808);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            bool repeatPop;
            // Each pass reads the entry at index count minus register 16. With register 16 at 1
            // and then 2, the loop visits the top entry and the one below it, and exits once 2 <
            // 3. The count is reread after each call, so a callee that changes it shifts the
            // index.
            do
            {
                ctx->SetS32(5, ctx->GetS32(21) + -6224);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
                ctx->SetS32(6, ctx->GetS32(23) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, (int) 180);
                ctx->SetS32(2, (int) ctx->GetU32(2) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // The entry's word at offset 8 points to a table. The signed 16-bit value at table
                // offset 16 is added to the entry address to form register 4, and the word at
                // offset 20 is the function called. Registers 5 to 7 get values set just above.
                ctx->SetS32(9, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(9) + 8));
                ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 16));
                ctx->SetS32(8, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 20));
                ctx->SetU64(31, 3606232ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(8), ctx, ram);
                ctx->SetU64(2, ((ctx->GetS64(19) < ctx->GetS64(16)) ? 1u : 0u));
                repeatPop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            } while (repeatPop);
            // The count is lowered by 2 only after both notifications have run. Example: count 5
            // becomes 3.
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(18), ctx->GetU32(2));
        }
        // Pushes the result: it is stored at array[count] and the incremented count is written
        // back before the notification call, so the callee sees the new count. Example: count 3
        // stores at base+12 and becomes 4. The call goes through the table at the entry's offset
        // 8, using offsets 8 and 12 instead of 16 and 20.
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(30) + -6480);
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
        ctx->SetS32(6, ctx->GetS32(23) + -6424);
        ctx->SetS32(2, (int) ctx->GetU32(3) << 2);
        ctx->SetS32(7, (int) 138);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(2), ctx->GetU32(17));
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(17) + 8));
        ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 12));
        ctx->SetU64(31, 3606312ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // Register 16 is reloaded here rather than after L18, because each path joining L18
        // restores it itself right after its last call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 160));
        goto L18;
        L6: ;
        // From here on, neither operand had tag 1 or 42 with bit 4 set. Register 5 becomes bit 4
        // of the top header, but only when its tag is 7.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16)));
        ctx->SetS32(6, (int) 7);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int) ((int)ctx->GetU32(2) >>> 25));
        bool firstNotTagSeven = !(ctx->GetU64(2) == ctx->GetU64(6));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstNotTagSeven)
        {
            ctx->SetS32(2, (int) ctx->GetS32(3) >> 4);
            ctx->SetU64(5, ctx->GetU64(2) & 1);
        }
        bool firstMarked = !(ctx->GetU64(5) == ctx->GetU64(0));
        // The top operand's tag is recomputed because register 2 was reused inside the test.
        ctx->SetS32(2, (int) ((int)ctx->GetU32(3) >>> 25));
        if (!firstMarked)
        {
            ctx->SetS32(2, (int) ((int)ctx->GetU32(4) >>> 25));
            bool secondNotTagSeven = !(ctx->GetU64(2) == ctx->GetU64(6));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!secondNotTagSeven)
            {
                ctx->SetS32(2, (int) ctx->GetS32(4) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1);
            }
            bool secondUnmarked = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, (int) ((int)ctx->GetU32(3) >>> 25));
            // Neither operand is tag 7 with bit 4 set, so control jumps to L10 and skips the tag 6
            // tests. The integer path is therefore reachable only through the tag 7 case.
            if (secondUnmarked) goto L10;
        }
        // Reached only when at least one operand is tag 7 with bit 4 set. If either operand is
        // also tag 6 with bit 4 set, control goes to L11, the float path selection, instead.
        ctx->SetS32(6, (int) 6);
        bool firstNotTagSix = !(ctx->GetU64(2) == ctx->GetU64(6));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstNotTagSix)
        {
            ctx->SetS32(2, (int) ctx->GetS32(3) >> 4);
            ctx->SetU64(5, ctx->GetU64(2) & 1);
        }
        bool firstSixMarked = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(2, (int) 7);
        if (firstSixMarked) goto L11;
        ctx->SetS32(2, (int) ((int)ctx->GetU32(4) >>> 25));
        bool secondNotTagSix = !(ctx->GetU64(2) == ctx->GetU64(6));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!secondNotTagSix)
        {
            ctx->SetS32(2, (int) ctx->GetS32(4) >> 4);
            ctx->SetU64(5, ctx->GetU64(2) & 1);
        }
        bool secondSixMarked = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(2, (int) 7);
        if (secondSixMarked) goto L11;
        // Compares the sub_003636D0 result with 7 again. If it differs, the integer path at L7
        // runs with the top operand in register 4. If it equals 7, a clear bit 4 on either header
        // leads to pushing the global object, while both bits set also lead to L7.
        if (!(ctx->GetU64(7) == ctx->GetU64(2)))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int) ctx->GetS32(3) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            }
            else
            {
                ctx->SetS32(2, (int) ctx->GetS32(4) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                bool secondIntBitClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (secondIntBitClear) goto L7;
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            }
            // Register 17 = 2 is the pop limit here. With fewer than 2 entries, control jumps to
            // L13 and pushes without popping.
            ctx->SetS32(17, (int) 2);
            ctx->SetS32(23, 5111808);
            ctx->SetS32(30, 5111808);
            ctx->SetU64(2, ((ctx->GetS64(2) < 2) ? 1u : 0u));
            bool intStackShallow = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(19, 5439488);
            if (intStackShallow) goto L13;
            ctx->SetS32(16, (int) 1);
            ctx->SetS32(21, 5111808);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            bool repeatIntPop;
            do
            {
                ctx->SetS32(5, ctx->GetS32(21) + -6224);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
                ctx->SetS32(6, ctx->GetS32(23) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, (int) 180);
                ctx->SetS32(2, (int) ctx->GetU32(2) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(9) + 8));
                ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 16));
                ctx->SetS32(8, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 20));
                ctx->SetU64(31, 3606592ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(8), ctx, ram);
                ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(16)) ? 1u : 0u));
                repeatIntPop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            } while (repeatIntPop);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            goto L12;
        }
        L7: ;
        ctx->SetU64(31, 3606620ul);
        ctx->SetS32(22, (int) 2);
        sub_003A8700(ctx, ram);
        ctx->SetS32(23, 5111808);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 3606636ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003A8700(ctx, ram);
        ctx->SetS32(30, 5111808);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetU64(2, ((ctx->GetS64(2) < 2) ? 1u : 0u));
        bool boxStackShallow = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 22 = 2 is the pop limit for this loop. Register 19 is set to the base of the
        // free list read after it.
        ctx->SetS32(19, 4849664);
        if (!boxStackShallow)
        {
            ctx->SetS32(16, (int) 1);
            ctx->SetS32(21, 5111808);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            bool repeatBoxPop;
            do
            {
                ctx->SetS32(5, ctx->GetS32(21) + -6224);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
                ctx->SetS32(6, ctx->GetS32(23) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, (int) 180);
                ctx->SetS32(2, (int) ctx->GetU32(2) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(9) + 8));
                ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 16));
                ctx->SetS32(8, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 20));
                ctx->SetU64(31, 3606728ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(8), ctx, ram);
                ctx->SetU64(2, ((ctx->GetS64(22) < ctx->GetS64(16)) ? 1u : 0u));
                repeatBoxPop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            } while (repeatBoxPop);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(18), ctx->GetU32(2));
        }
        ctx->SetS32(16, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(19) + 4294964772));
        bool intPoolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(20) + ctx->GetS32(17));
        if (!intPoolEmpty)
        {
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16)));
            ctx->SetS32(3, (int) 4849664);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 12));
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 4294958964));
            ctx->SetU64(6, ctx->GetU64(2) | 4);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(19) + 4294964772, ctx->GetU32(4));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5)));
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1u : 0u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 8));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(2));
                goto L8;
            }
            ctx->SetS32(3, (int) ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            L8: ;
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            goto L9;
        }
        // Empty list: a 16-byte block is requested from sub_003AD6B8, and the block plus 7 are
        // passed to sub_003ACB48. Then the sum is stored at offset 12 and 5242880 minus 27280 at
        // offset 8, the word L14 reads as the node's table.
        ctx->SetS32(2, (int) 5439488);
        ctx->SetS32(5, (int) 16);
        ctx->SetU64(31, 3606872ul);
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 4294940952));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int) 7);
        ctx->SetU64(31, 3606888ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int) 5242880);
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
        ctx->SetS32(3, ctx->GetS32(3) + -27280);
        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        L9: ;
        // Pushes the node into array[count]. The incremented count is written at L14, just before
        // the notification call.
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(30) + -6480);
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
        ctx->SetS32(6, ctx->GetS32(23) + -6424);
        ctx->SetS32(2, (int) ctx->GetU32(3) << 2);
        ctx->SetS32(7, (int) 138);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(2), ctx->GetU32(8));
        goto L14;
        // L10 only restores 7 in register 2, so the comparison at L11 behaves as it does when
        // arriving from the tag 6 tests.
        L10: ;
        ctx->SetS32(2, (int) 7);
        L11: ;
        if (!(ctx->GetU64(7) == ctx->GetU64(2)))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            goto L15;
        }
        ctx->SetS32(2, (int) ctx->GetS32(3) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        }
        else
        {
            ctx->SetS32(2, (int) ctx->GetS32(4) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            bool secondFloatBitClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (secondFloatBitClear) goto L15;
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        }
        ctx->SetS32(17, (int) 2);
        ctx->SetS32(23, 5111808);
        ctx->SetS32(30, 5111808);
        ctx->SetU64(2, ((ctx->GetS64(2) < 2) ? 1u : 0u));
        bool mixedStackShallow = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(19, 5439488);
        if (mixedStackShallow) goto L13;
        ctx->SetS32(16, (int) 1);
        ctx->SetS32(21, 5111808);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        bool repeatMixedPop;
        do
        {
            ctx->SetS32(5, ctx->GetS32(21) + -6224);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
            ctx->SetS32(6, ctx->GetS32(23) + -6424);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
            ctx->SetS32(7, (int) 180);
            ctx->SetS32(2, (int) ctx->GetU32(2) << 2);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(9, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(9) + 8));
            ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 16));
            ctx->SetS32(8, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 20));
            ctx->SetU64(31, 3607096ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(8), ctx, ram);
            ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(16)) ? 1u : 0u));
            repeatMixedPop = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        } while (repeatMixedPop);
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        // Stores the lowered count. L13 is entered past this store when nothing was popped.
        L12: ;
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(18), ctx->GetU32(2));
        L13: ;
        // Pushes the word read at register 19 minus 21524 (register 19 is 5439488 on both routes
        // here) as the result. It is then notified at L14 like pooled nodes.
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(30) + -6480);
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
        ctx->SetS32(6, ctx->GetS32(23) + -6424);
        ctx->SetS32(8, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(19) + 4294945772));
        ctx->SetS32(2, (int) ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(2), ctx->GetU32(8));
        ctx->SetS32(7, (int) 138);
        // L14 is shared by the integer push and the object push. The count is stored, then the
        // entry's table supplies a signed 16-bit adjustment at offset 8 and the function at offset
        // 12.
        L14: ;
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 12));
        ctx->SetU64(31, 3607180ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 160));
        goto L18;
        // Float path. sub_003A8808 returns its value in FPU register 0. The top operand's value
        // goes to FPU 21 and the second's to FPU 20, which is why those two were saved.
        L15: ;
        ctx->SetU64(31, 3607196ul);
        ctx->SetS32(19, (int) 2);
        sub_003A8808(ctx, ram);
        ctx->SetS32(23, 5111808);
        // Copied at once because the second call to sub_003A8808 overwrites FPU register 0.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3607212ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003A8808(ctx, ram);
        ctx->SetS32(30, 5111808);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(2, ((ctx->GetS64(2) < 2) ? 1u : 0u));
        bool floatStackShallow = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 17 is loaded before the pops as the base of the third free list. The loop below
        // uses register 19 as its limit, so this value is kept across it.
        ctx->SetS32(17, 4849664);
        if (!floatStackShallow)
        {
            ctx->SetS32(16, (int) 1);
            ctx->SetS32(21, 5111808);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            bool repeatFloatPop;
            do
            {
                ctx->SetS32(5, ctx->GetS32(21) + -6224);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
                ctx->SetS32(6, ctx->GetS32(23) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, (int) 180);
                ctx->SetS32(2, (int) ctx->GetU32(2) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(9) + 8));
                ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 16));
                ctx->SetS32(8, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 20));
                ctx->SetU64(31, 3607304ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(8), ctx, ram);
                ctx->SetU64(2, ((ctx->GetS64(19) < ctx->GetS64(16)) ? 1u : 0u));
                repeatFloatPop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
            } while (repeatFloatPop);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(18), ctx->GetU32(2));
        }
        ctx->SetS32(16, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(17) + 4294964768));
        bool floatPoolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // Adds the two operand values into FPU 20. The sum's raw bits are stored at offset 12 of
        // the claimed or allocated node.
        ctx->F[20] = Ps2Float.Add(ctx->F[21], ctx->F[20]);
        if (!floatPoolEmpty)
        {
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16)));
            ctx->SetS32(3, (int) 4849664);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 12));
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 4294958964));
            ctx->SetU64(6, ctx->GetU64(2) | 4);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(17) + 4294964768, ctx->GetU32(4));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5)));
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1u : 0u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 8));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx,ram, ctx->GetU32(16), ctx->GetU32(2));
                goto L16;
            }
            ctx->SetS32(3, (int) ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            L16: ;
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            goto L17;
        }
        // Empty list: a 16-byte block is requested, sub_003ACB48 is called with the block and 6,
        // and 5242880 minus 29800 is stored at offset 8 as the node's table.
        ctx->SetS32(2, (int) 5439488);
        ctx->SetS32(5, (int) 16);
        ctx->SetU64(31, 3607448ul);
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 4294940952));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int) 6);
        ctx->SetU64(31, 3607464ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int) 5242880);
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
        ctx->SetS32(3, ctx->GetS32(3) + -29800);
        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        L17: ;
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(30) + -6480);
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(18) + 8));
        ctx->SetS32(6, ctx->GetS32(23) + -6424);
        ctx->SetS32(2, (int) ctx->GetU32(3) << 2);
        ctx->SetS32(7, (int) 138);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(2), ctx->GetU32(8));
        Ps2Memory.Write32(ctx,ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx,ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 12));
        ctx->SetU64(31, 3607544ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 160));
        // Reloads every saved register from the frame before releasing it. The caller then sees
        // registers 16 to 23, 30, 31 and FPU 20 to 21 as they were on entry.
        L18: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx,ram, ctx->GetU32(29) + 184));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx,ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Hands the restored register 31 value to the dispatcher's return handling after the frame
        // is released.
        RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));
    }

}
