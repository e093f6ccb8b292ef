/*
 * Walks a fixed table of 15 32-bit object pointers stored 8 bytes into a structure and, for each
 * slot, calls a function found through the word at offset 16 of that object. The first argument of
 * each call is the object address plus a signed 16-bit adjustment read just before the function
 * address. The walkers differ in which offset pair they read (56/60, 80/84, 32/36, 112/116,
 * 240/244), in whether they skip zero slots, and in what they do with the results: fold them into
 * one flag, gather them into a caller's array when sub_001249A0 accepts the slot, or drop them.
 * The small wrappers pass the table address, first argument plus 8, as the second argument to
 * another routine. Apart from sub_00146060, each function reserves a frame below register 29,
 * saves register 31 and the callee-saved registers it uses, and restores them before passing the
 * return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS function 0x00145D30.
    /// </summary>
    public static void sub_00145D30(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this guest address, the body is
        // skipped and no register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00145D30, ctx, ram)) return;
        // The 16-byte frame holds register 31 across the nested call, because loading the return
        // address for sub_00145D50 overwrites it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 gets the guest return address that the callee saves on entry and later hands
        // to OnReturn.
        ctx->SetU64(31, 0x00145D40UL);
        // Register 4 plus 8 is the address of the 15-slot table; register 4 itself is left as it
        // was.
        ctx->SetS32(5, ctx->GetS32(4) + 8);
        sub_00145D50(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // Register 2 still holds the flag from sub_00145D50, so it goes straight back to the
        // caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x00145D50.
    /// </summary>
    public static void sub_00145D50(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in register 2 when each nonzero slot of the table at register 5 answers
        // nonzero. It returns 0 when the table address is zero. Zero slots are skipped and do not
        // affect the result, so a table of 15 zero slots yields 1.
        if (RuntimeDispatcher.CheckEntry(0x00145D50, ctx, ram)) return;
        // The 64-byte frame keeps registers 18, 17 and 16 as full 128-bit values at offsets 16, 32
        // and 48, and register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        // Register 0 always reads as zero, so this copies the table address into register 17,
        // which survives the indirect calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        bool _cond = !(ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero table address returns 0 without reading any slot.
        if (!_cond)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 18 is the running flag, starting at 1 and cleared by the first call that
            // returns zero.
            ctx->SetS32(18, 1);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 16 is the slot index, and register 2 carries its byte offset, index times
            // 4, into each pass.
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
            while (true)
            {
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool _cond1 = ctx->GetU64(5) == ctx->GetU64(0);
                // Index plus one is set before the branch so the skip path reaches the counter
                // update with the same value as the call path.
                ctx->SetS32(2, ctx->GetS32(16) + 1);
                if (!_cond1)
                {
                    // The word at offset 16 of the object points at a descriptor whose halfword at
                    // 56 is the adjustment and whose word at 60 is the function.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16U));
                    // The halfword is sign-extended, so 0xFFF8 becomes -8.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60U));
                    uint _indirectAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00145DA4UL);
                    // The first argument is object plus adjustment: an object at 0x00400000 with
                    // adjustment -8 is passed as 0x003FFFF8.
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_indirectAddr, ctx, ram);
                    // Any nonzero result becomes 1 and zero stays 0, so the AND keeps register 18
                    // at 1 only while every call so far returned nonzero.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    ctx->SetU64(18, ctx->GetU64(18) & ctx->GetU64(2));
                    // The call overwrote register 2, so index plus one is built again.
                    ctx->SetS32(2, ctx->GetS32(16) + 1);
                }
                // The index is masked to 8 bits and the loop ends when it reaches 15, so slots 0
                // through 14 (byte offsets 0 to 56) are visited.
                ctx->SetU64(16, ctx->GetU64(2) & 0xFFUL);
                ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 15UL ? 1 : 0));
                _cond = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                if (!_cond)
                {
                    break;
                }
            }
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // Each saved register is read back from the same frame slot it was written to.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x00145DE0.
    /// </summary>
    public static void sub_00145DE0(CpuContext* ctx, byte* ram)
    {
        // Calls the descriptor function at offsets 80/84 on all 15 slots of the table 8 bytes into
        // the object in register 4 and ignores the results. Neither the table nor the slots are
        // tested for zero, so every slot must hold a readable object pointer.
        if (RuntimeDispatcher.CheckEntry(0x00145DE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The table address lives in register 17 so it outlives the calls.
        ctx->SetS32(17, ctx->GetS32(4) + 8);
        ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        while (true)
        {
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            // Register 6 keeps the object pointer so the adjusted first argument can be formed
            // after the descriptor reads.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84U));
            uint _indirectAddr = ctx->GetU32(5);
            ctx->SetU64(31, 0x00145E1CUL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_indirectAddr, ctx, ram);
            // The index advances within 8 bits; after slot 14 it becomes 15 and the loop ends,
            // leaving register 2 at 15 on return.
            ctx->SetS32(2, ctx->GetS32(16) + 1);
            ctx->SetU64(16, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 15UL ? 1 : 0));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            // The byte offset of the next slot is only computed when the loop goes on.
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x00145E48.
    /// </summary>
    public static void sub_00145E48(CpuContext* ctx, byte* ram)
    {
        // Fills the array at register 5 with results of the offset 32/36 descriptor function. Only
        // slots for which sub_001249A0, called with the object pointer plus 4 and the value 7,
        // returns nonzero are used. Register 6 caps how many results are stored, and register 7
        // points at the word that receives the count.
        if (RuntimeDispatcher.CheckEntry(0x00145E48, ctx, ram)) return;
        // The 112-byte frame saves registers 16 to 21 as 128-bit values and register 31 at offset
        // 0.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        // Arguments move into callee-saved registers so they survive each call. Register 17 is the
        // count pointer, 20 the capacity, 21 the output array, 19 the table address and 18 the
        // slot index.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(4) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The count in memory is set to zero before any slot is examined, so on return it reflects
        // only this pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
        while (true)
        {
            // Register 5 gets 7 as the second argument to sub_001249A0. sub_00145F20 passes 6
            // here, the only other difference apart from return addresses.
            ctx->SetS32(5, 7);
            // Register 16 keeps the slot address so the object pointer can be read again after
            // sub_001249A0 returns.
            ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x00145E9CUL);
            // The slot value is used as it is, with no zero test, before adding 4.
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            sub_001249A0(ctx, ram);
            // A zero result from sub_001249A0 skips the slot completely.
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(18) + 1);
            if (!_cond)
            {
                // The count is read again from memory each time, so the word behind register 7 is
                // its only copy.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // This is an unsigned compare with the capacity. With capacity 2 and three
                // accepted slots, results land at indices 0 and 1 and the third slot is not
                // called, leaving the count at 2. Capacity 0 stores nothing.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(20) ? 1 : 0));
                bool _cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + 1);
                if (!_cond1)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16U));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36U));
                    uint _indirectAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00145ECCUL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_indirectAddr, ctx, ram);
                    // The call result in register 2 is stored at array base plus count times 4,
                    // then the count is written back plus one.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
                    ctx->SetS32(2, ctx->GetS32(18) + 1);
                }
            }
            // The loop ends the same way as the other walkers: the 8-bit index stops at 15.
            ctx->SetU64(18, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(3, (ulong)(ctx->GetU64(18) < 15UL ? 1 : 0));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x00145F20.
    /// </summary>
    public static void sub_00145F20(CpuContext* ctx, byte* ram)
    {
        // Does the same collection as sub_00145E48, with 6 instead of 7 passed to sub_001249A0.
        // The array, capacity and count pointer arrive in registers 5, 6 and 7 in the same way.
        if (RuntimeDispatcher.CheckEntry(0x00145F20, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(4) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
        while (true)
        {
            ctx->SetS32(5, 6);
            ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x00145F74UL);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            sub_001249A0(ctx, ram);
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(18) + 1);
            if (!_cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // With capacity 1, the first accepted slot fills index 0, and every later accepted
                // slot is passed over without calling its descriptor function.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(20) ? 1 : 0));
                bool _cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + 1);
                if (!_cond1)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16U));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36U));
                    uint _indirectAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00145FA4UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_indirectAddr, ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    // The stored result comes from the indirect call, not from sub_001249A0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
                    ctx->SetS32(2, ctx->GetS32(18) + 1);
                }
            }
            ctx->SetU64(18, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(3, (ulong)(ctx->GetU64(18) < 15UL ? 1 : 0));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x00145FF8.
    /// </summary>
    public static void sub_00145FF8(CpuContext* ctx, byte* ram)
    {
        // Does the same unconditional walk as sub_00145DE0 through the descriptor pair at 112 and
        // 116. All 15 slots must hold readable object pointers, and the results are dropped.
        if (RuntimeDispatcher.CheckEntry(0x00145FF8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(17, ctx->GetS32(4) + 8);
        ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        while (true)
        {
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16U));
            // The signed halfword at 112 is the adjustment and the word at 116 is the function.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116U));
            uint _indirectAddr = ctx->GetU32(5);
            ctx->SetU64(31, 0x00146034UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_indirectAddr, ctx, ram);
            ctx->SetS32(2, ctx->GetS32(16) + 1);
            ctx->SetU64(16, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 15UL ? 1 : 0));
            // Stops once the masked index reaches 15.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x00146060.
    /// </summary>
    public static void sub_00146060(CpuContext* ctx, byte* ram)
    {
        // Adds 48 to register 29, releasing a 48-byte frame, then goes on into sub_00146068
        // without setting register 31. On its normal path sub_00146068 then passes the return
        // address present on entry here to OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x00146060, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00146068(ctx, ram);
    }

    /// <summary>
    /// MIPS function 0x00146068.
    /// </summary>
    public static void sub_00146068(CpuContext* ctx, byte* ram)
    {
        // Passes the table address, register 4 plus 8, to sub_00133248 as the second argument and
        // leaves register 2 as that call left it.
        if (RuntimeDispatcher.CheckEntry(0x00146068, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00146078UL);
        ctx->SetS32(5, ctx->GetS32(4) + 8);
        sub_00133248(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x00146088.
    /// </summary>
    public static void sub_00146088(CpuContext* ctx, byte* ram)
    {
        // Has the same wrapper shape, handing the table address to sub_001460A8.
        if (RuntimeDispatcher.CheckEntry(0x00146088, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00146098UL);
        ctx->SetS32(5, ctx->GetS32(4) + 8);
        sub_001460A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// MIPS function 0x001460A8.
    /// </summary>
    public static void sub_001460A8(CpuContext* ctx, byte* ram)
    {
        // Calls the descriptor function at offsets 240/244 on each nonzero slot of the table in
        // register 5 and drops the results. A zero table address skips the walk, leaving register
        // 2 untouched.
        if (RuntimeDispatcher.CheckEntry(0x001460A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        // Register 0 is zero, so this copies the table address into register 17.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool _cond = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_cond)
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
            bool _loop;
            // The first pass needs no test because the index starts at 0, below 15.
            do
            {
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool _cond1 = ctx->GetU64(5) == ctx->GetU64(0);
                // Index plus one is set before the branch so zero slots reach the counter update
                // with the right value.
                ctx->SetS32(2, ctx->GetS32(16) + 1);
                if (!_cond1)
                {
                    // Here register 2 holds the descriptor pointer and register 3 takes the
                    // target, unlike the register use in sub_00145D50.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16U));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244U));
                    uint _indirectAddr = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001460ECUL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_indirectAddr, ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(16) + 1);
                }
                // The masked index ends the loop after slot 14.
                ctx->SetU64(16, ctx->GetU64(2) & 0xFFUL);
                ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 15UL ? 1 : 0));
                _loop = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
            } while (_loop);
        }
        // Registers 16 and 17 come back from offsets 32 and 16, matching how they were saved on
        // entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
