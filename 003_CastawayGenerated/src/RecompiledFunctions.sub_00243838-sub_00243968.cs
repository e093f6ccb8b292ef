/*
 * Two routines run against an emulated MIPS-style CPU state and its RAM. Each takes arguments in
 * registers 4 to 7, keeps working values in registers 16 to 22 that it saves to and restores from
 * its own stack frame, and sets register 31 before every call so the callee's OnReturn resumes at
 * the right address. The first picks between calls to sub_00243658 and sub_00243748 by comparing
 * unsigned words at offset 16 of linked records against a compared word, then either stores the
 * outcome through the pointer in register 4 or passes that pointer on. The second makes the
 * circular list headed at register 4 match the one headed at register 5: it overwrites existing
 * nodes field by field, unlinks surplus nodes, or appends new ones. Both return their first
 * argument in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points to a result word, register 5 to a record whose words at offsets 4 and 20
    /// steer the choice, register 6 to a word holding a node address, and register 7 to the
    /// compared word.
    /// </summary>
    public static unsafe void sub_00243838(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher claims this entry address, the routine returns before touching any
        // register or the stack, so no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00243838, ctx, ram)) return;
        // Register 29 acts as the stack pointer. The 112 reserved bytes hold the four saved
        // 128-bit registers at offsets 96 down to 48 and the return address at 32; offsets 0 and
        // 16 are scratch words that the callees below fill.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // Adding the zero register is a plain copy, so register 16 keeps the second argument alive
        // across calls, just as 17 and 18 do for the fourth and third.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Register 3 gets the node address stored at the third argument and register 2 the word at
        // offset 4 of the second argument; when they match, the first branch is skipped.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16) + 4));
        bool __cond_0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        bool __callWithoutFlag = false;
        do
        {
            if (!__cond_0)
            {
                // Register 2 now holds the address of offset 4 itself, so this test asks whether
                // the node pointer points at that slot rather than at what the slot holds.
                ctx->SetS32(2, ctx->GetS32(16) + 4);
                bool __cond_1 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!__cond_1)
                {
                    ctx->SetU64(31, 0x00243880);
                    // Slot 0 records the node before sub_0046BDF8 runs with it in register 4; the
                    // callee's result in register 2 is kept in register 3 and saved to slot 0 as
                    // well.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    sub_0046BDF8(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // The node and the compared word are reloaded from memory because argument
                    // registers are not kept across the call.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(6) + 16));
                    // This is an unsigned test: register 2 becomes 1 when the reloaded node's
                    // offset-16 word is below the compared word. For example, 5 against 9 gives 1,
                    // which leads on to checking the callee's result the other way round.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(4)) ? 1 : 0));
                    bool __cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!__cond_2)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3) + 16));
                        // With the operands swapped, the compared word must be strictly below
                        // offset 16 of the node from sub_0046BDF8, so equal values such as 9 and 9
                        // fail and fall through to the sub_00243748 path.
                        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // A zero first word in the reloaded node sends control to the shared
                            // tail, which clears register 8. Otherwise sub_00243658 runs here with
                            // the returned node in register 6 and register 8 set to 1.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(6)));
                            bool __cond_3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                            if (__cond_3)
                            {
                                // The flag plus the break jump past the one-pass loop to the
                                // shared tail, which the later fallthrough also uses.
                                __callWithoutFlag = true;
                                break;
                            }
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002438CC);
                            ctx->SetS32(8, 1);
                            sub_00243658(ctx, ram);
                            // Every exit leaves the first argument in register 2 as the result.
                            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                            break;
                        }
                    }
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_00243748 gets frame offset 16 in register 4 and zero in register 7; the
                    // word it leaves there is then copied to where the first argument points.
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x002438E4);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00243748(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 16));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(19), ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    break;
                }
            }
            // Control reaches here when the node pointer equals the word at offset 4 of the second
            // argument or equals that slot's address. The word at offset 20 then decides the path,
            // and zero goes straight to sub_00243748.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16) + 20));
            bool __cond_10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            bool __stackCall = __cond_10;
            if (!__cond_10)
            {
                // For a nonzero word, the node named at offset 4 is tested. If its offset-16 word
                // is below the compared word, the shared tail is chosen; otherwise sub_00243748
                // runs.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(6) + 16));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                __stackCall = ctx->GetU64(2) == ctx->GetU64(0);
                if (!__stackCall)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            if (__stackCall)
            {
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                // On this path the callee's output slot is frame offset 0, which is read back
                // afterwards.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0024393C);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00243748(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(19), ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                break;
            }
            // Falling out of the if sets the flag, so only the breaks above can leave the loop
            // without the shared tail.
            __callWithoutFlag = true;
        }
        while (false);
        // In the shared tail, sub_00243658 gets the result pointer in register 4, the second
        // argument still in 5, whatever node register 6 last held, the compared-word pointer in 7
        // and zero in 8.
        if (__callWithoutFlag)
        {
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00243924);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00243658(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }
        // The saved registers and return address are restored before the 112 bytes are released,
        // so the caller sees registers 16 to 19 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Each node links forward at offset 0 and backward at offset 4, and carries a halfword at 8, a
    /// pointer at 12 and a word at 16; registers 4 and 5 are the destination and source list heads.
    /// </summary>
    public static unsafe void sub_00243968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00243968, ctx, ram)) return;
        // The 224-byte frame holds seven saved 128-bit registers from 112 to 208 and the return
        // address at 96; words at 0, 32, 48 and 80 serve as locals kept in memory.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        // When both heads are the same, everything is skipped and the head is returned unchanged.
        bool __cond_0 = ctx->GetU64(21) == ctx->GetU64(19);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        if (!__cond_0)
        {
            // Register 2 walks the destination from its first node and register 17 walks the
            // source. Both lists are circular, so each walk ends when it returns to its own head.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(21)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(19)));
            while (true)
            {
                bool __cond_15 = ctx->GetU64(2) == ctx->GetU64(21);
                // The destination cursor is parked in slot 0 before the end tests, so after the
                // loop slot 0 marks where overwriting stopped.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29), ctx->GetU32(2));
                if (__cond_15) break;
                bool __cond_16 = !(ctx->GetU64(17) == ctx->GetU64(19));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29)));
                if (!__cond_16) break;
                ctx->SetS32(22, ctx->GetS32(17) + 8);
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(4, ctx->GetS32(17) + 12);
                ctx->SetS32(20, ctx->GetS32(18) + 8);
                ctx->SetS32(3, ctx->GetS32(18) + 12);
                // Equal offset-12 addresses mean the same node; a node copied onto itself skips
                // the pointer exchange.
                bool __cond_1 = ctx->GetU64(4) == ctx->GetU64(3);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 8, (ushort)ctx->GetU32(2));
                if (!__cond_1)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 12));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 12));
                    // Equal pointers also skip the exchange. Otherwise the exchange calls a
                    // routine on the incoming object, then one on the outgoing object, and then
                    // stores the incoming pointer.
                    if (ctx->GetU64(16) != ctx->GetU64(2))
                    {
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 12));
                        }
                        else
                        {
                            // The object's first word addresses a table: offset 16 gives a signed
                            // halfword added to the object pointer to form register 4, and offset
                            // 20 gives the routine. For example, a halfword of 0xFFF8 means -8, so
                            // an object at 0x100 is passed as 0xF8.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(3) + 16));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3) + 20));
                            var __callValue_13 = ctx->GetU64(2);
                            ctx->SetU64(31, 0x002439F0);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect((uint)__callValue_13, ctx, ram);
                            // The destination's old pointer is read after the call, so no value in
                            // register 5 has to survive it.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 12));
                        }
                        // A null old pointer simply takes the new value; otherwise table offsets
                        // 24 and 28 supply the adjustment and routine before the store.
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(18) + 12, ctx->GetU32(16));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(5)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3) + 28));
                            var __callValue_14 = ctx->GetU64(2);
                            ctx->SetU64(31, 0x00243A10);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect((uint)__callValue_14, ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(18) + 12, ctx->GetU32(16));
                        }
                    }
                }
                // Registers 22 and 20 hold each node plus 8, so the extra 8 reaches the word at
                // offset 16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(22) + 8));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(20) + 8, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29)));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3)));
            }
            // The XOR is zero exactly when the source cursor is back at the source head, meaning
            // the source ran out.
            ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(19));
            bool __cond_17 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 22 keeps the source head because the append loop reuses register 19 as
            // scratch.
            ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
            if (!__cond_17)
            {
                // With the source exhausted, the destination nodes from the slot-0 cursor up to
                // the head kept in slot 48 are surplus and are removed one at a time.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 48, ctx->GetU32(21));
                bool __cond_18 = ctx->GetU64(2) == ctx->GetU64(21);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 32, ctx->GetU32(2));
                if (!__cond_18)
                {
                    bool __cond_23;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 32));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 80, ctx->GetU32(2));
                        // The node to remove is found as its successor's backward link, and the
                        // successor is parked in slot 80 so the walk survives the calls below.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 80, ctx->GetU32(3));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3) + 4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16) + 4));
                        // To unlink the node, the predecessor's forward link and the successor's
                        // backward link are pointed past it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(3), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16) + 4));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(3) + 4, ctx->GetU32(2));
                        // A non-null offset-12 pointer gets the outgoing routine from table
                        // offsets 24 and 28.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16) + 12));
                        bool __cond_20 = !(ctx->GetU64(5) == ctx->GetU64(0));
                        if (__cond_20)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(5)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3) + 28));
                            var __callValue_21 = ctx->GetU64(2);
                            ctx->SetU64(31, 0x00243AA4);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect((uint)__callValue_21, ctx, ram);
                        }
                        // A null node is never passed to sub_003C0540.
                        bool __cond_22 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 80));
                        if (!__cond_22)
                        {
                            ctx->SetU64(31, 0x00243AB4);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003C0540(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 80));
                        }
                        // The loop stops once the saved successor is the head. With five
                        // destination nodes and three source nodes, two nodes pass through here.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 48));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 64, ctx->GetU32(2));
                        __cond_23 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 32, ctx->GetU32(2));
                    }
                    while (__cond_23);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 48));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 16, ctx->GetU32(2));
            }
            else
            {
                // With the destination exhausted, each remaining source node is copied into a new
                // node inserted before the destination head. Register 2 still holds the nonzero
                // XOR, so this loop always runs at least once.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29) + 16, ctx->GetU32(21));
                bool __cond_25 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                if (!__cond_25)
                {
                    // sub_001249B0 gets the head plus 8, then 20, 4 and 0. Its result is used as
                    // the new node, whose fields written below span offsets 0 to 19.
                    ctx->SetS32(5, 20);
                    bool __cond_29;
                    do
                    {
                        ctx->SetS32(4, ctx->GetS32(21) + 8);
                        ctx->SetS32(6, 4);
                        ctx->SetU64(31, 0x00243AF8);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001249B0(ctx, ram);
                        ctx->SetS32(20, ctx->GetS32(17) + 8);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8));
                        ctx->SetS32(19, ctx->GetS32(16) + 8);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, (ushort)ctx->GetU32(2));
                        // The copied pointer has no predecessor to release, so only the incoming
                        // routine from table offsets 16 and 20 runs.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 12));
                        bool __cond_27 = ctx->GetU64(5) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(16) + 12, ctx->GetU32(5));
                        if (!__cond_27)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(5)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(3) + 16));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3) + 20));
                            var __callValue_28 = ctx->GetU64(2);
                            ctx->SetU64(31, 0x00243B2C);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect((uint)__callValue_28, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(20) + 8));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(19) + 8, ctx->GetU32(2));
                        // The new node links forward to the head and back to the old last node;
                        // that node and the head then point to it, keeping the ring closed.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(16), ctx->GetU32(18));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 4));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(16) + 4, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 4));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(2), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(18) + 4, ctx->GetU32(16));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
                        __cond_29 = !(ctx->GetU64(17) == ctx->GetU64(22));
                        // Register 5 is reset each pass because it was reused for the copied
                        // pointer and is not kept across the calls.
                        ctx->SetS32(5, 20);
                    }
                    while (__cond_29);
                }
            }
        }
        // The destination head is the result on every path.
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        // Registers are restored from the same offsets they were saved to, then the 224-byte frame
        // is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
