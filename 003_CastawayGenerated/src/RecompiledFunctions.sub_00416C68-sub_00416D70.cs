/*
 * Two routines work on numbered MIPS registers in ctx and emulated memory in ram, managing linked
 * nodes of five 32-bit words attached to an object passed in register 4. Each node comes from
 * sub_00412C50, whose first argument is the word at 0x590000 + 28656. sub_00416C68 builds a
 * three-node chain, records the first two nodes at object offsets 3384 and 3388, and returns the
 * third in register 2. sub_00416D70 searches the list headed at offset 3388, either takes an entry
 * that fits exactly or splits off a new node, and returns the chosen value or zero. Both follow
 * MIPS register use: 29 is the stack pointer, 31 the return address, 0 reads as zero, and
 * registers 16 and up are saved and restored in full 128 bits.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00416C68 at 0x00416C68
    public static void sub_00416C68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped before any
        // frame is built, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x416C68, ctx, ram)) return;

        // Reserves an 80-byte frame: the return address goes at offset 0 and registers 16 to 19 go
        // at 64, 48, 32 and 16 as full 128-bit values, so their upper halves survive as well.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu
        ctx->SetS32(5, 20); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq
        // Register 18 keeps the base 5832704 (0x590000) through the calls. The argument word at
        // base + 28656 is read again before each call because callees may change register 4.
        ctx->SetS32(18, 5832704); // lui
        // Register 19 keeps the object pointer from register 4 through all three calls.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28656)); // lw
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        // 4287640 is 0x416C98, the return point in this routine after the call, which the callee
        // passes to OnReturn.
        ctx->SetU64(31, 4287640); // jal
        ctx->SetS32(6, 8); // addiu
        sub_00412C50(ctx, ram);
        // The first node from register 2 is kept in register 17, and its five words at offsets 0
        // to 16 are zeroed before the next call.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28656)); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0)); // sw
        ctx->SetS32(5, 20); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0)); // sw
        ctx->SetS32(6, 8); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0)); // sw
        ctx->SetU64(31, 4287684); // jal
        // Records the first node at object offset 3384 before the second call runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 3384, ctx->GetU32(17)); // sw
        sub_00412C50(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28656)); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0)); // sw
        ctx->SetS32(5, 20); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0)); // sw
        ctx->SetS32(6, 8); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0)); // sw
        ctx->SetU64(31, 4287728); // jal
        // The second node goes to object offset 3388, the list head that sub_00416D70 searches.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 3388, ctx->GetU32(16)); // sw
        sub_00412C50(ctx, ram);
        // The third node stays in register 2 and nothing later overwrites it, so it is also the
        // value this routine returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0)); // sw
        ctx->SetS32(5, 20480); // lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0)); // sw
        ctx->SetS32(3, 131072); // lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0)); // sw
        // This gives 131072 | 20544 = 151616 (0x25040), the offset-16 value for the second node.
        // Below, register 4 becomes 2031616 | 65472 = 2097088 (0x1FFFC0) for the third node, and
        // register 5 holds 20480 for the first.
        ctx->SetU64(3, ctx->GetU64(3) | 20544); // ori
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0)); // sw
        ctx->SetS32(4, 2031616); // lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0)); // sw
        ctx->SetU64(4, ctx->GetU64(4) | 65472); // ori
        // Links the chain through offset 0 (previous) and offset 4 (next): first.next = second,
        // second.prev = first, second.next = third, third.prev = second. Offsets 8 and 12 stay
        // zero on all three nodes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(5)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(3)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16)); // sw
        // Saved registers and the return address are restored before the last four stores, which
        // use only registers 2 and 4, and the restore does not touch those.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        // The third node gets value 2097088, no next node, and zero at offsets 8 and 12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(4)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0)); // sw
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00416D70 at 0x00416D70
    public static void sub_00416D70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the routine returns at once
        // with no frame built.
        if (RuntimeDispatcher.CheckEntry(0x416D70, ctx, ram)) return;

        // Builds a 144-byte frame: offset 0 holds the object pointer for the second indirect call,
        // offset 16 the return address, and offsets 32 to 128 registers 16 to 22.
        ctx->SetS32(29, ctx->GetS32(29) + -144); // addiu
        ctx->SetS32(2, 5832704); // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17)); // sq
        // Arguments move into saved registers: 17 takes the object from register 4, 21 the amount
        // from register 5, and 18 the output pointer from register 6. Register 22 keeps base
        // 0x590000, and register 20, the result, starts at zero.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21)); // sq
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22)); // sq
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0)); // addu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656)); // lw
        ctx->SetS32(6, 8); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16)); // sq
        ctx->SetS32(5, 20); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19)); // sq
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd
        ctx->SetU64(31, 4287932); // jal
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        sub_00412C50(ctx, ram);
        // The spare node from sub_00412C50 is zeroed and kept in both register 16 and register 19.
        // Register 19 is later passed to sub_00412CE0, and it is cleared only when the split
        // branch keeps this node.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        // Register 5 becomes -65536 | 65535 = -1, and it is still the second argument when the
        // first indirect call runs.
        ctx->SetS32(5, -65536); // lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0)); // sw
        ctx->SetU64(5, ctx->GetU64(5) | 65535); // ori
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0)); // sw
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17)); // sw
        // Dispatches through the object's first word. A signed 16-bit adjustment at table offset
        // 16 is added to the object pointer to form register 4, and the word at table offset 20 is
        // the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4287992); // jalr
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // Reads the list head at object offset 3388. The output slot is zeroed first, so a search
        // that finds nothing leaves zero there.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3388)); // lw
        var listIsEmpty = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0)); // sw
        if (!listIsEmpty) // bne
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)); // lw
            while (true)
            {
                // Slack = next.value (offset 16 of the node at offset 4) − current.value − amount.
                // For values 0x1000 and 0x1800: amount 0x200 gives 0x600 and a split, 0x800 gives
                // 0 and an exact take, and 0x900 gives −0x100, so the search moves on.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16)); // lw
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16)); // lw
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4)); // subu
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(21)); // subu
                if (ctx->GetS64(3) < 0) // bltz
                {
                    // When the slack is negative, the search advances along offset 12. A null link
                    // ends it with register 20 still zero.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12)); // lw
                }
                else
                {
                    if (ctx->GetU64(3) == ctx->GetU64(0)) // beq
                    {
                        // On an exact fit the node is unlinked from the offset 8/12 list. If it
                        // has no predecessor, its successor becomes the new head at object offset
                        // 3388; both links are then cleared.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)); // lw
                        var previousIsNull = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12)); // lw
                        if (!previousIsNull) // bne
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(2)); // sw
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 3388, ctx->GetU32(2)); // sw
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12)); // lw
                        if (ctx->GetU64(3) == ctx->GetU64(0)) // beq
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0)); // sw
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)); // lw
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(2)); // sw
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0)); // sw
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0)); // sw
                        // The result is the node's own offset-16 value. Register 19 still points
                        // at the spare node.
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16)); // lw
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(6)); // sw
                        break;
                    }
                    // On a split, the spare node is inserted after the current node in the offset
                    // 0/4 chain with value current.value + slack, which equals next.value − amount
                    // (0x1600 in the example).
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6)); // sw
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0)); // addu
                    // Register 19 is cleared so the node just kept is not passed on to
                    // sub_00412CE0.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)); // lw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); // sw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); // sw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0)); // sw
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16)); // lw
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2)); // sw
                    // After these two stores, next.prev and current.next both point at the
                    // inserted node.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)); // lw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16)); // sw
                    ctx->SetU64(31, 4288160); // jal
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(16)); // sw
                    // sub_00432430 receives the object in register 4 and the current node in
                    // register 5.
                    sub_00432430(ctx, ram);
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)); // lw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16)); // sw
                    break;
                }
                // Only the negative-slack path reaches this check, since the other two branches
                // break out.
                if (ctx->GetU64(6) == ctx->GetU64(0)) // beq
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)); // lw
            }
        }
        // sub_00412CE0 gets the global word and register 19, which holds the unused spare node, or
        // zero after a split.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28656)); // lw
        ctx->SetU64(31, 4288192); // jal
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // addu
        sub_00412CE0(ctx, ram);
        // The object pointer is read again from the frame. The second indirect call uses table
        // offsets 24 and 28 in the same way the first call uses 16 and 20.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4288216); // jalr
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        // Returns register 20: the chosen value, or zero when the list was empty or no entry fit.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0)); // addu
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 144); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
