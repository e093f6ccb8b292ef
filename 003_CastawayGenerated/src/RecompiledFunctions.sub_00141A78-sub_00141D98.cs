/*
 * Implements a run of small MIPS-style routines for a PS2 memory model: each one works on the
 * register file in CpuContext and reaches memory in ram through Ps2Memory. Arguments arrive in
 * registers 4 and 5, results leave in register 2, register 29 is the stack pointer, register 31
 * the return address, and register 0 is the MIPS zero register. Every routine first passes its own
 * address to RuntimeDispatcher.CheckEntry and returns at once if that reports true; apart from the
 * three entry stubs, each ends by handing the low 32 bits of register 31 to
 * RuntimeDispatcher.OnReturn. Most routines return a constant, or read or write one field of the
 * object addressed by register 4. The larger ones open a 16-byte stack frame, store a fixed
 * address-sized word into the object and call sub_003C0480 or sub_00147668. The stubs
 * sub_00141BA8, sub_00141C58 and sub_00141D08 release 32 bytes of stack and continue straight into
 * the routine that follows them.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes 0x4AF338 into the word at a0+4 and calls sub_003C0480 only when bit 0 of a1 is set.
    /// Register 4 reaches the callee unchanged, while register 5 reaches it already reduced to 1.
    /// </summary>
    public static unsafe void sub_00141A78(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the stack adjustment,
        // and no OnReturn is issued from here.
        if (RuntimeDispatcher.CheckEntry(0x141A78u, ctx, ram)) return;
        // Opens a 16-byte frame whose lowest slot holds the 64-bit return address, so it survives
        // the nested call that would overwrite register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200 /* 0x4B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Completes the constant: 0x4B0000 plus -0xCC8 gives 0x4AF338, the value stored at a0+4
        // below.
        ctx->SetS32(2, ctx->GetS32(2) + -3272 /* -0xCC8 */);
        // Keeps only bit 0 of a1, so 3 becomes 1 and 2 becomes 0; the masked value stays in
        // register 5 and is what the callee sees.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        // Comparing with register 0 is a zero test on the masked bit, taken before the store so
        // the branch decision is fixed first.
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
        if (!b)
        {
            // Register 31 points back into this routine only while the callee runs; the caller's
            // own return address comes back from the stack afterwards on both paths.
            ctx->SetU64(31, 1317532UL /* 0x141A9C */);
            sub_003C0480(ctx, ram);
        }
        // On the path without the call, register 2 still holds 0x4AF338; otherwise it holds
        // whatever sub_003C0480 left there.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a1 as a 32-bit word at the address in a0 and sets no result.
    /// </summary>
    public static unsafe void sub_00141AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AA8u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This routine and sub_00141AB8 through sub_00141AE8 do nothing but the entry check and the
    /// return, leaving every register as it was.
    /// </summary>
    public static unsafe void sub_00141AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AB0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AB8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141AC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AC0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141AC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AC8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141AD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AD0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AD8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AE0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AE8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 32-bit word stored at address a0 in register 2.
    /// </summary>
    public static unsafe void sub_00141AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141AF0u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adding register 0 to itself clears register 2, so this returns zero; sub_00141B18, B90, BF0,
    /// BF8, C08, C38, C40, CE0 and D90 do the same.
    /// </summary>
    public static unsafe void sub_00141B08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141B08u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the constant 1; the other constant routines below differ only in the value they
    /// place in register 2.
    /// </summary>
    public static unsafe void sub_00141B10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141B10u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141B18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141B18u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills three consecutive words at a0 with fixed 32-bit patterns and returns a0 in register 2.
    /// Each pattern is built in register 1 from an upper half ORed with a lower 16 bits, then moved
    /// into FPU registers 2, 1 and 0, which keep those values afterwards; register 1 is clobbered.
    /// </summary>
    public static unsafe void sub_00141B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141B20u, ctx, ram)) return;
        ctx->SetS32(1, 1050214400 /* 0x3E990000 */);
        // Example: 0x3E990000 OR 39322 (0x999A) gives 0x3E99999A, the word written at a0.
        ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Only the low 32 bits of register 1 go to FPU register 1: 0xC0430000 OR 13107 (0x3333)
        // gives 0xC0433333, written at a0+4.
        ctx->SetS32(1, -1069350912 /* -0x3FBD0000 */);
        ctx->SetU64(1, ctx->GetU64(1) | 13107UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1069678592 /* 0x3FC20000 */);
        // 0x3FC20000 OR 36700 (0x8F5C) gives 0x3FC28F5C, written at a0+8.
        ctx->SetU64(1, ctx->GetU64(1) | 36700UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Stores go to a0, a0+4 and a0+8 from FPU registers 2, 1 and 0, so the first pattern built
        // lands at the lowest address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same layout as sub_00141B20 with other patterns, traced through the ORs: 0xBFC28F5C at a0,
    /// 0x402F5C29 at a0+4 and 0x3F1C28F6 at a0+8, with a0 returned in register 2.
    /// </summary>
    public static unsafe void sub_00141B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141B58u, ctx, ram)) return;
        ctx->SetS32(1, -1077805056 /* -0x403E0000 */);
        ctx->SetU64(1, ctx->GetU64(1) | 36700UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(1, 1076822016 /* 0x402F0000 */);
        ctx->SetU64(1, ctx->GetU64(1) | 23593UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1058799616 /* 0x3F1C0000 */);
        ctx->SetU64(1, ctx->GetU64(1) | 10486UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141B90u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141B98u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the single byte at offset 25 of the object at a0.
    /// </summary>
    public static unsafe void sub_00141BA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BA0u, ctx, ram)) return;
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 25u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Entry stub that first releases 32 bytes of the caller's stack and then runs sub_00141BB0 in
    /// full, so the stack pointer ends 32 bytes higher. The OnReturn comes from sub_00141BB0, not
    /// from here.
    /// </summary>
    public static unsafe void sub_00141BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BA8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00141BB0(ctx, ram);
    }

    /// <summary>
    /// Writes 0x4AEE98 (0x4B0000 minus 0x1168) into the word at a0+32 and then calls sub_00147668.
    /// Registers 4 and 5 pass through unchanged, and register 2 on return is whatever that callee
    /// leaves.
    /// </summary>
    public static unsafe void sub_00141BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200 /* 0x4B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 3 holds a copy of a0 that serves only as the base for the store at offset 32.
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -4456 /* -0x1168 */);
        // The return address for the nested call is set here; the store that follows does not read
        // it, and the caller's value is reloaded from the frame afterwards.
        ctx->SetU64(31, 1317836UL /* 0x141BCC */);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BD8u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141BE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BE0u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 26; sub_00141C88 and sub_00141D40 return 27 and 28 in the same way.
    /// </summary>
    public static unsafe void sub_00141BE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BE8u, ctx, ram)) return;
        ctx->SetS32(2, 26);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141BF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BF0u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141BF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141BF8u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C00u, ctx, ram)) return;
        ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C08u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes four 16-bit fields at a0: 0 at offsets 0 and 2, and 64 at offsets 4 and 6. Returns a0
    /// in register 2 and leaves 64 in register 3.
    /// </summary>
    public static unsafe void sub_00141C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C10u, ctx, ram)) return;
        ctx->SetS32(3, 64);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C30u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C38u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C40u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the word at a0 to zero through register 0 and returns a0 in register 2.
    /// </summary>
    public static unsafe void sub_00141C48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C48u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Entry stub with the same pattern as sub_00141BA8: it adds 32 to the stack pointer and
    /// continues into sub_00141C60.
    /// </summary>
    public static unsafe void sub_00141C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C58u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00141C60(ctx, ram);
    }

    /// <summary>
    /// Same shape as sub_00141BB0, but the word stored at a0+32 is 0x4AEC48 (0x4B0000 minus 0x13B8)
    /// and the in-flight return address is 0x141C7C.
    /// </summary>
    public static unsafe void sub_00141C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C60u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200 /* 0x4B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -5048 /* -0x13B8 */);
        ctx->SetU64(31, 1318012UL /* 0x141C7C */);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C88u, ctx, ram)) return;
        ctx->SetS32(2, 27);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C90u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141C98u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CA0u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CA8u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes halfwords 64, 64, 128 and 96 at offsets 0, 2, 4 and 6 of a0, then returns a0.
    /// Registers 6, 3 and 5 are left holding 64, 128 and 96, so the caller's a1 is overwritten.
    /// </summary>
    public static unsafe void sub_00141CB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CB0u, ctx, ram)) return;
        ctx->SetS32(6, 64);
        ctx->SetS32(3, 128);
        ctx->SetS32(5, 96);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(6));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(5));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CD8u, ctx, ram)) return;
        ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CE0u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at a0+40. sub_00141CF0 writes a1 to this same offset, and sub_00141D98
    /// repeats this read.
    /// </summary>
    public static unsafe void sub_00141CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CE8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CF0u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at a0+36, the field that sub_00141D00 sets from a1.
    /// </summary>
    public static unsafe void sub_00141CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141CF8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D00u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Entry stub with the same pattern as sub_00141BA8: it adds 32 to the stack pointer and
    /// continues into sub_00141D10.
    /// </summary>
    public static unsafe void sub_00141D08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D08u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00141D10(ctx, ram);
    }

    /// <summary>
    /// Same shape as sub_00141BB0, but the word stored at a0+32 is 0x4AE9F8 (0x4B0000 minus 0x1608)
    /// and the in-flight return address is 0x141D2C.
    /// </summary>
    public static unsafe void sub_00141D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200 /* 0x4B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -5640 /* -0x1608 */);
        ctx->SetU64(31, 1318188UL /* 0x141D2C */);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D38u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D40u, ctx, ram)) return;
        ctx->SetS32(2, 28);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D48u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D50u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D58u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D60u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes halfwords 64, 0, 128 and 64 at offsets 0, 2, 4 and 6 of a0, then returns a0, leaving
    /// 64 in register 3.
    /// </summary>
    public static unsafe void sub_00141D68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D68u, ctx, ram)) return;
        ctx->SetS32(2, 128);
        ctx->SetS32(3, 64);
        // The 128 held in register 2 must be stored before register 2 is reused for the return
        // value a0 two lines below.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the constant 4, like sub_00141CA0 and sub_00141D58.
    /// </summary>
    public static unsafe void sub_00141D88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D88u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141D90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D90u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the same word at a0+40 that sub_00141CE8 returns and sub_00141CF0 writes.
    /// </summary>
    public static unsafe void sub_00141D98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x141D98u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
