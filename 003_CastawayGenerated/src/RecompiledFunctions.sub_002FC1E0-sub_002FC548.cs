/*
 * Implements a group of routines over a CpuContext register file and a byte-addressed memory; each
 * is entered through RuntimeDispatcher.CheckEntry and left through RuntimeDispatcher.OnReturn,
 * with register 31 as the return address. Register 29 serves as the stack pointer: routines that
 * call others lower it by 32 or 64 bytes, save register 31 and any of registers 16 to 18 they use,
 * and restore them before returning. Six of the routines share one body that reads a 12-byte
 * record addressed by register 4, finds a call target either directly or through a table of 8-byte
 * entries, adjusts a base pointer and calls the target through CallIndirect. The others work
 * around the word at offset 136 of an object: one may set it to 1, one reads it, and one acts on
 * it and clears it.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls a target described by the record at register 4. The halfword at +0 is an adjustment
    /// and the halfword at +2 is a table index, where negative means no table. Offset +4 holds
    /// either a halfword table offset or a direct target word, and the word at +8 is a base
    /// pointer. Whatever the callee leaves in register 2 is passed back unchanged.
    /// </summary>
    public static unsafe void sub_002FC1E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002FC1E0, ctx, ram)) return;
        // Opens a 32-byte frame; only offset 16 (saved register 31) and offsets 0 to 7 (the copied
        // table entry) are used.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Adding register 0, the MIPS zero register, makes this a plain copy; register 6 keeps the
        // record address because register 4 is overwritten below.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The index is sign-extended from 16 bits, so halfwords from 0x8000 up count as negative
        // and select the direct path.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)2));
        bool cr0_lt = ctx->GetS64(7) < 0L;
        // Base pointer from the word at +8; it is used both to find the table and to form the
        // callee's register 4.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));
        if (!(cr0_lt))
        {
            // Table path: the halfword at +4 is an offset from the base pointer to the word that
            // holds the table address.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)4));
            // Each table entry is 8 bytes, so the index is scaled by 8.
            ctx->SetS32(3, ((int)(uint)ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Adding uint.MaxValue and 0xFFFFFFF8u wraps to subtracting 1 and 8, so the left/right
            // pair fetches the unaligned doubleword at r3-8 to r3-1, entry index-1 counted from
            // zero; for index 2 and table T the entry read is at T+8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            // The entry is stored to the stack at offsets 0 to 7 so its halves can be read back
            // with ordinary aligned loads.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The word at offset 4 of the copied entry is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        }
        else
        {
            // Direct path: the word at +4 is itself the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));
        }
        // Same sign test as before; register 7 is not changed in between, so both if statements
        // always take matching branches.
        bool cr0_lt1 = ctx->GetS64(7) < 0L;
        // Adjustment halfword at +0, sign-extended; both paths use it.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(cr0_lt1))
        {
            // Table path adds the entry's own halfword (offset 0 of the copy) to the record's
            // adjustment; e.g. a record adjustment of 4 and an entry halfword of -4 give 0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Direct path uses the record's adjustment alone.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint t4 = ctx->GetU32(3);
        // Register 31 is pointed just past the call site for the callee's return; the caller's
        // value saved at offset 16 is reloaded afterwards.
        ctx->SetU64(31, 0x002FC248UL);
        // The callee receives the base pointer plus the combined adjustment in register 4; e.g.
        // base 0x1000 with adjustment 8 gives 0x1008.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Returns to the caller's address just restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing but return, leaving registers and memory untouched.
    /// </summary>
    public static unsafe void sub_002FC258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC258, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Obtains a value from sub_00344028, called with 32 in register 4, zeroes the byte it points
    /// to, and calls sub_0047C808. On a zero result from sub_0047C808 it also calls sub_0047C954
    /// and sets the object's word at 136 to 1. It then calls sub_0047CA6C and returns the value
    /// from sub_00344028 in register 2.
    /// </summary>
    public static unsafe void sub_002FC260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC260, ctx, ram)) return;
        // The 64-byte frame holds 128-bit copies of registers 18, 17 and 16 at offsets 16, 32 and
        // 48, and register 31 at offset 0; the same offsets are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // Register 18 keeps the incoming register 4, the object whose word at 136 may be set,
        // across the calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002FC284UL);
        // Register 16 keeps the incoming register 5 to serve as the second argument to
        // sub_0047C808.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        // Register 17 holds the result of sub_00344028 for the rest of the routine and is the
        // value returned.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // Stores a zero byte, taken from register 0, at the address returned by sub_00344028.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)(ctx->GetU32(0)));
        // Register 4 becomes 5046272 + 24752 = 5071024, the first argument to sub_0047C808.
        ctx->SetS32(4, ctx->GetS32(4) + 24752);
        ctx->SetU64(31, 0x002FC29CUL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // r is true when sub_0047C808 returned non-zero; the extra block runs only on a zero
        // result.
        bool r = ((ctx->GetU64(2) == ctx->GetU64(0)) != true);
        // Register 5 is loaded before the branch; inside it becomes 5046272 + 18832, the second
        // argument to sub_0047C954.
        ctx->SetS32(5, 5046272);
        if (!r)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002FC2B0UL);
            ctx->SetS32(5, ctx->GetS32(5) + 18832);
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, 1);
            // Stores 1 in the word at offset 136 of the object passed in register 4; sub_002FC2E0
            // reads that word and sub_002FC548 tests it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, (uint)(ctx->GetU32(3)));
        }
        ctx->SetU64(31, 0x002FC2C0UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Runs on both paths with the value from sub_00344028 in register 4.
        sub_0047CA6C(ctx, ram);
        // That value is returned in register 2 whichever branch was taken.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 64-byte frame only after every saved register has been reloaded from it.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at offset 136 of the object in register 4, the word
    /// sub_002FC260 may set to 1 and sub_002FC548 clears.
    /// </summary>
    public static unsafe void sub_002FC2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC2E0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2, since register 0 added to itself is zero.
    /// </summary>
    public static unsafe void sub_002FC2E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC2E8, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same body as sub_002FC1E0; only the return address placed in register 31 before the indirect
    /// call differs.
    /// </summary>
    public static unsafe void sub_002FC2F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC2F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)2));
        // A negative index selects the direct target at +4; otherwise table entry index-1 is
        // copied to the stack and read.
        bool cr0_lt = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));
        if (!(cr0_lt))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)4));
            ctx->SetS32(3, ((int)(uint)ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));
        }
        bool cr0_lt1 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(cr0_lt1))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint t4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FC358UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same body as sub_002FC1E0, but the record, index and base sit in registers 7, 8 and 9, so
    /// the caller's register 6 reaches the callee unchanged while register 7 is overwritten.
    /// </summary>
    public static unsafe void sub_002FC368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC368, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (uint)2));
        bool cr0_lt = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)8));
        if (!(cr0_lt))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (uint)4));
            ctx->SetS32(3, ((int)(uint)ctx->GetU32(8)) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));
        }
        // Register 8 still holds the index, so this test matches the earlier one.
        bool cr0_lt1 = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        if (!(cr0_lt1))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint t5 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FC3D0UL);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same body as sub_002FC1E0, with its own return address for the indirect call.
    /// </summary>
    public static unsafe void sub_002FC3E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC3E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)2));
        bool cr0_lt = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));
        if (!(cr0_lt))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)4));
            ctx->SetS32(3, ((int)(uint)ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));
        }
        bool cr0_lt1 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(cr0_lt1))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint t4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FC448UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same body as sub_002FC1E0, but with the record, index and base in registers 5, 6 and 7, so
    /// the callee sees the record address in register 5 instead of the caller's value.
    /// </summary>
    public static unsafe void sub_002FC458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC458, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)2));
        bool cr0_lt = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
        if (!(cr0_lt))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)4));
            ctx->SetS32(3, ((int)(uint)ctx->GetU32(6)) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));
        }
        bool cr0_lt1 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!(cr0_lt1))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint t4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FC4C0UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same body as sub_002FC1E0, with its own return address for the indirect call.
    /// </summary>
    public static unsafe void sub_002FC4D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC4D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)2));
        bool cr0_lt = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));
        if (!(cr0_lt))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)4));
            ctx->SetS32(3, ((int)(uint)ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));
        }
        bool cr0_lt1 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(cr0_lt1))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint t4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FC538UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Unless sub_0047C808 returns non-zero, takes the word at offset 136 of the object in register
    /// 4 and, if it is non-zero, calls sub_002BA290. It then calls through the second table entry
    /// of the object stored at offset 136, clears that word, and runs sub_001975E8 followed by
    /// sub_00197F88 on its result.
    /// </summary>
    public static unsafe void sub_002FC548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC548, ctx, ram)) return;
        // The 32-byte frame saves register 16 (128 bits) at offset 16 and register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Register 16 keeps the object address across the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, 0x002FC564UL);
        // 5046272 + 24808 = 5071080 is the first argument; register 5 still holds the caller's
        // value as the second.
        ctx->SetS32(4, ctx->GetS32(4) + 24808);
        sub_0047C808(ctx, ram);
        // A non-zero result from sub_0047C808 skips all the work; only register 16 is restored.
        if (((ctx->GetU64(2) == ctx->GetU64(0)) != true))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136));
            // A zero word at offset 136 also exits without further calls.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                ctx->SetU64(31, 0x002FC580UL);
                // Register 4 still holds the word from offset 136 as the argument.
                sub_002BA290(ctx, ram);
                // The word is read again rather than reused, so any value sub_002BA290 left there
                // is the one acted on; a zero here skips the indirect call but still clears the
                // word and runs the two calls that follow.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136));
                bool r = (ctx->GetU64(6) == ctx->GetU64(0));
                // Register 5 is set to 3 before the test, so the indirect callee receives 3 as its
                // second argument.
                ctx->SetS32(5, 3);
                if (!r)
                {
                    // The word at offset 132 of that object is a table whose entry at +8 has the
                    // same layout as the 8-byte entries above: halfword adjustment at +8 and
                    // target word at +12.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
                    uint t5 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x002FC5A0UL);
                    // The callee gets the object address plus the adjustment; e.g. object 0x2000
                    // with adjustment -8 gives 0x1FF8.
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                }
                ctx->SetU64(31, 0x002FC5A8UL);
                // Clears offset 136 on every path that reaches here, whether or not the indirect
                // call ran.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, (uint)(ctx->GetU32(0)));
                sub_001975E8(ctx, ram);
                ctx->SetU64(31, 0x002FC5B0UL);
                // The result of sub_001975E8 becomes the argument to sub_00197F88.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00197F88(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
        }
        // Shared exit: each branch has already restored register 16, so only register 31 and the
        // stack pointer remain.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
