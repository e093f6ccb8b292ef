/*
 * Runs small routines against a CPU register context and a memory image. Each routine enters
 * through RuntimeDispatcher.CheckEntry and leaves through OnReturn with the address held in
 * register 31. Seven of them share one shape. Starting from a pointer in register 4, they read a
 * signed index from offset 2. They then either fetch an 8-byte entry from a table reached through
 * offsets 8 and 4, or take a word at offset 4 directly. Finally they adjust the pointer and make
 * an indirect call. Register 29 is the stack pointer, and every routine that calls out saves
 * register 31 below it so the return address survives the callee. The rest forward arguments to
 * fixed routines, read one signed byte, or return at once.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads a structure at register 4 through halfwords at offsets 0, 2 and 4 and words at offsets
    /// 4 and 8, then calls through it with an adjusted pointer in register 4. Registers 7, 8 and 9
    /// hold the structure pointer, the index and the base word, so register 7 does not reach the
    /// target intact. Registers 5 and 6 pass through untouched.
    /// </summary>
    public static unsafe void sub_00294D90(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing after it runs, not even the frame setup, and the
        // routine returns at once.
        if (RuntimeDispatcher.CheckEntry(0x294D90u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        (*ctx).SetU64(7, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // Reserves a 32-byte frame. Register 31 is saved at sp+16 because the indirect call below
        // overwrites it, and it is reloaded from there afterward. Bytes sp..sp+7 serve as scratch
        // space for the table entry.
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(8, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(7) + 2u))));
        // The sign of the index read from offset 2 chooses the path. A negative index skips the
        // table and uses the word at offset 4 as the call target.
        bool b = (*ctx).GetS64(8) < 0L;
        (*ctx).SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(7) + 8u))));
        // Table path: the signed halfword at offset 4 is added to the base word from offset 8, and
        // the word stored at that sum is the table start T. Register 3 becomes T + index*8.
        // Because that halfword is signed, the location holding T can lie before the base word.
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(7) + 4u))));
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(8) << 3)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(9) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            // The left/right pair loads the 8 bytes that end at register 3 minus 1, which start at
            // T + (index-1)*8, with no alignment requirement. For example, index 3 fetches bytes
            // T+16..T+23, the third 8-byte entry counting from one. Index 0 reaches the 8 bytes
            // just before T.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967288u));
            // The entry is copied to sp..sp+7 so its parts can be read separately. The word at
            // sp+4 becomes the call target, and the halfword at sp becomes part of the pointer
            // adjustment.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
        }
        else
        {
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(7) + 4u))));
        }
        // Tests the same unchanged register 8 as the first branch, so both branches always take
        // the same side.
        bool a = (*ctx).GetS64(8) < 0L;
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7))));
        // Table path: the adjustment is the entry's halfword plus the halfword at offset 0.
        // Fallback path: it is the offset-0 halfword alone, copied from register 4, because adding
        // register 0 adds zero.
        if (!a)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        // The target is captured first, and register 31 then receives the address that follows
        // this call site, so the callee returns into the restore code here. The argument is the
        // base word plus the adjustment. For example, base 0x1000, offset-0 halfword -4 and entry
        // halfword 16 give 0x100C.
        uint jumpTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00294DF8u);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(9) + (*ctx).GetS32(2)));
        // The restore code after the call leaves register 2 alone, so any result the callee leaves
        // there reaches this routine's caller.
        RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        // Returns to the reloaded address after the stack pointer is moved back up by 32.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Follows the same lookup-and-call sequence as sub_00294D90, one register lower. Register 6
    /// holds the structure pointer, 7 the index and 8 the base word, so register 5 reaches the
    /// target untouched and register 9 is never written.
    /// </summary>
    public static unsafe void sub_00294E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294E08u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        (*ctx).SetU64(6, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 2u))));
        bool b = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 8u))));
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(7) << 3)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            // In the fallback path this unaligned copy is skipped entirely, and the call target
            // comes straight from offset 4 of the structure.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
        }
        else
        {
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
        }
        bool c = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6))));
        if (!c)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        // Here the return point placed in register 31 is 0x294E70, and the argument is register 8
        // plus the adjustment in register 2.
        uint jumpTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00294E70u);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
        RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Uses the same sequence with registers 5, 6 and 7 as the structure pointer, index and base
    /// word. As a result, none of the caller's second, third or fourth arguments reach the target
    /// unchanged.
    /// </summary>
    public static unsafe void sub_00294E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294E80u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        (*ctx).SetU64(5, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(6, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(5) + 2u))));
        bool b = (*ctx).GetS64(6) < 0L;
        (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + 8u))));
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(5) + 4u))));
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(6) << 3)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(7) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            // Because the index is shifted as an unsigned 32-bit value, it only gives a sensible
            // offset on the non-negative path that reaches it. The largest halfword index, 32767,
            // yields 262136.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
        }
        else
        {
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + 4u))));
        }
        bool c = (*ctx).GetS64(6) < 0L;
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))));
        if (!c)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        // Return point 0x294EE8. The pointer passed on is register 7's base word plus the
        // adjustment.
        uint jumpTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00294EE8u);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(7) + (*ctx).GetS32(2)));
        RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Uses the same registers as sub_00294E08 (6, 7 and 8), so register 5 passes through to the
    /// target. Only the return point 0x294F60 differs.
    /// </summary>
    public static unsafe void sub_00294EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294EF8u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        (*ctx).SetU64(6, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 2u))));
        bool b = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 8u))));
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(7) << 3)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
        }
        else
        {
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
        }
        bool c = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6))));
        // The halfword at sp is read after the copy to the stack, so it depends on the unaligned
        // load and store above having already run on this path.
        if (!c)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        uint jumpTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00294F60u);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
        RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the entry check and a return to the address in register 31.
    /// </summary>
    public static unsafe void sub_00294F70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294F70u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reads a word at offset 136 of register 4, then a word at offset 20 of that result. When the
    /// second word is nonzero, it calls sub_0028F460 and passes that routine's result, together
    /// with the saved word, to sub_0012FB30.
    /// </summary>
    public static unsafe void sub_00294F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294F78u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        // Register 16 is saved as a full 128-bit value because the body uses it to carry the
        // offset-20 word across the first call. It is restored on both paths before return.
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetVec(16));
        // Register 31 is saved at sp itself, below the register 16 copy at sp+16.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + 136u))));
        (*ctx).SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 20u))));
        // Comparing the full 64-bit register with register 0 is a zero test, and a zero word at
        // offset 20 skips both calls.
        if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        }
        else
        {
            (*ctx).SetU64(31, 0x00294F9Cu);
            // Called with register 4 still holding this routine's own first argument. Its result
            // in register 2 becomes the second argument of the next call.
            sub_0028F460(ctx, ram);
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, 0x00294FA8u);
            (*ctx).SetU64(5, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            // The first argument comes from register 16, which still holds the offset-20 word.
            sub_0012FB30(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Passes its third argument (register 6) as the first argument to sub_003DFCA0, with a fixed
    /// second argument built in two steps: 4980736 + 22904 = 0x4C5978. The caller's values in
    /// registers 4 and 5 are discarded.
    /// </summary>
    public static unsafe void sub_00294FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294FB8u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -16));
        (*ctx).SetS32(5, 4980736);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(4, unchecked((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, 0x00294FD0u);
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(5) + 22904));
        // Only register 31 is kept in the 16-byte frame, so whatever the callee returns in
        // registers passes back unchanged.
        sub_003DFCA0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Performs only the entry check and a return.
    /// </summary>
    public static unsafe void sub_00294FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294FE0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Also performs only the entry check and a return, leaving every register as it was.
    /// </summary>
    public static unsafe void sub_00294FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294FE8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// A leaf routine with no stack frame. Shifting register 5 left by 24 and then arithmetically
    /// right by 24 sign-extends its low byte. That value is added to register 4, and the signed
    /// byte at the sum plus 144 is returned in register 2. For example, register 5 = 0x1FE gives
    /// -2, so the byte at register 4 + 142 is read, and a stored 0xFF returns -1.
    /// </summary>
    public static unsafe void sub_00294FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x294FF0u, ctx, ram)) return;
        (*ctx).SetS32(5, unchecked((int)((*ctx).GetU32(5) << 24)));
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(5) >> 24));
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + (*ctx).GetS32(5)));
        (*ctx).SetS32(2, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(4) + 144u))));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Repeats the lookup-and-call sequence with registers 6, 7 and 8, like sub_00294E08, returning
    /// into this routine at 0x295070.
    /// </summary>
    public static unsafe void sub_00295008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295008u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        (*ctx).SetU64(6, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 2u))));
        bool b = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 8u))));
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(7) << 3)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
        }
        else
        {
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
        }
        bool c = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6))));
        if (!c)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        uint jumpTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00295070u);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
        // The callee sees the stack pointer already lowered by 32, so this routine's scratch entry
        // and saved return address lie above its frame.
        RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Uses the register layout of sub_00294D90 (7, 8 and 9), so registers 5 and 6 pass through to
    /// the target. The return point is 0x2950E8.
    /// </summary>
    public static unsafe void sub_00295080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295080u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        (*ctx).SetU64(7, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(8, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(7) + 2u))));
        bool b = (*ctx).GetS64(8) < 0L;
        (*ctx).SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(7) + 8u))));
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(7) + 4u))));
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(8) << 3)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(9) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
        }
        else
        {
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(7) + 4u))));
        }
        bool c = (*ctx).GetS64(8) < 0L;
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7))));
        if (!c)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        uint jumpTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x002950E8u);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(9) + (*ctx).GetS32(2)));
        RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Uses registers 6, 7 and 8 as sub_00294E08 does, with return point 0x295160. The structure at
    /// register 4 must be readable at offsets 0 through 11 on either path.
    /// </summary>
    public static unsafe void sub_002950F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2950F8u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        (*ctx).SetU64(6, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 2u))));
        bool b = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 8u))));
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(7) << 3)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u))));
        }
        else
        {
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + 4u))));
        }
        bool c = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6))));
        if (!c)
        {
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        }
        else
        {
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        uint jumpTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00295160u);
        (*ctx).SetS32(4, unchecked((*ctx).GetS32(8) + (*ctx).GetS32(2)));
        RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
