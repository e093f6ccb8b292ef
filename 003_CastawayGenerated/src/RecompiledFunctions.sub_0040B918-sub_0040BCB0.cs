/*
 * Each function works on the register context `ctx` and the memory block `ram`, and takes its
 * arguments in registers 4 and 5. Some return a result in register 2. Before each direct call, the
 * caller sets register 31, and every function ends by handing register 31 to OnReturn. The
 * functions cover a four-float field setter that notifies only on change, and unlinking a node
 * from an owner's doubly linked list with a clamped count. They also include a block pool that
 * moves 16-byte-header blocks between a free list and a used list, and walks over an owner's list
 * through a cursor word. All shared state lives in `ram` at fixed offsets from the pointers passed
 * in.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public unsafe static partial class RecompiledFunctions
{
    /// <summary>
    /// Compares the four 32-bit floats at register 5 with the four at object+80, where register 4
    /// is the object. Only if one differs does it copy all four in, call sub_003FE540 and
    /// sub_003FE680 on the object, and then make an indirect call found through the word at
    /// object+156.
    /// </summary>
    public static void sub_0040B918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40B918, ctx, ram)) return;
        // Prologue: allocate 32-byte stack frame at 0x0040B918
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // Register 16 is saved before it is overwritten with the object pointer, and the epilogue
        // restores it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Register 0 reads as zero throughout, so x+0 copies a register and 0+0 clears it.
        // Register 3 starts at 0 and becomes the "changed" flag.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        // The first comparison pairs word 0 of the source (F0) with object+80 (F1). The chain of
        // comparisons stops at the first mismatch.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        bool _ifCond0 = !ctx->Cop1Condition;
        ctx->SetS32(2, ctx->GetS32(16) + 80);
        bool _allEqual = false;
        // Example: if words 0 and 1 match but word 2 differs, the third comparison fails,
        // `_allEqual` stays false, and register 3 is set to 1.
        if (!_ifCond0)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    _allEqual = ctx->Cop1Condition;
                }
            }
        }
        if (!_allEqual)
        {
            ctx->SetS32(3, 1);
        }
        // If register 3 is still zero, all four values were equal, and the copy, the calls and the
        // indirect call are all skipped.
        bool _ifCond1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(16) + 80);
        if (!_ifCond1)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // Register 4 gets the object pointer as the argument to sub_003FE540. The copy writes
            // word 0 through register 16 and words 1 to 3 through register 2; both address
            // object+80.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            // Register 31 is loaded before each call, and the callee passes it to OnReturn.
            ctx->SetU64(31, 4241856);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
            sub_003FE540(ctx, ram);
            ctx->SetU64(31, 4241864);
            // Register 4 is set again from register 16, which this function saved, rather than
            // relying on its value after the first call.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003FE680(ctx, ram);
            // The word at object+156 points to a table. The signed 16-bit value at +40 is added to
            // the object pointer to form the argument, and the word at +44 is the target. Example:
            // object 1000 with halfword -8 passes 992.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
            var _tgt2 = ctx->GetU32(3);
            ctx->SetU64(31, 4241884);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_tgt2, ctx, ram);
        }
        // Restores registers 16 and 31 from the frame and releases the 32 bytes before returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Unlinks the node in register 5 from the owner in register 4 through sub_0040BA80. It may
    /// then call a hook at owner+148 on node+8. Finally, it frees the node into a pool with
    /// sub_0040BB58 unless the word at node+12 is negative.
    /// </summary>
    public static void sub_0040BA08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BA08, ctx, ram)) return;
        // Prologue: allocate 48-byte stack frame at 0x0040BA08
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Registers 16 (owner) and 17 (node) hold the arguments across the calls, because
        // registers 4 and 5 are reused.
        ctx->SetU64(31, 4241956);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_0040BA80(ctx, ram);
        // The word at owner+148 is used as a call target, and zero means there is no hook.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            bool _ifCond2 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is replaced by the word at node+12 right after node+8 is tested, so the
            // shift below works on node+12, not node+8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            if (!_ifCond2)
            {
                // An arithmetic shift by 30 gives zero only for 0 through 1073741823. Example: 5
                // >> 30 = 0 leads to the hook call, while -1 >> 30 = -1 and 1073741824 >> 30 = 1
                // skip it.
                ctx->SetS32(2, ctx->GetS32(2) >> 30);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                }
                else
                {
                    var _tgt3 = ctx->GetU32(3);
                    ctx->SetU64(31, 4242000);
                    ctx->SetS32(4, ctx->GetS32(17) + 8);
                    RuntimeDispatcher.CallIndirect(_tgt3, ctx, ram);
                    // node+12 is read again after the hook, so the sign test sees whatever the
                    // hook left there.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                }
            }
        }
        // The sign test is taken before register 2 is replaced by the constant base used on the
        // next lines.
        bool _ifCond3 = ctx->GetS64(2) < 0;
        ctx->SetS32(2, 4849664);
        if (!_ifCond3)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4242024);
            // The pool pointer comes from a fixed word: the constant in register 2 plus an offset
            // that wraps modulo 2^32 to a small negative displacement. Register 5 still holds the
            // node, so sub_0040BB58 treats node-16 as its header.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966852));
            sub_0040BB58(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Removes the node in register 5 from a doubly linked list owned by register 4. The head is at
    /// +136, the tail at +140 and the count at +132. In each node, word 0 is next and word 4 is
    /// prev.
    /// </summary>
    public static void sub_0040BA80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BA80, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136));
        // The head and tail are updated only when the node is one of them; removing a middle node
        // leaves both unchanged.
        if (ctx->GetU64(5) != ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));
            // Removing the tail moves the tail back to the node's prev.
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140, ctx->GetU32(2));
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            bool _hasNext = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136, ctx->GetU32(2));
            // If the removed head had no successor, the list is now empty, so the tail is cleared
            // as well.
            if (!_hasNext)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140, ctx->GetU32(0));
            }
        }
        // Sets the prev node's next and the next node's prev to bypass the node. Each side is
        // skipped when that neighbour is null.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        }
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132));
        }
        // The count is decremented but clamped at zero: a count of 0 becomes -1, and the -1 is
        // then overwritten with 0.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(2));
        if (ctx->GetS64(2) < 0)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(0));
        }
        // The node's next and prev are cleared, so it no longer points at its former neighbours.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the first block from the free list at pool+12 (linked through word 0) and pushes it
    /// onto the used list at pool+16 (word 0 next, word 4 prev). It increments pool+8 and returns
    /// block+16. Example: a block at 2000 returns 2016, and its old word 0 becomes the new free
    /// head.
    /// </summary>
    public static void sub_0040BB08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BB08, ctx, ram)) return;
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // The previous used head gets its prev pointed at the new block only when the
                    // used list was non-empty.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(5));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                ctx->SetS32(2, ctx->GetS32(5) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(5));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Returns 0 when the pool pointer is null or the free list is empty.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the payload in register 5 to the pool in register 4, with the header at payload-16
    /// held in register 6. If pool+8 is zero, it returns -1 and changes nothing. Otherwise it
    /// unlinks the header from the used list, pushes it onto the free list, decrements the count
    /// and returns 0.
    /// </summary>
    public static void sub_0040BB58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BB58, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(6, ctx->GetS32(5) + -16);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, -1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (ctx->GetU64(6) != ctx->GetU64(2))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        else
        {
            // The offset 4294967280 wraps modulo 2^32 to -16, so this addresses the header's word
            // 0, the same word as register 6 does. Removing the used head advances pool+16 to the
            // header's next.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        // Register 3 holds the header's prev. When it is non-null, its next is set to the header's
        // next.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280));
        }
        // Register 3 now holds the header's next. When it is non-null, its prev is set to the
        // header's prev; the header's prev is cleared in both cases.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        // Header word 0 switches from a used-list link to a free-list link. Unlike sub_0040BA80,
        // the count here is not clamped.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294967280, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 64 and continues into sub_0040BBD8 with the other registers
    /// unchanged, so that function builds its frame 64 bytes higher.
    /// </summary>
    public static void sub_0040BBD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BBD0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_0040BBD8(ctx, ram);
    }

    /// <summary>
    /// Register 4 points at a word holding the owner. The loop walks the owner's list from the head
    /// at +136, using the cursor at owner+144. In each node, word 8 is an item and word 0 is next.
    /// For each item it calls sub_003FFBE0, an optional callback at item+164, sub_0040BCB8 and
    /// sub_003FFD20. It stops at a null cursor or at the first node whose item word is zero.
    /// </summary>
    public static void sub_0040BBD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BBD8, ctx, ram)) return;
        // Prologue: allocate 48-byte stack frame at 0x0040BBD8
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool _isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        if (!_isNull)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136));
            // The cursor is reset to the head and is stored in the owner, not in a register, so
            // the called functions can read or move it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 144, ctx->GetU32(2));
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The slot at stack+0 holds the current item, or 0 when the cursor is null.
                    // Its address is later passed to sub_003FFD20.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(31, 4242452);
                // The cursor moves to the next node before any call, so the next pass resumes from
                // the node that followed unless a callee rewrites owner+144. Register 5 carries
                // that next node into sub_003FFBE0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 144, ctx->GetU32(5));
                sub_003FFBE0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164));
                // The callback at item+164 is skipped when it is zero. When it is called, it gets
                // item+168 in register 4 and the item in register 5.
                bool _noCallback = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!_noCallback)
                {
                    var _tgt4 = ctx->GetU32(2);
                    ctx->SetU64(31, 4242476);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 168));
                    RuntimeDispatcher.CallIndirect(_tgt4, ctx, ram);
                    // Register 5 is reloaded from the stack slot after the callback, so
                    // sub_0040BCB8 still receives the item.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                ctx->SetU64(31, 4242488);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0040BCB8(ctx, ram);
                ctx->SetU64(31, 4242496);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003FFD20(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If register 4 is non-null, sets the owner's cursor at +144 to the head and advances it along
    /// word 0 while each node's word 8 is non-zero. The cursor is left at the first node whose word
    /// 8 is zero, or at null. Example: items nonzero, nonzero, zero leaves the cursor on the third
    /// node.
    /// </summary>
    public static void sub_0040BC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BC78, ctx, ram)) return;
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136));
            while (true)
            {
                // The cursor is stored on every step, so its final value is wherever the walk
                // stopped.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 144, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                }
                if (ctx->GetU64(5) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 80 and continues into sub_0040BCB8 with the other registers
    /// unchanged.
    /// </summary>
    public static void sub_0040BCB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40BCB0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        sub_0040BCB8(ctx, ram);
    }
}
