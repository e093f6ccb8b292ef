/*
 * Three routines run on an emulated MIPS register file (`CpuContext`, registers addressed by
 * number) and a flat `ram` image read and written through `Ps2Memory`. Each one first asks
 * `RuntimeDispatcher.CheckEntry` whether to skip its body, then lowers register 29 to build a
 * stack frame, saves the registers it uses, and at the end restores them and hands register 31 to
 * `OnReturn`. `sub_0019FFB0` unlinks one node from a singly linked list with head and tail words.
 * `sub_001A00B8` and `sub_001A01E0` keep a table of 16-byte cells, each holding a word array of
 * object pointers. `sub_001A00B8` calls `sub_001A01E0` to take an object out of the cells its
 * coordinate list names, then appends the object to the cells in a freshly fetched list.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points to a list header (head word at +0, tail word at +4) and register 5 to a
    /// slot holding the node to unlink; nodes link through their word at +4.
    /// </summary>
    public static unsafe void sub_0019FFB0(CpuContext* ctx, byte* ram)
    {
        // When `CheckEntry` returns true nothing below runs, not even the frame setup, so no
        // register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x0019FFB0, ctx, ram)) return;
        // The frame is 80 bytes: registers 16–19 go to +64, +48, +32 and +16, and register 31 to
        // +0. The restore at the end must use the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // Register 0 reads as zero throughout, so adding it is a plain copy and comparing with it
        // is a null test. Register 18 keeps the header and register 19 keeps the slot across the
        // indirect calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // When the head equals the node in the slot, removal happens at the head; otherwise the
        // list is searched for a predecessor.
        bool headDiffers = !(ctx->GetU64(2) == ctx->GetU64(6));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!headDiffers) {
            bool targetIsNull = ctx->GetU64(6) == ctx->GetU64(0);
            // The successor is read before the call, so the new head does not depend on what the
            // call does to the node.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            if (!targetIsNull) {
                // The word at node+60 points to a table: its signed short at +8 is added to the
                // node address to form register 4, and its word at +12 is the call target.
                // Register 5 is set to 3 as the argument.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 60));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 1703936UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            }
            // The head becomes the saved successor; if the node was the only element, that
            // successor is zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
            // The slot is read again after the call. If the tail still equals it, the tail is
            // cleared to zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            if (ctx->GetU64(3) == ctx->GetU64(2)) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
            }
        } else if (ctx->GetU64(16) != ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // If head.next is already the node, register 16 stays on the head as the predecessor
            // and the walk is skipped.
            if (!(ctx->GetU64(2) == ctx->GetU64(6))) {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // The walk stops with register 16 on the node whose next equals the slot value, or
                // on zero if no such node is found. Example: for A→B→C removing C, A.next is B, so
                // register 16 moves to B; B.next is C, so it stops at B.
                while (true)
                {
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    if (ctx->GetU64(2) == ctx->GetU64(3)) {
                        break;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                }
            }
            // A zero predecessor means the node was not found, and nothing is written.
            if (ctx->GetU64(16) != ctx->GetU64(0)) {
                // Register 6 becomes the node being removed, and register 17 becomes that node's
                // successor, or zero when the node itself is zero.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                bool nextIsNull = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                if (!nextIsNull) {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                bool objectIsNull = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!objectIsNull) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 60));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 1704068UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
                // The predecessor is linked past the removed node.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                // If the tail was the removed node, the predecessor becomes the new tail. For
                // A→B→C with tail C, removing C leaves tail B.
                if (ctx->GetU64(2) == ctx->GetU64(3)) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(16));
                }
            }
        }
        // Restores the saved registers from the offsets used at entry and pops the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 points to the cell table (width word at +4, cell base at +8, 16-byte cells with
    /// begin, end and limit words at +0, +4 and +8), and register 5 is the object to place.
    /// </summary>
    public static unsafe void sub_001A00B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A00B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 31 is saved at +16 and the object pointer at +0, because register 5 does not
        // survive calls and the address of this slot is later passed to `sub_001CF338`.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        // The word at object+0 points to a table: its signed short at +24 is added to the object
        // address, and its word at +28 is called. The result in register 2 is a range with begin
        // at +0 and end at +4, made of 8-byte pairs.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint getterTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1704172UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(getterTarget, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        // Pair count = (end − begin) >> 3; for example, begin 0x100 and end 0x118 give 3.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 3);
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // `sub_001A01E0` is called only when the object's current list has at least one pair; it
        // fetches that list itself.
        if (!isEmpty) {
            ctx->SetU64(31, 1704204UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001A01E0(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1704220UL);
        // Register 17 is the append loop's index. It starts at 0 and is kept in a saved register
        // so it survives the calls inside the loop.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001A2CA8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The object's list is fetched again after `sub_001A2CA8` and does not reuse the first
        // result.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1704244UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // An empty list skips the append loop; only register 16 still needs restoring.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 3));
            bool more;
            do
            {
                // Width and base are re-read on every pass. Register 2 holds i*8 from the previous
                // step, so register 3 becomes begin + i*8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                // Cell index = first × width + second, from a signed 32-bit multiply whose low
                // word is kept; LO and HI mirror the product. Example: width 10 and pair (3,4)
                // give 34, which is shifted left 4 to a byte offset of 544 from the base.
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 4));
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                // An unsigned test of end < limit decides whether the cell has room. With room,
                // the object is stored at the old end and end advances by 4.
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                bool isFull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) + 4);
                if (!isFull) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                } else {
                    // Without room, `sub_001CF338` gets the cell in register 4, the current end in
                    // register 5, and in register 6 the address of the stack slot holding the
                    // object.
                    ctx->SetU64(31, 1704360UL);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001CF338(ctx, ram);
                }
                // The pair count is recomputed from the list on every pass, and the loop runs
                // while the unsigned index is below it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 3));
            } while (more);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is the cell table (same layout as in `sub_001A00B8`) and register 5 the object.
    /// For each pair in the object's list, the first matching pointer is removed from that cell.
    /// The list's storage is then detached and passed to `sub_003C0540`.
    /// </summary>
    public static unsafe void sub_001A01E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A01E0, ctx, ram)) return;
        // The frame is 144 bytes: registers 16–20 at +128, +112, +96, +80 and +64, register 31 at
        // +48, and the words at +0, +4 and +8 as a three-word temporary.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // The same table call as in `sub_001A00B8` (short at +24, target at +28) yields the
        // object's pair list, which is kept in register 17.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint getterTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1704472UL);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(getterTarget, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is the pair index, starting at 0.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));
            bool more;
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                // Register 18 takes i + 1 before register 4 is reused as the scan pointer inside
                // the cell.
                ctx->SetS32(18, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 4));
                // Register 16 becomes the cell address, computed as first × width + second,
                // shifted left 4 and added to the base.
                ctx->SetS32(16, ctx->GetS32(6) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // A cell whose begin equals its end holds nothing, so register 2 is simply
                // reloaded with the list end.
                if (ctx->GetU64(4) == ctx->GetU64(2)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                } else {
                    // The scan compares each word from begin with the object (register 19). If end
                    // is reached with no match, the cell is left unchanged.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        if (!(ctx->GetU64(2) == ctx->GetU64(19))) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        } else {
                            // On a match, register 5 is the slot after it. When that slot is below
                            // end, `sub_00463750` gets the match slot, the next slot and the byte
                            // count end − next; for example, begin 0x200, end 0x20C and a match at
                            // 0x204 pass 0x208 and 4.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetS32(5, ctx->GetS32(4) + 4);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            } else {
                                ctx->SetU64(31, 1704612UL);
                                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                                sub_00463750(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            }
                            // End drops by 4 whether or not the call was made. The loop breaks
                            // after the first match, so any later copies of the object in that
                            // cell stay.
                            ctx->SetS32(2, ctx->GetS32(2) + -4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                            break;
                        }
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                        if (ctx->GetU64(4) == ctx->GetU64(2)) {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                // Register 4 becomes i + 1, and the loop continues while that is below the pair
                // count recomputed from the list.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));
            } while (more);
        }
        // The three stack words are zeroed so the swap below leaves the list's begin, end and
        // limit all zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // The list's begin moves to the temporary and is cleared. The end and limit words are then
        // exchanged with the temporary's zeros, so the temporary ends up holding the list's old
        // storage.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool noneBelow = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!noneBelow) {
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            }
        }
        // Register 4 gets the detached begin from the temporary, and it is passed to
        // `sub_003C0540` only when non-zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        if (!isNull) {
            ctx->SetU64(31, 1704796UL);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        }
        // Restores registers 17–20 and 31 from the entry offsets (register 16 was already
        // reloaded) and pops the 144-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
