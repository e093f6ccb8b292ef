/*
 * Implements a group of MIPS routines that share one CpuContext and a flat RAM buffer. Arguments
 * arrive in registers 4 to 7, results leave in register 2, register 29 is the stack pointer and
 * register 31 the return address, and all routines begin with RuntimeDispatcher.CheckEntry. Some
 * routines copy 24- or 12-byte records out of tables at fixed addresses into an object or into
 * caller buffers. Others map a small integer code to an index, passing codes below 26 through
 * sub_00129E30 first. Registers 16 to 18 and the return address are spilled to a stack frame and
 * reloaded before OnReturn, so nested calls such as sub_00145580, sub_00455030 or sub_00136DB8 may
 * clobber the other registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled R5900 functions.
/// Each function translates MIPS assembly to C#, preserving all register
/// operations and memory accesses exactly as the original game code performs them.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // ─── sub_00143960  (range: 0x00143960 - 0x00143A7C) ───
    public static void sub_00143960(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the dispatcher has handled the call, so
        // both the body and OnReturn are skipped; every routine below starts with the same guard.
        if (RuntimeDispatcher.CheckEntry(0x00143960, ctx, ram)) return;
        // Opens a 96-byte frame: register 16 is saved at sp+80 as a full 128-bit value and the
        // return address at sp+64, and both are restored before the frame is released.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        // Signed range check on the index in register 5: only values below 9 take the copy path.
        // When the check fails, register 2 stays 0 and the function returns with nothing written.
        ctx->SetU64(2, (ctx->GetS64(5) < 9L ? 1UL : (ulong)0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        bool __cond_000007 = ctx->GetU64(2) == (ulong)0;
        // processing delay slot
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + (ulong)0));
        if (!__cond_000007)
        {
            ctx->SetS32(2, 24);
            ctx->SetS32(3, 4915200);
            // Each table entry is 24 bytes, so the index is multiplied by 24; for example, index 2
            // gives offset 48. LO and HI are set as the MIPS multiply leaves them, but only the
            // low 32 bits are used.
            long __tmp_000008 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)__tmp_000008;
            ctx->HI = (ulong)(int)(__tmp_000008 >> 32);
            ctx->SetS32(2, (int)__tmp_000008);
            // The table base is built from an upper half plus a signed lower half: 4915200 +
            // (-27336).
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -27336));
            // Records the index at offset 56 of the object whose pointer came in register 4 and is
            // now held in register 16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(5));
            // Registers 4, 5 and 6 become the arguments for sub_00145580: a fixed address and two
            // 12-byte stack buffers, at sp+32 and sp+48.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -22032));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 48));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            // The 24-byte entry is copied to sp+0 with left/right doubleword loads and stores,
            // which work whether or not the entry is 8-byte aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
            // The six 32-bit words of the entry pass through FPU registers 0 to 5 into two 12-byte
            // triples. The first three words go to sp+32 and the last three to sp+48, so both
            // buffers handed to sub_00145580 start out holding the table values.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(4));
            // Return address for the call. The store of the sixth word runs in the delay slot, so
            // both buffers are complete before sub_00145580 starts.
            ctx->SetU64(31, (ulong)1325572);
            // processing delay slot
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(5));
            sub_00145580(ctx, ram);
            // After the call, the triple at sp+32 is copied to offset 100 of the object and then
            // from offset 100 to offset 20. The second copy reads memory, so offset 20 receives
            // exactly what was written at offset 100.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 107u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 100u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 107u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 100u);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 27u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 20u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(8));
            // The triple at sp+48 takes the same route: first to offset 148, then to offset 32.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 155u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 148u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(4));
            // A fixed bit pattern is moved into FPU register 0 and stored as the word at offset
            // 44, directly after the triple at offset 32.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 155u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 148u);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetFpuBits(0));
        }
        // The epilogue runs on both paths. On the copy path, register 2 now holds the doubleword
        // loaded from sp+32 rather than the comparison result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ─── sub_00143A80  (range: 0x00143A80 - 0x00143B1C) ───
    public static void sub_00143A80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143A80, ctx, ram)) return;
        // Register 5 is an index. Zero selects a dedicated record, 1 to 6 select table entries,
        // and 7 or more fail; negative values also fail, because the comparison is unsigned.
        ctx->SetU64(3, (ulong)(ctx->GetU64(5) + (ulong)0));
        bool __cond_000008 = !(ctx->GetU64(3) == (ulong)0);
        // Computed before the branch so that the later bound check can reuse it.
        ctx->SetU64(2, (ctx->GetU64(3) < 7 ? 1UL : (ulong)0));
        if (!__cond_000008)
        {
            // Index 0 path: the 12-byte record at 5308416 + (-22136) goes to the buffer in
            // register 6, and a fixed bit pattern goes to the word at the address in register 7.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(1, 1078525952);
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 4059));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(8, (int)(ctx->GetS32(2) + -22136));
            // The record is read as an unaligned doubleword plus a word and written the same way,
            // so neither side needs 8-byte alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
        }
        else
        {
            bool __cond_000009 = !(ctx->GetU64(2) == (ulong)0);
            // Register 5 is set to 12, the entry size, in the delay slot before the bound is
            // known, so the value is ready for the multiply.
            ctx->SetS32(5, 12);
            if (!__cond_000009)
            {
                // Out-of-range index: returns 0 in register 2 and leaves both output buffers
                // untouched.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + (ulong)0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Two tables are indexed: a 4-byte table at 4915200 + (-2048) by index-1, and a
            // 12-byte table at 5308416 + (-22132) by index*12. For index 3 that is offset 8 in the
            // first table and offset 36 in the second.
            ctx->SetS32(4, (int)(ctx->GetS32(3) + -1));
            long __tmp_000009 = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)__tmp_000009;
            ctx->HI = (ulong)(int)(__tmp_000009 >> 32);
            ctx->SetS32(5, (int)(__tmp_000009));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2048));
            ctx->SetS32(4, (int)(ctx->GetU32(4)) << 2);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -22132));
            // The selected word is read into FPU register 0 and later written to the address in
            // register 7.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
        }
        // Both success paths return 1.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ─── sub_00143B20  (range: 0x00143B20 - 0x00143B88) ───
    public static void sub_00143B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143B20, ctx, ram)) return;
        // Reads a word from the fixed location 5308416 + 20184. If that word is zero, sub_004127D8
        // is called with a fixed address, a constant built from two halves, and zeros in registers
        // 6 and 7.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184u));
        bool __cond_000020 = !(ctx->GetU64(2) == (ulong)0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));
        if (!__cond_000020)
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 707395584);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -9800));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 62569));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + (ulong)0));
            ctx->SetU64(31, (ulong)1325904);
            // processing delay slot
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + (ulong)0));
            // Whatever sub_004127D8 leaves in register 2 takes the place of the loaded word.
            sub_004127D8(ctx, ram);
        }
        ctx->SetS32(5, 4915200);
        // Register 2, holding either the loaded word or sub_004127D8's result, becomes the first
        // argument to sub_00455030; the fixed address 4915200 + (-26688) is the second.
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + (ulong)0));
        ctx->SetU64(31, (ulong)1325920);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -26688));
        sub_00455030(ctx, ram);
        bool __cond_000021 = ctx->GetU64(2) == (ulong)0;
        // The result pointer is kept in register 3 because register 2 is about to be overwritten
        // by the field load.
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + (ulong)0));
        bool __cond_000022 = false;
        if (!__cond_000021)
        {
            // A non-null result whose word at offset 12 is nonzero yields its word at offset 4. A
            // null result, or a zero at offset 12, yields 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            __cond_000022 = !(ctx->GetU64(2) == (ulong)0);
            if (__cond_000022)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            }
        }
        if (!__cond_000022)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + (ulong)0));
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ─── sub_00143B88  (range: 0x00143B88 - 0x00143B94) ───
    public static void sub_00143B88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143B88, ctx, ram)) return;
        // Releases 48 bytes of stack and then runs sub_00143B90 directly. sub_00143B90 returns
        // through OnReturn itself, so nothing follows the call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        sub_00143B90(ctx, ram);
    }

    // ─── sub_00143B90  (range: 0x00143B90 - 0x00143BD8) ───
    public static void sub_00143B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143B90, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // Maps the code in register 4 to a small index: codes 26 to 40 give code-26, which is 0 to
        // 14. Codes below 26 also reach the else branch, because code-26 wraps to a large unsigned
        // value.
        ctx->SetS32(3, (int)(ctx->GetS32(4) + -26));
        ctx->SetU64(2, (ctx->GetU64(3) < 15 ? 1UL : (ulong)0));
        bool __cond_000025 = ctx->GetU64(2) == (ulong)0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));
        if (!__cond_000025)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 255));
        }
        else
        {
            // Codes above 40 return 14, which is set in the delay slot below. Codes below 26 are
            // passed unchanged to sub_00129E30, and its result minus 26, masked to 8 bits, is
            // returned. For example, code 30 gives 4 and code 50 gives 14.
            ctx->SetU64(2, (ctx->GetU64(4) < 26 ? 1UL : (ulong)0));
            bool __cond_000026 = ctx->GetU64(2) == (ulong)0;
            ctx->SetS32(2, 14);
            if (!__cond_000026)
            {
                ctx->SetU64(31, (ulong)1326016);
                sub_00129E30(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -26));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 255));
            }
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ─── sub_00143BD8  (range: 0x00143BD8 - 0x00143C58) ───
    public static void sub_00143BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143BD8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // Same shape as sub_00143B90, but over 26 to 38: those codes return code-26, which is 0 to
        // 12. Any other code returns 4 if it equals 39 and 127 otherwise. Codes below 26 are first
        // replaced by the result of sub_00129E30 and then go through the same tests.
        ctx->SetS32(3, (int)(ctx->GetS32(4) + -26));
        ctx->SetU64(2, (ctx->GetU64(3) < 13 ? 1UL : (ulong)0));
        bool __cond_000031 = !(ctx->GetU64(2) == (ulong)0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));
        bool __cond_000034 = false;
        if (!__cond_000031)
        {
            ctx->SetU64(2, (ctx->GetU64(4) < 26 ? 1UL : (ulong)0));
            bool __cond_000032 = ctx->GetU64(2) == (ulong)0;
            if (__cond_000032)
            {
                // XOR with 39 is zero only when the code equals 39, and the final test turns that
                // into the return value 4. For example, 39 gives 4 and 45 gives 127.
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) ^ 39));
                __cond_000034 = true;
            }
            else
            {
                ctx->SetU64(31, (ulong)1326080);
                sub_00129E30(ctx, ram);
                // The callee's result becomes the new code: register 3 gets result-26 and register
                // 4 gets result XOR 39. A result in 26 to 38 therefore returns result-26, and
                // anything else falls to the choice between 4 and 127.
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + (ulong)0));
                ctx->SetS32(3, (int)(ctx->GetS32(2) + -26));
                ctx->SetU64(2, (ctx->GetU64(3) < 13 ? 1UL : (ulong)0));
                bool __cond_000033 = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) ^ 39));
                __cond_000034 = __cond_000033;
            }
        }
        if (!__cond_000034)
        {
            // Register 3 still holds code-26 from whichever path ran.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 255));
        }
        else
        {
            // Registers 3 and 2 are loaded with 4 and 127 before the test, so either one can be
            // returned without another branch.
            ctx->SetS32(3, 4);
            ctx->SetS32(2, 127);
            bool __cond_000035 = ctx->GetU64(4) == (ulong)0;
            if (__cond_000035)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3)));
            }
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ─── sub_00143C58  (range: 0x00143C58 - 0x00143CF0) ───
    public static void sub_00143C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143C58, ctx, ram)) return;
        // The 32-byte frame holds the 128-bit register 16 at sp+16 and the return address at sp.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Base address 5308416 + 19376. The words at offsets 76 and 72 decide whether sub_0027BD20
        // is called.
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 19376));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        bool __cond_000038 = !(ctx->GetU64(2) == (ulong)0);
        // Register 16 is the result accumulator and starts at 0.
        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + (ulong)0));
        bool __cond_000039 = false;
        if (!__cond_000038)
        {
            // Checked only when the word at offset 76 is zero. If both words are zero, the
            // function returns 0 without calling sub_0027BD20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
            __cond_000039 = ctx->GetU64(2) == (ulong)0;
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + (ulong)0));
        }
        if (!__cond_000039)
        {
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, (ulong)1326224);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -28696));
            // sub_0027BD20 receives the fixed address 4915200 + (-28696), and the value it returns
            // in register 2 is classified below.
            sub_0027BD20(ctx, ram);
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + (ulong)0));
            // The result is 1 when the callee returned 0 or a value from 6 to 9. Negative values,
            // 1 to 5, and 10 or more leave 0. For example, 7 passes the below-10 test and fails
            // the below-6 test, so register 16 becomes 1.
            bool __cond_000040 = ctx->GetU64(3) == (ulong)0;
            if (__cond_000040)
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                bool __cond_000041 = ctx->GetS64(3) < 0L;
                ctx->SetU64(2, (ctx->GetS64(3) < 10L ? 1UL : (ulong)0));
                if (!__cond_000041)
                {
                    bool __cond_000042 = ctx->GetU64(2) == (ulong)0;
                    ctx->SetU64(2, (ctx->GetS64(3) < 6L ? 1UL : (ulong)0));
                    if (!__cond_000042)
                    {
                        bool __cond_000043 = !(ctx->GetU64(2) == (ulong)0);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + (ulong)0));
                        if (!__cond_000043)
                        {
                            ctx->SetS32(16, 1);
                        }
                    }
                }
            }
            // The accumulator becomes the return value.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + (ulong)0));
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ─── sub_00143CF0  (range: 0x00143CF0 - 0x00143D48) ───
    public static void sub_00143CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143CF0, ctx, ram)) return;
        // Registers 16, 17 and 18 are saved as 128-bit values so they can carry a cursor, the
        // object pointer and a counter through the calls in the loop.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 17 keeps the object pointer from register 4, and register 16 becomes a cursor
        // at the object's offset 148.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + (ulong)0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 148));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // The counter starts at 14 and is decremented before the exit test, so the loop runs 15
        // times. It reads the words at offsets 148, 152 and so on, up to 204.
        ctx->SetS32(18, 14);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Each pass calls sub_00136DB8 with the current word in register 4 and the object pointer
        // in register 5. The cursor advance and the countdown happen before the call, so they rely
        // on the callee preserving registers 16 and 18.
        while (true)
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + (ulong)0));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
            ctx->SetU64(31, (ulong)1326376);
            ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
            sub_00136DB8(ctx, ram);
            if (ctx->GetS64(18) < 0L) break;
            // The next word is loaded only after the exit test, so no word past offset 204 is
            // read.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ─── sub_00143D48  (range: 0x00143D48 - 0x00143D80) ───
    public static void sub_00143D48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143D48, ctx, ram)) return;
        // The 32-byte frame holds a 16-bit slot at sp and the return address at sp+16.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, (ulong)ctx->GetU64(31));
        // The slot is cleared first, so the value returned is 0 unless sub_001B71B8 writes to it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
        // The call is made only when the word at offset 12 of the object in register 4 is zero;
        // otherwise the cleared slot, 0, is returned.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        bool __cond_000050 = !(ctx->GetU64(2) == (ulong)0);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        if (!__cond_000050)
        {
            // sub_001B71B8 gets the object in register 4, the slot address in register 5 and 1 in
            // register 6. The halfword in the slot is then read back, sign-extended, as the
            // result.
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + (ulong)0));
            ctx->SetU64(31, (ulong)1326444);
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx, ram);
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
