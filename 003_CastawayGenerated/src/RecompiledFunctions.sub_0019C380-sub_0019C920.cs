/*
 * Runs a group of routines against an emulated CPU state and RAM: each reads and writes numbered
 * registers through CpuContext and memory through Ps2Memory, and ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. The code follows the MIPS register convention: register 29 is the
 * stack pointer, 31 the return address, 4 to 7 the first arguments and 2 the result, and register
 * 0 always reads zero. Routines that make calls reserve a stack frame, save registers 16 to 18 as
 * 128-bit values and register 31 in it, and restore them before returning. Several routines
 * prepare an object passed in register 4: they write a fixed value into one of its fields, call
 * helpers on it, and call sub_003C0480 when bit 0 of the second argument is set. Others copy
 * groups of 32-bit words between records, clear or hand off the word at offset 48, or call through
 * a pointer held in a table that the object refers to.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes 4933184 (4915200 + 17984) at offset 28 of the object in register 4. When the word at
    /// offset 68 is nonzero, it runs sub_003BD250 and then sub_003BFF60. It then does the same
    /// steps as sub_0019C418: it writes 4934128 at offset 28, calls sub_0019E388 and sub_0019BF20,
    /// and calls sub_003C0480 only when bit 0 of the second argument is set.
    /// </summary>
    public static unsafe void sub_0019C380(CpuContext* ctx, byte* ram)
    {
        // Every routine here starts this way. The address passed is the routine's own name value
        // in decimal (1688448 is 0x19C380), and a true result ends the routine before any frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(1688448u, ctx, ram)) { return; }
        // The 64-byte frame holds the return address at sp+0 and registers 18, 17 and 16 as full
        // 128-bit values at sp+16, +32 and +48. They are restored from the same slots before
        // returning, so the caller's values survive the calls below.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
        ctx->SetS32(2, unchecked((int)4915200));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u)), ctx->GetVec(16));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 17984));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(18));
        // Adding register 0 is a plain copy. The object and the second argument move into saved
        // registers 16 and 18 because registers 4 and 5 are reused as call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(17));
        // The word at offset 68 decides whether the extra calls run. It is kept in register 17 so
        // it can later become the second argument of sub_003BFF60.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 68u))));
        bool b1 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 28u)), ctx->GetU32(2));
        if (!b1)
        {
        // Before every call, register 31 is given an address inside this routine, and the callee
        // hands it to OnReturn when it finishes.
        ctx->SetU64(31, 1688504);
        // Registers 4 and 5 still hold the original object and second argument at this call.
        sub_003BD250(ctx, ram);
        // The result of sub_003BD250, returned in register 2, becomes the first argument of
        // sub_003BFF60, with the offset-68 word as the second.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1688516);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)4915200));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 18928));
        ctx->SetU64(31, 1688536);
        // This store overwrites the value written at offset 28 earlier, so after the routine the
        // field holds 4934128 whichever branch ran.
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 28u)), ctx->GetU32(2));
        sub_0019E388(ctx, ram);
        ctx->SetU64(31, 1688544);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0019BF20(ctx, ram);
        // Only bit 0 of the saved second argument matters: for example, 3 leads to a call of
        // sub_003C0480 and 2 does not.
        ctx->SetU64(2, ctx->GetU64(18) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // Both arms restore register 16 from sp+48. The else arm does it after sub_003C0480, so
        // any change the callee made to register 16 is discarded.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u))));
        }
        else
        {
        ctx->SetU64(31, 1688564);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u))));
        // This release must match the 64-byte reservation at entry, or the caller's stack pointer
        // would be left off.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// Adds 48 to register 29 and continues in sub_0019C418, whose entry subtracts 48 again. It
    /// makes no OnReturn call of its own, so returning is left to sub_0019C418.
    /// </summary>
    public static unsafe void sub_0019C410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1688592u, ctx, ram)) { return; }
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        sub_0019C418(ctx, ram);
        return;
    }
    
    
    
    /// <summary>
    /// Writes 4934128 (4915200 + 18928) at offset 28 of the object, calls sub_0019E388 and then
    /// sub_0019BF20 on it, and calls sub_003C0480 on it when bit 0 of the second argument is set.
    /// </summary>
    public static unsafe void sub_0019C418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1688600u, ctx, ram)) { return; }
        // The 48-byte frame holds the return address at sp+0, register 17 at sp+16 and register 16
        // at sp+32.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(2, unchecked((int)4915200));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 18928));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 1688640);
        // Register 4 is still the object here, so sub_0019E388 receives it directly. Register 4 is
        // reloaded from register 17 before sub_0019BF20 because the first call may change it.
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(17) + 28u)), ctx->GetU32(2));
        sub_0019E388(ctx, ram);
        ctx->SetU64(31, 1688648);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0019BF20(ctx, ram);
        // Register 16 briefly holds the masked bit. The flag is taken before register 16 is
        // restored from sp+32, so the test is not lost by the restore.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        bool b2 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        if (!b2)
        {
        ctx->SetU64(31, 1688668);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        // Register 16 is reloaded again after the call because sub_003C0480 may overwrite it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// Copies 16 bytes from the record at register 5 into offset 32 of the record at register 4.
    /// The first 8 bytes move through left/right partial double-word loads and stores (offsets
    /// +7/+0 and +39/+32), which handle a 64-bit value without needing 8-byte alignment. The words
    /// at +8 and +12 then go to +40 and +44.
    /// </summary>
    public static unsafe void sub_0019C470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1688688u, ctx, ram)) { return; }
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)((uint)ctx->GetU32(5) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)((uint)ctx->GetU32(5) + 0u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(5) + 8u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)((uint)ctx->GetU32(4) + 39u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)((uint)ctx->GetU32(4) + 32u)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 40u)), ctx->GetU32(3));
        // The last word passes through FPU register 0 as raw bits, and FPU register 0 still holds
        // it on return.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(5) + 12u))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 44u)), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// Copies the four 32-bit words at offsets 32, 36, 40 and 44 of the record at register 5 into
    /// offsets 0 to 12 of the record at register 4. It returns register 4 in register 2, and the
    /// words travel through FPU registers as bits.
    /// </summary>
    public static unsafe void sub_0019C498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1688728u, ctx, ram)) { return; }
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(5) + 32u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(5) + 44u))));
        // Register 3 points at source offset 32, so the middle two words are read at +4 and +8
        // from it.
        ctx->SetS32(3, (int)((int)ctx->GetS32(5) + 32));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetFpuBits(2));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + 4u))));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 4u)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + 8u))));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(4) + 4u)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(4) + 8u)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(4) + 12u)), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(4) + 0u)), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 8u)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 12u)), ctx->GetFpuBits(3));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// Writes 4932224 (4915200 + 17024) at offset 92 of the object in register 4 and calls
    /// sub_00199C88 on it. It passes the word at offset 8 to sub_003C0540 when that word is
    /// nonzero, and finally calls sub_003C0480 on the object when bit 0 of the second argument is
    /// set.
    /// </summary>
    public static unsafe void sub_0019C4E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1688800u, ctx, ram)) { return; }
        // The 48-byte frame holds the return address at sp+0, register 17 at sp+16 and register 16
        // at sp+32.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(2, unchecked((int)4915200));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 17024));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 1688840);
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 92u)), ctx->GetU32(2));
        // Register 4 is still the object at this call, since register 16 only copied it.
        sub_00199C88(ctx, ram);
        // Register 3 takes the word at offset 8 and register 5 the word at offset 12 (register 4 +
        // 4). They are compared as unsigned 64-bit register values.
        ctx->SetS32(4, (int)((int)ctx->GetS32(16) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 8u))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 4u))));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 0u))));
        }
        else
        {
        // While the offset-8 word is below the offset-12 word, register 3 steps up by 4. For
        // example, 100 and 112 give 104, 108 and 112, then stop.
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
        do
        {
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            break;
        }
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
        } while (true);
        // Both paths end by loading the offset-8 word into register 4, which becomes the argument
        // for sub_003C0540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 0u))));
        }
        // The zero test is taken before register 2 is set. If sub_003C0540 runs, register 2 is
        // recomputed afterwards because the call may overwrite it.
        bool b3 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (!b3)
        {
        ctx->SetU64(31, 1688916);
        sub_003C0540(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // Both arms restore register 16 from sp+32. The else arm does it after sub_003C0480 has
        // used the object.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        }
        else
        {
        ctx->SetU64(31, 1688936);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// Does nothing beyond the entry check and returns through register 31 at once.
    /// </summary>
    public static unsafe void sub_0019C580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1688960u, ctx, ram)) { return; }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// Follows sub_0019C4E0 step for step, including writing 4932224 at offset 92. Only the return
    /// addresses placed in register 31 differ, each pointing inside this routine.
    /// </summary>
    public static unsafe void sub_0019C6C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1689288u, ctx, ram)) { return; }
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(2, unchecked((int)4915200));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 17024));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 1689328);
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 92u)), ctx->GetU32(2));
        sub_00199C88(ctx, ram);
        ctx->SetS32(4, (int)((int)ctx->GetS32(16) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 8u))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 4u))));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 0u))));
        }
        else
        {
        // The loop advances only register 3 in steps of 4 until it reaches or passes the offset-12
        // word.
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
        do
        {
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            break;
        }
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
        } while (true);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 0u))));
        }
        // As in sub_0019C4E0, register 2 is recomputed after sub_003C0540 because the call may
        // change it.
        bool b4 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (!b4)
        {
        ctx->SetU64(31, 1689404);
        sub_003C0540(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        }
        else
        {
        ctx->SetU64(31, 1689424);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// Works on the sub-record at offset 32 of the object in register 4. It stores a word read from
    /// a fixed address into the sub-record's offset 48, calls sub_0019BF00 on it, writes a fixed
    /// float bit pattern at its offset 72, and updates flag bits in its word at offset 56.
    /// </summary>
    public static unsafe void sub_0019C7D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1689560u, ctx, ram)) { return; }
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        ctx->SetS32(2, unchecked((int)5308416));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        // The unsigned offset wraps around 32 bits, so the address read is 5308416 − 22852 =
        // 5285564.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(2) + 4294944444u))));
        ctx->SetS32(16, (int)((int)ctx->GetS32(4) + 32));
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1689596);
        // Offset 48 of the sub-record is offset 80 of the object. The store happens before the
        // call so sub_0019BF00 sees the new value there.
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 48u)), ctx->GetU32(3));
        sub_0019BF00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 56u))));
        // -65536 OR 65534 gives -2, a mask with every bit set except bit 0.
        ctx->SetS32(3, unchecked((int)4294901760));
        ctx->SetU64(3, ctx->GetU64(3) | 65534ul);
        // The two halves form a 32-bit pattern that moves unchanged into FPU register 0 and is
        // stored at sub-record offset 72.
        ctx->SetS32(1, unchecked((int)991035392));
        ctx->SetU64(1, ctx->GetU64(1) | 9521ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The flags word w ends as ((w | 48) & ~1) | 8, which sets bits 3, 4 and 5 and clears bit
        // 0. For example, 0 and 1 both become 56, and 65 becomes 120.
        ctx->SetU64(2, ctx->GetU64(2) | 48ul);
        // The return address is reloaded early because no more calls follow, and the remaining
        // stores do not depend on it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u))));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 72u)), ctx->GetFpuBits(0));
        ctx->SetU64(2, ctx->GetU64(2) | 8ul);
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 56u)), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    /// <summary>
    /// Clears the word at offset 48 of the object in register 4 by storing register 0. Unlike
    /// sub_0019C920, it does not pass the old value to any routine.
    /// </summary>
    public static unsafe void sub_0019C840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1689664u, ctx, ram)) { return; }
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(4) + 48u)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    /// <summary>
    /// Passes its arguments unchanged to sub_0019C920, keeping its own return address in a 16-byte
    /// frame across the call.
    /// </summary>
    public static unsafe void sub_0019C848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1689672u, ctx, ram)) { return; }
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetU64(31, 1689688);
        sub_0019C920(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    /// <summary>
    /// Acts only when bit 0 of the word at object offset 4 is set, offset 48 is nonzero and the
    /// second argument is nonzero. It then calls a function found through the table at offset 28
    /// and builds a 16-byte local record from object offsets 32, 36, 40 and 44, the last scaled by
    /// the float argument. It calls sub_00199510 with that record unless the scaled value equals
    /// zero.
    /// </summary>
    public static unsafe void sub_0019C868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1689704u, ctx, ram)) { return; }
        // The 80-byte frame holds the return address at sp+16, register 17 at sp+32, register 16
        // at sp+48 and FPU register 20 at sp+64. sp+0 to +15 holds the local record.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 64u)), ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 4u))));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
        // The float argument arrives in FPU register 12 and is moved to FPU register 20, which
        // this routine saves and restores, so the value survives the indirect call.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!b5)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 48u))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u))));
        }
        else
        {
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u))));
            }
            else
            {
                // The word at offset 28 is used as a table pointer. The signed halfword at +40 is
                // added to the object address to form the first argument (object 4096 with -8
                // gives 4088), and the word at +44 is the call target.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 28u))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 40u))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 44u))));
                uint c = ctx->GetU32(3);
                ctx->SetU64(31, 1689788);
                ctx->SetS32(4, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(c, ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 32u))));
                ctx->SetS32(2, (int)((int)ctx->GetS32(16) + 32));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 44u))));
                Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetFpuBits(1));
                // The offset-44 float is multiplied by the argument and stored at sp+12. For
                // example, 2.0 times 0.5 stores 1.0.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 4u))));
                // FPU register 2 takes register 0's bits, which are 0.0, so the test asks whether
                // the scaled value equals zero. For example, an argument of 0.0 skips
                // sub_00199510.
                ctx->SetFpuBits(2, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 4u)), ctx->GetFpuBits(1));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 8u))));
                Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 12u)), ctx->GetFpuBits(0));
                bool b6 = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 8u)), ctx->GetFpuBits(1));
                if (!b6)
                {
                    // Register 4 receives the second argument, registers 5 and 6 point at object
                    // offsets 12 and 20, register 7 points at the local record, and register 8
                    // carries the word at offset 48.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 48u))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)((int)ctx->GetS32(16) + 12));
                    ctx->SetS32(6, (int)((int)ctx->GetS32(16) + 20));
                    ctx->SetU64(31, 1689864);
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00199510(ctx, ram);
                }
            }
            // Each path that reaches the end restores register 16 from sp+48 before the shared
            // restores below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u))));
        }
        }
        else
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 48u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        // FPU register 20 is restored from sp+64, so the caller sees the value it had before the
        // call.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 64u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    
    
    /// <summary>
    /// When the word at offset 48 of the object in register 4 is nonzero, passes it to sub_004525B8
    /// and then stores zero there. A repeated call therefore finds zero and makes no call, and a
    /// zero field returns with nothing changed.
    /// </summary>
    public static unsafe void sub_0019C920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1689888u, ctx, ram)) { return; }
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 48u))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        }
        else
        {
        ctx->SetU64(31, 1689924);
        sub_004525B8(ctx, ram);
        // Register 16 still holds the object at this point. The zero is written only after
        // sub_004525B8 returns.
        Ps2Memory.Write32(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(16) + 48u)), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 16u))));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)((uint)((uint)ctx->GetU32(29) + 0u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
