using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated recompiled functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads an index from the word at a0 and takes the pointer at a1 + index*4. It stores the
    /// index at that object's +44 and a0+408 at its +20, then passes the word at 0x514EA8 and the
    /// object to sub_00347AB0.
    /// </summary>
    public static void sub_0017B1F8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped entirely, including
        // the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x17B1F8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // r16 is saved as a full 128-bit quadword because the registers are 128 bits wide and
        // callers get all of it back.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));     // sq r16, 16(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));     // sd ra, 0(sp)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));     // lw a2, 0(a0)
        ctx->SetS32(2, (int)((uint)(ulong)(ctx->GetU32(6)) << 2));     // sll v0, a2, 2
        // An index of 3 gives s0 = a1 + 12.
        ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(2));     // addu s0, a1, v0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));     // lw v1, 0(s0)
        // ra holds the address after the delay slot: the jal at 0x17B214 returns to 0x17B21C. The
        // callee hands this value to OnReturn.
        ctx->SetU64(31, 0x17B21CUL);     // jal $0017b400
        // This store sits in the branch-delay slot, so it must run before the call, as it does on
        // the processor.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x2Cu, ctx->GetU32(6));     // sw a2, 44(v1)
        // a0 still holds the original argument here, so v0 comes back as a0 + 408.
        sub_0017B400(ctx, ram);
        // The pointer is read again from s0 because v1 is not preserved across the call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));     // lw v1, 0(s0)
        ctx->SetS32(5, 0x510000);     // lui a1, 0x51
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x14u, ctx->GetU32(2));     // sw v0, 20(v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4EA8u));     // lw a0, 20136(a1)
        ctx->SetU64(31, 0x17B234UL);     // jal $00347ab0
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));     // lw a1, 0(s0)
        sub_00347AB0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));     // lq r16, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));     // ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // sp must be back at its entry value here, and OnReturn receives the ra restored from the
        // frame.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00156D90 with a0 and a1 swapped, using v0 as scratch for the swap. The callee's v0
    /// is returned unchanged.
    /// </summary>
    public static void sub_0017B248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B248u, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(4) + (ulong)(0));     // or v0, a0, zero
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)(0));     // or a0, a1, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));     // sd ra, 0(sp)
        ctx->SetU64(31, 0x17B260UL);     // jal $00156d90
        ctx->SetU64(5, ctx->GetU64(2) + (ulong)(0));     // or a1, v0, zero
        sub_00156D90(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));     // ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up a local at sp from the word at 0x50A6A0 and a1, and always passes it to sub_001E2B20
    /// with 2 before returning. Returns 0 when sub_001E2B78 gives nonzero or sub_001690E8 gives
    /// zero; otherwise returns the result of sub_00167FA0(a0, a1).
    /// </summary>
    public static void sub_0017B270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B270u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 0x510000);     // lui v0, 0x51
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));     // sq r17, 96(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));     // sq r16, 112(sp)
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)(0));     // or s1, a1, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18));     // sq r18, 80(sp)
        ctx->SetU64(16, ctx->GetU64(6) + (ulong)(0));     // or s0, a2, zero
        // 0x510000 + 0xFFFFA6A0 wraps in 32 bits to 0x50A6A0, that is, 0x510000 - 0x5960.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u));     // lw a1, -22880(v0)
        ctx->SetU64(18, ctx->GetU64(4) + (ulong)(0));     // or s2, a0, zero
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(0));     // or a0, sp, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(31));     // sd ra, 64(sp)
        ctx->SetU64(31, 0x17B2A4UL);     // jal $001c5470
        ctx->SetU64(6, ctx->GetU64(17) + (ulong)(0));     // or a2, s1, zero
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(0));     // or a0, sp, zero
        ctx->SetU64(31, 0x17B2B0UL);     // jal $001e2b78
        ctx->SetU64(5, ctx->GetU64(16) + (ulong)(0));     // or a1, s0, zero
        sub_001E2B78(ctx, ram);
        bool firstHit = ctx->GetU64(2) != 0L;
        // a0 is set to sp before the branch, so the path that skips sub_001690E8 already has the
        // local in a0 for sub_001E2B20.
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(0));     // or a0, sp, zero
        bool secondHit = false;
        if (!firstHit)
        {
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)(0));     // or a0, s2, zero
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(0));     // or a1, s1, zero
        ctx->SetU64(31, 0x17B2C8UL);     // jal $001690e8
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)(0));     // or a2, s0, zero
        sub_001690E8(ctx, ram);
        secondHit = ctx->GetU64(2) != 0L;
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)(0));     // or a2, s0, zero
        if (!secondHit)
        {
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(0));     // or a0, sp, zero
        }
        }
        if (!secondHit)
        {
        ctx->SetU64(31, 0x17B2DCUL);     // jal $001e2b20
        ctx->SetS32(5, 2);     // addiu a1, zero, 2
        sub_001E2B20(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)(0));     // or v0, zero, zero
        }
        else
        {
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)(0));     // or a0, s2, zero
        ctx->SetU64(31, 0x17B2F0UL);     // jal $00167fa0
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(0));     // or a1, s1, zero
        sub_00167FA0(ctx, ram);
        // The result moves to s0 because v0 is not preserved across the following call.
        ctx->SetU64(16, ctx->GetU64(2) + (ulong)(0));     // or s0, v0, zero
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(0));     // or a0, sp, zero
        ctx->SetU64(31, 0x17B300UL);     // jal $001e2b20
        ctx->SetS32(5, 2);     // addiu a1, zero, 2
        sub_001E2B20(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + (ulong)(0));     // or v0, s0, zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));     // lq r16, 112(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));     // lq r17, 96(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));     // lq r18, 80(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));     // ld ra, 64(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Searches a list of 8-byte entries (word key, word count) for a1. The list's begin and end
    /// pointers sit at a0+420 and a0+424. A match adds 1 to that entry's count; otherwise an entry
    /// {a1, 1} is appended.
    /// </summary>
    public static void sub_0017B320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B320u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(9, ctx->GetU64(4) + (ulong)(0));     // or t1, a0, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));     // sd ra, 16(sp)
        ctx->SetU64(8, ctx->GetU64(0) + (ulong)(0));     // or t0, zero, zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x1A4u));     // lw v1, 420(t1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x1A8u));     // lw v0, 424(t1)
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));     // subu v0, v0, v1
        // The entry count is (end - begin) >> 3, so begin 0x1000 and end 0x1018 give 3. A zero or
        // negative count skips the search and goes straight to the append.
        ctx->SetS32(2, ctx->GetS32(2) >> 3);     // sra v0, v0, 3
        bool empty = ctx->GetS64(2) <= 0L;
        ctx->SetU64(10, ctx->GetU64(0) + (ulong)(0));     // or t2, zero, zero
        if (!empty)
        {
        ctx->SetU64(6, ctx->GetU64(3) + (ulong)(0));     // or a2, v1, zero
        ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0));     // or a0, v0, zero
        ctx->SetU64(7, ctx->GetU64(6) + (ulong)(0));     // or a3, a2, zero
        // a2 and a3 both advance 8 bytes per pass, so the count read at a2+4 belongs to the entry
        // whose key was read at a3. t0 counts passes against the entry total in a0.
        bool more;
        do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));     // lw v0, 0(a3)
        bool match = ctx->GetU64(2) == ctx->GetU64(5);
        ctx->SetU64(3, ctx->GetU64(6) + (ulong)(0));     // or v1, a2, zero
        if (match)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));     // lw v0, 4(a2)
        // t2 is set to 1 only on a match, and it alone decides whether the append below runs.
        ctx->SetS32(10, 1);     // addiu t2, zero, 1
        ctx->SetS32(2, ctx->GetS32(2) + 1);     // addiu v0, v0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x4u, ctx->GetU32(2));     // sw v0, 4(a2)
        break;
        }
        ctx->SetS32(8, ctx->GetS32(8) + 1);
        ctx->SetS32(6, ctx->GetS32(3) + 8);
        ctx->SetU64(2, ctx->GetS64(8) < ctx->GetS64(4) ? 1UL : 0UL);     // slt v0, t0, a0
        more = ctx->GetU64(2) != 0L;
        ctx->SetS32(7, ctx->GetS32(7) + 8);
        } while (more);
        }
        // ra is reloaded here for the paths that make no call. The path that calls sub_00174BE8
        // reloads it again after the call overwrites it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));     // ld ra, 16(sp)
        if (ctx->GetU64(10) == 0L)
        {
        ctx->SetS32(2, 1);
        // The new entry is built on the stack: key a1 at sp+0, count 1 at sp+4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));     // sw a1, 0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(2));     // sw v0, 4(sp)
        ctx->SetS32(4, ctx->GetS32(9) + 0x1A4);     // addiu a0, t1, 420
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));     // lw a1, 4(a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));     // lw v0, 8(a0)
        // Appends in place only when end is below the word at a0+428 (unsigned compare); otherwise
        // the other branch runs.
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);     // sltu v0, a1, v0
        if (ctx->GetU64(2) != 0L)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x1A8u));     // lw v0, 424(t1)
        ctx->SetU64(3, ctx->GetU64(2) + (ulong)(0));     // or v1, v0, zero
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 0x1A8u, ctx->GetU32(2));     // sw v0, 424(t1)
        // These pairs copy the 8-byte entry from sp to the old end address without needing 8-byte
        // alignment. The end pointer was already advanced by 8, while v1 keeps the old end as the
        // destination.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);     // ldl v0, 7(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));     // ldr v0, 0(sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0x7u);     // sdl v0, 7(v1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));     // sdr v0, 0(v1)
        }
        else
        {
        // The list header (a0+420), the current end (a1) and the stack entry (a2 = sp) are passed
        // to sub_00174BE8.
        ctx->SetU64(31, 0x17B3E4UL);     // jal $00174be8
        ctx->SetU64(6, ctx->GetU64(29) + (ulong)(0));     // or a2, sp, zero
        sub_00174BE8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));     // ld ra, 16(sp)
        }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at a0+568.
    /// </summary>
    public static void sub_0017B3F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B3F0u, ctx, ram)) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x238u));     // lw v0, 568(a0)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the address a0+396 without reading memory.
    /// </summary>
    public static void sub_0017B3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B3F8u, ctx, ram)) return;

        ctx->SetS32(2, ctx->GetS32(4) + 396);     // addiu v0, a0, 396
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the address a0+408 and changes only v0.
    /// </summary>
    public static void sub_0017B400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B400u, ctx, ram)) return;

        ctx->SetS32(2, ctx->GetS32(4) + 408);     // addiu v0, a0, 408
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// The bit pattern reaches $f0 through an integer register with no conversion, so the float
    /// result is exactly these bits. sub_0017B418 gives the same bits.
    /// </summary>
    public static void sub_0017B408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B408u, ctx, ram)) return;

        ctx->SetS32(1, 0x40400000);     // lui at, 16448
        ctx->SetFpuBits(0, ctx->GetU32(1));     // mtc1 at, $f0
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_0017B418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B418u, ctx, ram)) return;

        ctx->SetS32(1, 0x40400000);     // lui at, 16448
        ctx->SetFpuBits(0, ctx->GetU32(1));     // mtc1 at, $f0
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the record at a0: word 0 is 5, +16 is 0x4B0F20 (0x4B0000 + 0xF20), and +20 to
    /// +32 are zeroed. +4 to +12 are left as they were. Returns a0.
    /// </summary>
    public static void sub_0017B428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B428u, ctx, ram)) return;

        ctx->SetS32(2, 0x4B0000);     // lui v0, 0x4b
        ctx->SetS32(3, 5);     // addiu v1, zero, 5
        ctx->SetS32(2, ctx->GetS32(2) + 0xF20);     // addiu v0, v0, 3872
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));     // sw v1, 0(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x10u, ctx->GetU32(2));     // sw v0, 16(a0)
        ctx->SetU64(2, ctx->GetU64(4) + (ulong)(0));     // or v0, a0, zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x14u, ctx->GetU32(0));     // sw zero, 20(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x20u, ctx->GetU32(0));     // sw zero, 32(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x1Cu, ctx->GetU32(0));     // sw zero, 28(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x18u, ctx->GetU32(0));     // sw zero, 24(a0)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Sets s0+104 to 0x4B0E40 and s0+484 to 0x4B16D8. Calls sub_001E4948(word, 0) only when the
    /// word at 0x50A6A0 is nonzero, and sub_003C0540 only when the word at s0+452 is nonzero. Then
    /// passes the original a0 and a1 to sub_0016E5D8.
    /// </summary>
    public static void sub_0017B458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B458u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(3, 0x4B0000);     // lui v1, 0x4b
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));     // sq r16, 32(sp)
        ctx->SetS32(2, 0x510000);     // lui v0, 0x51
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));     // sq r17, 16(sp)
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(0));     // or s0, a0, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));     // sd ra, 0(sp)
        ctx->SetS32(3, ctx->GetS32(3) + 0xE40);     // addiu v1, v1, 3648
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u));     // lw v0, -22880(v0)
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)(0));     // or s1, a1, zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x68u, ctx->GetU32(3));     // sw v1, 104(s0)
        if (ctx->GetU64(2) != 0L)
        {
        ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0));     // or a0, v0, zero
        ctx->SetU64(31, 0x17B494UL);     // jal $001e4948
        ctx->SetU64(5, ctx->GetU64(0) + (ulong)(0));     // or a1, zero, zero
        sub_001E4948(ctx, ram);
        }
        ctx->SetS32(2, 0x4B0000);     // lui v0, 0x4b
        // a0 points at the header at s0+452, with the begin word at +0 and the end word at +4.
        ctx->SetS32(4, ctx->GetS32(16) + 0x1C4);     // addiu a0, s0, 452
        ctx->SetS32(2, ctx->GetS32(2) + 0x16D8);     // addiu v0, v0, 5848
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1C4u));     // lw v1, 452(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1E4u, ctx->GetU32(2));     // sw v0, 484(s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));     // lw a1, 4(a0)
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);     // sltu v0, v1, a1
        if (ctx->GetU64(2) == 0L)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0u));     // lw a0, 0(a0)
        }
        else
        {
        ctx->SetS32(3, ctx->GetS32(3) + 8);     // addiu v1, v1, 8
        do {
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);     // sltu v0, v1, a1
        ctx->SetS32(3, ctx->GetS32(3) + 8);     // addiu v1, v1, 8
        } while (ctx->GetU64(2) != 0L);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0u));     // lw a0, 0(a0)
        }
        // The test uses the begin word just reloaded into a0, which is also the argument to
        // sub_003C0540.
        if (ctx->GetU64(4) != 0L)
        {
        ctx->SetU64(31, 0x17B4ECUL);     // jal $003c0540
        sub_003C0540(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(0));     // or a0, s0, zero
        }
        else
        {
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(0));     // or a0, s0, zero
        }
        ctx->SetU64(31, 0x17B4F8UL);     // jal $0016e5d8
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(0));     // or a1, s1, zero
        sub_0016E5D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));     // lq r16, 32(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));     // lq r17, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));     // ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the word at 0x491FE4 and a0 to sub_001559B0, then writes two bit patterns,
    /// unconverted, to a0+80 and a0+84. s0 keeps a0 across the call.
    /// </summary>
    public static void sub_0017B510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B510u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 0x490000);     // lui v0, 0x49
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));     // sq r16, 16(sp)
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(0));     // or s0, a0, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));     // sd ra, 0(sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1FE4u));     // lw a0, 8164(v0)
        ctx->SetU64(31, 0x17B530UL);     // jal $001559b0
        ctx->SetU64(5, ctx->GetU64(16) + (ulong)(0));     // or a1, s0, zero
        sub_001559B0(ctx, ram);
        ctx->SetS32(1, 0x3F000000);     // lui at, 16128
        ctx->SetFpuBits(0, ctx->GetU32(1));     // mtc1 at, $f0
        ctx->SetS32(1, 0x40400000);     // lui at, 16448
        ctx->SetFpuBits(1, ctx->GetU32(1));     // mtc1 at, $f1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x50u, ctx->GetFpuBits(0));     // swc1 $f0, 80(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x54u, ctx->GetFpuBits(1));     // swc1 $f1, 84(s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));     // lq r16, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));     // ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Passes a0 on as a1, with the word at 0x491FE4 as a0, to sub_00159ED0 and returns its v0.
    /// </summary>
    public static void sub_0017B558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B558u, ctx, ram)) return;

        ctx->SetU64(5, ctx->GetU64(4) + (ulong)(0));     // or a1, a0, zero
        ctx->SetS32(2, 0x490000);     // lui v0, 0x49
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1FE4u));     // lw a0, 8164(v0)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));     // sd ra, 0(sp)
        ctx->SetU64(31, 0x17B574UL);     // jal $00159ed0
        sub_00159ED0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));     // ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_0017B590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B590u, ctx, ram)) return;

        ctx->SetS32(3, ctx->GetS32(5) + -2);     // addiu v1, a1, -2
        // Subtracting 2 and comparing unsigned against 15 accepts only a1 from 2 to 16. A value
        // below 2 turns negative and fails the unsigned test, and any rejected value skips the
        // table and just returns.
        ctx->SetU64(2, ctx->GetU64(3) < 15ul ? 1UL : 0UL);     // sltiu v0, v1, 15
        ctx->SetU64(6, ctx->GetU64(4) + (ulong)(0));     // or a2, a0, zero
        if (ctx->GetU64(2) != 0L)
        {
        ctx->SetS32(2, 0x4B0000);     // lui v0, 0x4b
        // The table starts at 0x4B0000 + 0x17D0 = 0x4B17D0 and holds 4-byte entries. For a1 = 5
        // the index is 3, the byte offset 12, and the entry sits at 0x4B17DC.
        ctx->SetS32(3, (int)((uint)(ulong)(ctx->GetU32(3)) << 2));     // sll v1, v1, 2
        ctx->SetS32(2, ctx->GetS32(2) + 0x17D0);     // addiu v0, v0, 6096
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));     // addu v1, v1, v0
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0u));     // lw a0, 0(v1)
        uint target = ctx->GetU32(4);
        // Each table entry holds a code address. The five addresses with stores below and 0x17B608
        // are handled inline. Any other value goes to the dispatcher as an indirect jump, and this
        // routine returns without calling OnReturn itself.
        switch (target)
        {
            case 0x17B5BCu:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x34u, ctx->GetU32(0));     // sw zero, 52(a2)
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            case 0x17B5C4u:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x38u, ctx->GetU32(0));     // sw zero, 56(a2)
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            case 0x17B5CCu:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x3Cu, ctx->GetU32(0));     // sw zero, 60(a2)
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            case 0x17B5D4u:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x40u, ctx->GetU32(0));     // sw zero, 64(a2)
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            case 0x17B5DCu:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x1B4u));     // lw a0, 436(a2)
                ctx->SetU64(2, ctx->GetU64(4) & 16ul);     // andi v0, a0, 16
                // Bit 12 is sampled from the word as it was before the clear, so the test below
                // sees the original flags.
                ctx->SetU64(3, ctx->GetU64(4) & 4096ul);     // andi v1, a0, 4096
                if (ctx->GetU64(2) != 0L)
                {
                // 0xFFFF0000 | 0xFFEF = 0xFFFFFFEF, so the AND clears only bit 4 (value 16) of the
                // word at a2+436.
                ctx->SetS32(2, -65536);     // lui v0, 65535
                ctx->SetU64(2, ctx->GetU64(2) | 65519ul);     // ori v0, v0, 65519
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));     // and v0, a0, v0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x1B4u, ctx->GetU32(2));     // sw v0, 436(a2)
                // When bit 12 (4096) was set, bit 11 (2048) is added and the word is stored again.
                // Both stores run only if bit 4 was set to begin with.
                if (ctx->GetU64(3) != 0L)
                {
                ctx->SetU64(2, ctx->GetU64(2) | 2048ul);     // ori v0, v0, 2048
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x1B4u, ctx->GetU32(2));     // sw v0, 436(a2)
                }
                }
                break;
            case 0x17B608u:
                break;
            default:
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
        }
        }
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
