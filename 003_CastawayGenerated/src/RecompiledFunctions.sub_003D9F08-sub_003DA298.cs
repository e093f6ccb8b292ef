/*
 * Guest routines that operate on guest memory through a CpuContext register file and a raw RAM
 * pointer, following MIPS register use: 29 is the stack pointer, 31 the return address, 4 to 8
 * carry arguments, 2 holds the result and 0 reads as zero. Every function first gives
 * RuntimeDispatcher.CheckEntry its own address, then builds a stack frame where it calls out, does
 * its work and hands control back through RuntimeDispatcher.OnReturn with register 31. Before each
 * direct or indirect call, register 31 is loaded with the address the callee receives as its
 * return point. The routines cover several jobs: table-driven indirect calls on an object found at
 * offset 28, paired setup sequences that write header words around calls, field tests against 11,
 * a search-or-append over a counted array of 20-byte records, and building a flag mask from four
 * queries on a string.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the word at offset 28 of the object in register 4; when it is nonzero, calls through
    /// the table at offset 40 of its target and returns the callee's register 2, else returns 0.
    /// </summary>
    public static void sub_003D9F08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x3D9F08, ctx, ram)) return;

        // A 16-byte frame saves register 31, because setting up the indirect call overwrites it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
        // Zero is preloaded as the result so the path without a call returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(7) != ctx->GetU64(0))
        {
            // The signed 16-bit value at table offset 32 adjusts the pointer, and the word at
            // offset 36 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 40u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
            var kk00320446 = ctx->GetU32(2);
            ctx->SetU64(31, 4038448);
            // The callee gets the target plus the adjustment; for a target of 4096 and an
            // adjustment of -8 it receives 4088.
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(kk00320446, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 28 of register 4 unchanged; no frame is needed because nothing is
    /// called.
    /// </summary>
    public static void sub_003D9F50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3D9F50, ctx, ram)) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern as sub_003D9F08 but uses table offsets 48 and 52, and sets the zero result only
    /// in the branch without a call.
    /// </summary>
    public static void sub_003D9F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3D9F58, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
            var kk00320446 = ctx->GetU32(2);
            ctx->SetU64(31, 4038532);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(kk00320446, ctx, ram);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object in register 4 and returns it in register 2, keeping it in register 16
    /// across both calls.
    /// </summary>
    public static void sub_003D9F90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3D9F90, ctx, ram)) return;

        // Register 16 is saved in full 128 bits at frame offset 16 before it is reused to hold the
        // object.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 5242880 - 5232 = 5237648 is written to offset 0 before sub_003DA828 runs with register 5
        // set to 3.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -5232);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
        ctx->SetU64(31, 4038580);
        ctx->SetS32(5, 3);
        sub_003DA828(ctx, ram);
        // Offset 0 is then replaced with 5242880 - 6512 = 5236368 before sub_003E05A0 is called on
        // the object plus 4, so the first value is present only while sub_003DA828 runs.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        ctx->SetU64(31, 4038600);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
        sub_003E05A0(ctx, ram);
        // Offsets 24, 28 and 32 are set to 4, and offset 20 to zero.
        ctx->SetS32(3, 4);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs the mirror of sub_003D9F90: it writes 5236368 to offset 0, calls sub_003E0628 on the
    /// object plus 4 with 2, then writes 5237648, calls sub_003E0570, and finally calls
    /// sub_003C0480 depending on bit 0 of register 5.
    /// </summary>
    public static void sub_003D9FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3D9FF0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetS32(3, 4849664);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        // The uint offset wraps, so the address is 4849664 - 764 = 4848900; when that word is
        // zero, sub_003DA858 runs with register 4 still holding that zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294966532u)));
        // Register 17 keeps the second argument across the calls for the bit test at the end.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 4038696);
            sub_003DA858(ctx, ram);
        }
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        ctx->SetU64(31, 4038708);
        ctx->SetS32(5, 2);
        sub_003E0628(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -5232);
        ctx->SetU64(31, 4038728);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
        sub_003E0570(ctx, ram);
        // Only bit 0 matters: a value of 3 leads to the sub_003C0480 call on the object, and a
        // value of 2 does not.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        }
        else
        {
            ctx->SetU64(31, 4038748);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards the object plus 4 to sub_003E05B8; the frame exists only to preserve register 31
    /// across the call.
    /// </summary>
    public static void sub_003DA070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA070, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4038784);
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        sub_003E05B8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 5 points to a slot holding an object pointer; calls through that object's table at
    /// offsets 16 and 20, then stores zero in the slot.
    /// </summary>
    public static void sub_003DA0A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA0A8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Register 16 keeps the slot address across the call so the slot can be cleared
        // afterwards.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
        var kk00320446 = ctx->GetU32(3);
        ctx->SetU64(31, 4038864);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(kk00320446, ctx, ram);
        // The slot reads zero once this function returns; the callee received the adjusted
        // pointer, not the slot.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Records register 5 at offset 16 and returns 1 only while the word at offset 20 is zero, then
    /// sets it to 1, so later calls return 0 and leave offset 16 unchanged.
    /// </summary>
    public static void sub_003DA0E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA0E8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u)));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 4849664);
            // The uint offset wraps to 4849664 - 768 = 4848896; when that word is zero,
            // sub_003C73E8 is called with register 4 still holding the object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294966528u)));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 4038944);
                sub_003C73E8(ctx, ram);
                // Register 2 is reloaded with 1 because the call may change it before it is stored
                // at offset 20.
                ctx->SetS32(2, 1);
            }
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static void sub_003DA148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA148, ctx, ram)) return;

        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_003DA150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA150, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 when the word at offset 24 equals 11, because only equal values XOR to 0; for
    /// example 11 gives 0, then 1, while 12 gives 7, then 0.
    /// </summary>
    public static void sub_003DA158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA158, ctx, ram)) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 24u)));
        ctx->SetU64(2, ctx->GetU64(2) ^ 11ul);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_003DA168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA168, ctx, ram)) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 24u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same equality test against 11, on offset 28.
    /// </summary>
    public static void sub_003DA170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA170, ctx, ram)) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
        ctx->SetU64(2, ctx->GetU64(2) ^ 11ul);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same equality test against 11, on offset 32.
    /// </summary>
    public static void sub_003DA180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA180, ctx, ram)) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u)));
        ctx->SetU64(2, ctx->GetU64(2) ^ 11ul);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_003DA190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA190, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Searches the counted array at the object plus 4 for a 20-byte record built from the
    /// arguments and appends it through sub_003E06B0 when no entry matches; it returns 1 in both
    /// cases.
    /// </summary>
    public static void sub_003DA198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA198, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The record sits at the stack pointer: registers 9, 5, 6 and 7 as four words, followed by
        // four zero bytes.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(7));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 16u), (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 17u), (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 18u), (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 19u), (byte)ctx->GetU32(0));
        // With a nonzero register 8, sub_003CD78's counterpart sub_0047CD78 copies up to three
        // bytes into record bytes 16 to 18; when the first byte equals 46, copying starts one byte
        // later, otherwise at register 8 itself.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(8))));
            ctx->SetS32(5, ctx->GetS32(8) + 1);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(6, 3);
            ctx->SetU64(2, ctx->GetU64(2) ^ 46ul);
            ctx->SetU64(31, 4039144);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(5, ctx->GetU64(8));
            }
            sub_0047CD78(ctx, ram);
            // Byte 19 is zeroed again after the copy, so the last byte of the fifth word always
            // reads zero.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 19u), (byte)ctx->GetU32(0));
        }
        // Register 12 keeps the object plus 4 for the append call, the word at object offset 8 is
        // the entry count, and register 5 becomes the loop index starting at 0.
        ctx->SetS32(2, ctx->GetS32(16) + 4);
        ctx->SetU64(12, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        var found = false;
        // A count of zero or less skips the search and goes straight to appending.
        if (ctx->GetS64(2) > 0L)
        {
            // The entry base comes from object offset 4, and the five record words are loaded into
            // registers 10, 9, 8, 7 and 6, so the loop compares only registers.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            ctx->SetU64(11, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(13, 1);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
            do
            {
                // An entry matches only when all five words are equal, checked in order; register
                // 3 becomes 1 only when the fifth word also matches.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(10) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
                    if (ctx->GetU64(9) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
                        if (ctx->GetU64(8) == ctx->GetU64(2))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
                            if (ctx->GetU64(7) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16u)));
                                ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(6) ^ ctx->GetU64(2));
                                if (ctx->GetU64(2) != 0ul)
                                {
                                    ctx->SetU64(3, ctx->GetU64(0));
                                }
                            }
                        }
                    }
                }
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, 1);
                    found = true;
                    break;
                }
                // The index and pointer advance by one entry of 20 bytes; with a count of 3,
                // offsets 0, 20 and 40 are checked, then the loop stops because 3 is not less than
                // 3.
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(11)) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(4) + 20);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        if (!found)
        {
            // sub_003E06B0 receives the array holder and the stack address of the 20-byte record.
            ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetU64(31, 4039300);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E06B0(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Queries the string in register 5 four times through sub_0047C668, each time with a different
    /// constant, builds a flag mask from the results, stores it at the address in register 6 and
    /// returns 1.
    /// </summary>
    public static void sub_003DA298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DA298, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, 114);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4039360);
        // Register 18 keeps the output address, and register 17 the string, across the calls;
        // register 4 is reloaded from register 17 before each call because a call may overwrite
        // it.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        sub_0047C668(ctx, ram);
        // The unsigned compare 0 < result sets register 16 to 1 when the first query is nonzero,
        // else to 0.
        ctx->SetU64(16, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 4039376);
        ctx->SetS32(5, 119);
        sub_0047C668(ctx, ram);
        var hasWrite = ctx->GetU64(2) != ctx->GetU64(0);
        // A nonzero second result ORs in 65536 | 2 = 65538.
        ctx->SetS32(2, 65536);
        if (hasWrite)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 2ul);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(2));
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 4039404);
        ctx->SetS32(5, 97);
        sub_0047C668(ctx, ram);
        // The OR with 6 is computed ahead of the test and kept only when the third result is
        // nonzero.
        ctx->SetU64(3, ctx->GetU64(16) | 6ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) != 0ul)
        {
            ctx->SetU64(16, ctx->GetU64(3));
        }
        ctx->SetU64(31, 4039424);
        ctx->SetS32(5, 43);
        sub_0047C668(ctx, ram);
        // The OR with 3 works the same way for the fourth result; if only the first and fourth are
        // nonzero the mask is 1 | 3 = 3, and if all four are nonzero it is 65543.
        ctx->SetU64(3, ctx->GetU64(16) | 3ul);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        if (ctx->GetU64(2) != 0ul)
        {
            ctx->SetU64(16, ctx->GetU64(3));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(16));
        ctx->SetS32(2, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
