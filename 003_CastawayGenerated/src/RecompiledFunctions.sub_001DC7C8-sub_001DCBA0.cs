/*
 * Routines that act on a guest CPU state (CpuContext) and guest memory. Each takes its arguments
 * from registers 4 to 6, leaves a result in register 2, or FPU register 0 for sub_001DCA68, and
 * ends by passing register 31 to RuntimeDispatcher.OnReturn. Several of them read an object
 * pointer at offset 0x5F0 of the structure in register 4 and call through a table reached from
 * that object. They turn the callee's zero or nonzero result into one of two status codes, and on
 * zero they also store 1 through the pointer passed in register 5. Another group works on a ring
 * of 12 entries of 64 bytes that starts 540 bytes into a structure; two words 0x300 and 0x304 past
 * the ring base give its start and, by difference, its count, and a nonzero word at offset 0x538
 * shifts indexing by one slot. Methods that call out save register 31, and whichever of registers
 * 16 and 17 they use, in a frame below register 29, and restore them before returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DC7C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before any frame is built or
        // any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x1DC7C8, ctx, ram)) return;
        // Reserves 32 bytes of stack: register 16 is saved as a 128-bit value at offset 0x10 and
        // register 31 at offset 0, and both are reloaded from the same slots before the frame is
        // released.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Copies the register-5 pointer into register 16, which this method saves and restores, so
        // the pointer is still at hand after the indirect call; adding register 0, read as zero,
        // is a plain copy.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Loads the object pointer stored at offset 0x5F0 of the structure, then the word at that
        // object's start, which is the table used below.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The table's halfword at 0x78 is a signed offset added to the object pointer to form the
        // callee's register-4 argument, and the word at 0x7C is the callee address.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
        uint _calleeOff1DC7E0 = ctx->GetU32(2);
        // Register 31 is set to the address just past the call site before control transfers, as
        // the callee's return target.
        ctx->SetU64(31, 0x1DC7F0);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_calleeOff1DC7E0, ctx, ram);
        // The callee's result in register 2 is tested before register 2 is overwritten with the
        // status code.
        bool _cond1DC7E0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The result is 6 when the callee returned nonzero; on a zero result it becomes 10 and the
        // word at the register-5 pointer is set to 1.
        ctx->SetS32(2, 6);
        if (!_cond1DC7E0)
        {
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        }
        // Restores in the reverse of the prologue, then releases the frame and returns through the
        // reloaded register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DC818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC818, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
        // Same sequence as sub_001DC7C8, using the same table slots at 0x78 and 0x7C; only the
        // status codes differ.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
        uint _calleeOff1DC830 = ctx->GetU32(2);
        ctx->SetU64(31, 0x1DC840);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_calleeOff1DC830, ctx, ram);
        bool _cond1DC830 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Returns 7 when the callee returned nonzero, otherwise 11 with 1 stored at the register-5
        // pointer.
        ctx->SetS32(2, 7);
        if (!_cond1DC830)
        {
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 11);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DC868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC868, ctx, ram)) return;
        // Uses a 48-byte frame holding register 16 at 0x20, register 17 at 0x10 and register 31 at
        // 0, because both the structure pointer and the register-5 out pointer are still needed
        // after three calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1DC884);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_001DCA20 receives the structure unchanged in register 4 and returns a pointer or
        // zero; the word at 0x4C of that pointer becomes the second argument to sub_00253A98.
        sub_001DCA20(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4Cu));
        ctx->SetU64(31, 0x1DC890);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00253A98(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5F0u));
        // Copies FPU register 0, as it stands after sub_00253A98, into FPU register 12 before the
        // indirect call.
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // Uses the table slots at 0x68 and 0x6C rather than 0x78 and 0x7C; register 5 keeps the
        // unadjusted object pointer, while register 4 receives the adjusted one.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x68u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x6Cu));
        uint _calleeOff1DC8A0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x1DC8AC);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_calleeOff1DC8A0, ctx, ram);
        // The callee's result is not tested here: the word at the saved register-5 pointer is set
        // to 1 and the method returns 3.
        ctx->SetS32(4, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
        ctx->SetS32(2, 3);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DC8D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC8D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
        uint _calleeOff1DC8F0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x1DC8F8);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_calleeOff1DC8F0, ctx, ram);
        bool _cond1DC8F0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Returns 1 when the callee returned nonzero, otherwise 15 with 1 stored at the register-5
        // pointer.
        ctx->SetS32(2, 1);
        if (!_cond1DC8F0)
        {
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 15);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DC920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC920, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1DC934);
        // Keeps the structure pointer in register 16 for the second call and for the final byte
        // store.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001DCA20(ctx, ram);
        // Reads a signed 16-bit value at 0x8C of the pointer returned by sub_001DCA20 and passes
        // it as the third argument to sub_001DD9B8, with the structure first and the constant 28
        // second.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8Cu));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1DC944);
        ctx->SetS32(5, 28);
        sub_001DD9B8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5F0u));
        ctx->SetS32(2, 7);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Writes zero, supplied by register 0, to the byte at 0x664 of the object stored at offset
        // 0x5F0; sub_001DC960 performs the same store, and both return 7.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0x664u, (byte)ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DC960(CpuContext* ctx, byte* ram)
    {
        // Leaf form of the tail of sub_001DC920: it builds no frame and makes no calls, only
        // clears the byte at 0x664 of the object at offset 0x5F0 and returns 7.
        if (RuntimeDispatcher.CheckEntry(0x1DC960, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u));
        ctx->SetS32(2, 7);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0x664u, (byte)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DC970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC970, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x5F0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
        uint _calleeOff1DC970 = ctx->GetU32(2);
        ctx->SetU64(31, 0x1DC998);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_calleeOff1DC970, ctx, ram);
        bool _cond1DC970 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Returns 19 when the callee returned nonzero, otherwise 20 with 1 stored at the
        // register-5 pointer.
        ctx->SetS32(2, 19);
        if (!_cond1DC970)
        {
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 20);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DC9C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC9C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 2 holds 5308416 (0x510000); subtracting 96 leaves 0x50FFA0 in register 4.
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(2) + -96);
        // Adding 0xFFFFFFA0 wraps in 32-bit unsigned arithmetic to the same address (0x510000 +
        // 0xFFFFFFA0 = 0x50FFA0), so registers 3 and 5 get the consecutive words at 0x50FFA0 and
        // 0x50FFA4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFA0u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
        // Unsigned comparison of the two words; register 2 becomes 1 when the first is below the
        // second.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool _cond1DC9C0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (_cond1DC9C0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            // Steps register 3 by 4 until it is no longer below register 5; starting from 0x100
            // with 0x10C it moves to 0x104, 0x108, then 0x10C and stops. The loop reads no memory.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                bool _cond1DC9E0 = ctx->GetU64(2) == ctx->GetU64(0);
                if (_cond1DC9E0) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            // Both branches end by reloading the word at 0x50FFA0 into register 4, which serves as
            // both the test value and the argument to sub_003C0540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        bool _cond1DC9F0 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 31 is reloaded before the branch and again after the call, because the call
        // first sets register 31 to its own return address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!_cond1DC9F0)
        {
            ctx->SetU64(31, 0x1DCA14);
            sub_003C0540(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCA20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCA20, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        // Register 16 is the structure plus 1488 (0x5D0); it is passed to sub_001E5F68 and kept
        // for the later read of the word at 0x5D4.
        ctx->SetS32(16, ctx->GetS32(4) + 1488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1DCA38);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E5F68(ctx, ram);
        // A nonzero result from sub_001E5F68 makes this method return 0.
        bool _cond1DCA20 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (_cond1DCA20)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Otherwise the result is the word at 0x5D4 minus 168; a stored 0x1000 gives 0xF58.
            // sub_001DC868 and sub_001DC920 read fields at 0x4C and 0x8C relative to this value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
            ctx->SetS32(2, ctx->GetS32(2) + -168);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCA58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCA58, ctx, ram)) return;
        // Returns a fixed 32-bit value without touching memory: the low 16 bits of the first
        // constant are zero, so OR-ing in 21075 fills them.
        ctx->SetS32(2, 1346699264);
        ctx->SetU64(2, ctx->GetU64(2) | 21075u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCA68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCA68, ctx, ram)) return;
        // Register 5 is an index into 4-byte slots that start 0x180 (384) bytes into the
        // structure; index 3 reads offset 0x18C. The raw bits go to FPU register 0 without
        // conversion, and registers 4 and 5 are changed in place.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x180u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCA78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCA78, ctx, ram)) return;
        // Computes the same slot address that sub_001DCA68 and sub_001DCA88 use but returns it in
        // register 2 without any memory access: index 3 gives structure + 12 + 384, that is
        // structure + 0x18C.
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 384);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCA88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCA88, ctx, ram)) return;
        // Stores the raw bits of FPU register 12 into the slot that sub_001DCA68 reads.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x180u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCAA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCAA8, ctx, ram)) return;
        // Returns the word at 0x538 with bit 0 flipped: 0 gives 1, 1 gives 0 and 2 gives 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x538u));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCAB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCAB8, ctx, ram)) return;
        // Uses a 48-byte frame holding register 17 at 0x10, register 16 at 0x20 and register 31 at
        // 0, since the structure pointer and the loop index must survive two calls per pass.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The ring base is structure + 540; the words 0x300 and 0x304 past it (structure + 0x51C
        // and + 0x520) are subtracted to give the entry count in register 3.
        ctx->SetS32(2, ctx->GetS32(17) + 540);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x300u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x304u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x538u));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(3) + -1);
        // The value starts at count - 1 when the word at 0x538 is nonzero and at count when it is
        // zero; register 16 then starts one lower, as the highest index to visit.
        bool _cond1DCAB8 = ctx->GetU64(5) == 0ul;
        if (_cond1DCAB8)
        {
            ctx->SetU64(2, ctx->GetU64(3));
        }
        ctx->SetS32(16, ctx->GetS32(2) + -1);
        // With a count of 0, or 1 when the flag is set, register 16 is negative, so no entry is
        // visited and the result is 1.
        bool _cond1DCAE0 = ctx->GetS64(16) < 0L;
        ctx->SetS32(2, 1);
        if (!_cond1DCAE0)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            bool _exitEarly1DCB08 = false;
            bool _cond1DCB1C;
            do
            {
                // Each pass calls sub_001DCB40(structure, index, 0). With register 6 zero that
                // call adds one to the index when the flag is set, so for count 3 the flag-clear
                // walk visits ring positions 2, 1, 0 and the flag-set walk visits 2, 1, skipping
                // position 0.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1DCB04);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DCB40(ctx, ram);
                // The word at 0x30 of the returned entry is passed, with the structure, to
                // sub_001AE7C8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x30u));
                ctx->SetU64(31, 0x1DCB10);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001AE7C8(ctx, ram);
                // The index is decremented before the zero test, but an early exit does not use
                // it: a zero result from sub_001AE7C8 ends the walk with result 0.
                bool _cond1DCB08 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                if (!_cond1DCB08)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    _exitEarly1DCB08 = true;
                    break;
                }
                _cond1DCB1C = ctx->GetS64(16) >= 0L;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            } while (_cond1DCB1C);
            // Finishing every index without a zero result leaves 1 in register 2.
            if (!_exitEarly1DCB08)
            {
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCB40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCB40, ctx, ram)) return;
        // Takes the structure in register 4, an index in register 5 and a mode in register 6; only
        // when register 6 is zero can a nonzero word at 0x538 add one to the index.
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        bool _cond1DCB40 = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_cond1DCB40)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x538u));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            bool _cond1DCB68 = ctx->GetU64(2) == 0ul;
            if (_cond1DCB68)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
        }
        // A negative index, after that adjustment, yields 0.
        bool _cond1DCB50 = ctx->GetS64(4) < 0L;
        ctx->SetS32(6, ctx->GetS32(3) + 540);
        bool _cond1DCB88 = false;
        if (!_cond1DCB50)
        {
            // Bounds check against the count (end minus start) as an unsigned compare; an index
            // equal to or above the count yields 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x300u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x304u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
            _cond1DCB88 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 4 becomes start + index, the absolute position that is then reduced modulo
            // 12.
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        }
        if (!_cond1DCB88)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Divides by the constant 12 and keeps the remainder from HI, so positions wrap over 12
        // entries.
        ctx->SetS32(3, 12);
        uint _divNum1DCBBC = ctx->GetU32(4);
        uint _divDen1DCBBC = ctx->GetU32(3);
        if (_divDen1DCBBC == 0u)
        {
            ctx->LO = ulong.MaxValue;
            ctx->HI = (ulong)(int)_divNum1DCBBC;
        }
        else
        {
            ctx->LO = (ulong)(int)(_divNum1DCBBC / _divDen1DCBBC);
            ctx->HI = (ulong)(int)(_divNum1DCBBC % _divDen1DCBBC);
        }
        bool _cond1DCBB0 = ctx->GetU64(3) == ctx->GetU64(0);
        if (_cond1DCBB0)
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        // Remainder times 64, plus the ring base: start 10 and index 3 give (13 % 12) * 64 = 64,
        // which is the entry at structure + 604.
        ctx->SetU64(2, ctx->HI);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 6);
        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001DCBA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCBA0, ctx, ram)) return;
        // When the word at 0x538 is zero the result is a fixed address, 5308416 + 1088 = 5309504
        // (0x510440), built from the same base value as in sub_001DC9C0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x538u));
        bool _cond1DCBA0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (_cond1DCBA0)
        {
            ctx->SetS32(2, 5308416);
        }
        else
        {
            // Otherwise it returns the entry at the ring start, base + (start % 12) * 64; start 14
            // gives 2 * 64, that is structure + 668. This is the position that sub_001DCAB8 skips
            // when the flag is set.
            ctx->SetS32(5, ctx->GetS32(4) + 540);
            ctx->SetS32(3, 12);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x300u));
            bool _cond1DCBE4 = ctx->GetU64(3) == ctx->GetU64(0);
            if (_cond1DCBE4)
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            uint _divNum1DCBE0 = ctx->GetU32(4);
            uint _divDen1DCBE0 = ctx->GetU32(3);
            if (_divDen1DCBE0 == 0u)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)_divNum1DCBE0;
            }
            else
            {
                ctx->LO = (ulong)(int)(_divNum1DCBE0 / _divDen1DCBE0);
                ctx->HI = (ulong)(int)(_divNum1DCBE0 % _divDen1DCBE0);
            }
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 6);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, ctx->GetS32(2) + 1088);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
