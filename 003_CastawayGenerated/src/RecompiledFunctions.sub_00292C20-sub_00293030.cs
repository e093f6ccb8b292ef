/*
 * Routines keyed by the address in their names, working on the register file in CpuContext and the
 * flat RAM byte array, with register numbers following the MIPS convention: 29 is the stack
 * pointer, 31 the return address, 4 to 7 the arguments, 2 the result, and 16 to 19 are preserved
 * across calls. Each method first asks RuntimeDispatcher.CheckEntry and skips its body when that
 * returns true. All but sub_00293030 carve a stack frame from register 29, spill the preserved
 * registers and register 31 into RAM, and restore them before handing register 31 to
 * RuntimeDispatcher.OnReturn. Several routines treat register 4 as an object pointer and read
 * fields at fixed offsets such as 196, 200, 256, 260 and 944, and three of them walk the word
 * array at offset 200, bounded by a count held in the global word at 4784128 plus 10180. Arguments
 * and results pass only through ctx and ram, so every register a callee writes is visible to the
 * caller afterwards.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Tests sub_001249A0 on the block at object+256 with argument 6. When the result is nonzero,
    /// it resolves a value for the index in register 5 through sub_002509F8. If neither the slot at
    /// object+196 nor the slot at object+200 for that index is set, it calls sub_00282B38 with the
    /// object, that value, the index and zero.
    /// </summary>
    public static unsafe void sub_00292C20(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292c20
        if (RuntimeDispatcher.CheckEntry(0x00292C20u, ctx, ram)) return;
        // Uses a 48-byte frame with the return address at offset 0, register 17 at 16 and register
        // 16 at 32; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Registers 16 and 17 keep the object pointer and the index across the calls below,
        // because argument registers 4 and 5 are overwritten for each call; adding register 0
        // makes each of these a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 256);
        // Register 31 is loaded with the address just past the call; the copy saved in the frame
        // above is what later restores this routine's own return address.
        ctx->SetU64(31, 0x00292c44);
        ctx->SetS32(5, 6);
        sub_001249A0(ctx, ram);
        // A zero result from sub_001249A0 skips every lookup and goes straight to the epilogue.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, 5308416);
        // Multiplies the index by 64 because entries in the table read next are 64 bytes apart, so
        // index 3 gives byte offset 192.
        ctx->SetS32(3, (int)(uint)ctx->GetU32(17) << 6);
        // Reads the table base from the global word at 5308416 plus 19484, reusing register 2 as
        // scratch.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19484));
        ctx->SetU64(31, 0x00292c5c);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        sub_002509F8(ctx, ram);
        // Keeps the result of sub_002509F8 in register 5 as the second argument for sub_00282B38;
        // nothing between here and that call writes register 5.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // Multiplies the index by 4 to address one 32-bit slot, so index 3 reads the word 12 bytes
        // into the array whose pointer sits at object+196.
        ctx->SetS32(4, (int)(uint)ctx->GetU32(17) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // A nonzero slot ends the routine without further calls; the same test is then repeated on
        // the array at object+200 with the same byte offset in register 4.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00292c9c);
        // Passes zero as the fourth argument.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00282B38(ctx, ram);
        }
        }
        }
        else
        {
        // Delay slot
        ctx->SetS32(2, 5308416);
        }
        // The epilogue runs on every path and releases the same 48 bytes the prologue took.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tests sub_001249A0 on object+256 first with 12 and then with 11. Only when the first result
    /// is nonzero and the second is zero does it update the object's fields and call sub_002704A8
    /// with 8; otherwise it just restores and returns.
    /// </summary>
    public static unsafe void sub_00292CB0(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292cb0
        if (RuntimeDispatcher.CheckEntry(0x00292CB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, 12);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 17 keeps object+256 because register 4 is clobbered by each call; it is copied
        // back into register 4 before the second test.
        ctx->SetS32(17, ctx->GetS32(16) + 256);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00292cd4);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00292ce8);
        ctx->SetS32(5, 11);
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // A nonzero word at object+936 is passed to sub_00294BD8. In both branches the word at
        // object+256 is read only afterwards, so any change the call makes to it is kept.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 936));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256));
        }
        else
        {
        ctx->SetU64(31, 0x00292d04);
        sub_00294BD8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 948));
        // Sets bit 11 (value 2048) in the word from object+256, so 5 becomes 2053. The store
        // happens in both branches below, so the bit is written whether or not object+948 is set.
        ctx->SetU64(2, ctx->GetU64(2) | 2048);
        // Clears the field at object+252 before the updated word goes back to object+256.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 252, ctx->GetU32(0));
        // The nonzero word at object+948 is still in register 4, so it becomes the argument to
        // sub_00279AB8 and is cleared right after the call.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256, ctx->GetU32(2));
        ctx->SetU64(31, 0x00292d24);
        sub_00279AB8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 948, ctx->GetU32(0));
        }
        else
        {
        // Delay slot
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256, ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x00292d30);
        // Passes 8 as the only argument to sub_002704A8. Each of the three branches restores
        // register 16 separately before the shared epilogue.
        ctx->SetS32(4, 8);
        sub_002704A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
        // Delay slot
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        }
        else
        {
        // Delay slot
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the pointer at object+944. When it is nonzero, follows its first word to a table whose
    /// entry at +88 holds a signed 16-bit offset and at +92 a routine address, then calls that
    /// address with the pointer plus the offset in register 4. When the pointer is zero, nothing is
    /// called and register 2 is left unchanged.
    /// </summary>
    public static unsafe void sub_00292D48(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292d48
        if (RuntimeDispatcher.CheckEntry(0x00292D48u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 944));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // Sign extension from 16 bits lets the offset be negative: -8 places the argument 8 bytes
        // below the pointer.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92));
        var target = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x00292d70);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        // Control goes through RuntimeDispatcher.CallIndirect, and whatever the callee leaves in
        // register 2 stays as this routine's result.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
        // Delay slot
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Dispatches the same way through the table entries at +96 and +100. It returns 1 in register
    /// 2 when the pointer at object+944 is zero, and otherwise whatever the called routine leaves
    /// in register 2.
    /// </summary>
    public static unsafe void sub_00292D80(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292d80
        if (RuntimeDispatcher.CheckEntry(0x00292D80u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 944));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        // Delay slot
        ctx->SetS32(2, 1);
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
        var target = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x00292dac);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For each index below the global count, reads slot i of the word array at object+200. Each
    /// nonzero slot is passed in register 4 to sub_0012F458, together with a float from RAM in FPU
    /// register 12. A zero count skips the array entirely.
    /// </summary>
    public static unsafe void sub_00292DC8(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292dc8
        if (RuntimeDispatcher.CheckEntry(0x00292DC8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 16 is the loop index starting at 0, and register 19 keeps the global base so
        // the count can be read again after each call.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
        ctx->SetS32(18, 4849664);
        // The array pointer is read again on every pass (also at the loop's end), so a callee that
        // replaces the array at object+200 is seen on the next index.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        while (true)
        {
        ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180));
        ctx->SetU64(31, 0x00292e1c);
        // Adding 4294966724 wraps in 32 bits and subtracts 572, so the float comes from 4849664 -
        // 572 = 4849092. It is reloaded before every call, so a callee that changes FPU register
        // 12 does not affect the next call.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294966724u));
        sub_0012F458(ctx, ram);
        // Reads the count again after the call, so a count changed by the callee moves the loop
        // bound.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180));
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180));
        }
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        // Uses an unsigned comparison: with a count of 3 the loop visits indices 0, 1 and 2 (byte
        // offsets 0, 4, 8) and stops when the index reaches 3.
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the same array at object+200 under the same global count, but passes each nonzero slot
    /// to sub_001451C0 as its only argument, with no FPU value. The 64-byte frame saves three
    /// preserved registers.
    /// </summary>
    public static unsafe void sub_00292E50(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292e50
        if (RuntimeDispatcher.CheckEntry(0x00292E50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        while (true)
        {
        ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
        // Register 2 is loaded with the count before the call and read again after it, since the
        // callee may overwrite register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
        ctx->SetU64(31, 0x00292e9c);
        sub_001451C0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
        }
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards register 4 unchanged to sub_00293560 with register 5 forced to zero; the other
    /// argument registers pass through as received.
    /// </summary>
    public static unsafe void sub_00292EC8(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292ec8
        if (RuntimeDispatcher.CheckEntry(0x00292EC8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00292ed8);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00293560(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00293318 with all argument registers exactly as received, saving only its own
    /// return address on the stack.
    /// </summary>
    public static unsafe void sub_00292EE8(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292ee8
        if (RuntimeDispatcher.CheckEntry(0x00292EE8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00292ef8);
        sub_00293318(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same loop as sub_00292DC8, guarded by the word at object+944: a zero there skips
    /// the walk even when the global count is nonzero.
    /// </summary>
    public static unsafe void sub_00292F08(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292f08
        if (RuntimeDispatcher.CheckEntry(0x00292F08u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 944));
        // Register 3 receives the global base before the test but is used only inside the guarded
        // branch.
        ctx->SetS32(3, 4784128);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180));
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(18, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        while (true)
        {
        ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180));
        ctx->SetU64(31, 0x00292f64);
        // The address wraps to 4849664 - 572, the same float source used by sub_00292DC8.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294966724u));
        sub_0012F458(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180));
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180));
        }
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        }
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Chooses its work from the word at object+260: values 0 to 4 select a word from a table of
    /// routine addresses, and any other value returns without calling anything. Register 5 is kept
    /// in register 17 and passed as the second argument to each chosen routine.
    /// </summary>
    public static unsafe void sub_00292F98(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00292f98
        if (RuntimeDispatcher.CheckEntry(0x00292F98u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 260));
        // Because the comparison is unsigned, a negative value such as -1 reads as a huge number
        // and is rejected along with 5 and above.
        ctx->SetU64(2, ctx->GetU64(3) < 5ul ? 1UL : 0UL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(uint)ctx->GetU32(3) << 2);
        // The table base is 5046272 - 29472 = 5016800, and a value of 2 reads the word 8 bytes in.
        ctx->SetS32(2, ctx->GetS32(2) + -29472);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var target = ctx->GetU32(4);
        // The loaded word is matched against three addresses; any other word goes to
        // RuntimeDispatcher.JumpIndirect, and the method returns at once.
        switch (target)
        {
            case 0x00292fd8: // jumptable[0]
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00292fe4);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002834D8(ctx, ram);
                break;
            // Calls sub_002834D8 and then sub_00283858, reloading registers 4 and 5 from 16 and 17
            // before the second call because the first may overwrite them.
            case 0x00292fec: // jumptable[1]
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00292ff8);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002834D8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00293004);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00283858(ctx, ram);
                break;
            case 0x0029300c: // jumptable[2]
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00293018);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00283708(ctx, ram);
                break;
            default:
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces register 2 with the word at register 2 plus 136 and continues directly in
    /// sub_00293038, with no frame and no OnReturn of its own; register 2 must hold a readable
    /// address on entry.
    /// </summary>
    public static unsafe void sub_00293030(CpuContext* ctx, byte* ram)
    {
        // Address: 0x00293030
        if (RuntimeDispatcher.CheckEntry(0x00293030u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136));
        sub_00293038(ctx, ram);
    }

}
