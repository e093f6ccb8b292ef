/*
 * These functions work on a MIPS-style register file (ctx) and a byte array of guest memory (ram),
 * using the register roles the code itself shows: register 0 reads as zero, 4–6 carry arguments, 2
 * carries results, 29 is the stack pointer and 31 holds the return address. Each function first
 * asks RuntimeDispatcher.CheckEntry whether to run. If it returns true, the function leaves at
 * once without touching the stack or registers; otherwise it ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. Before every nested call register 31 is loaded with the address to
 * resume at, so any function that calls another saves 31 on its stack first and restores it before
 * returning. Three functions only forward to another function after swapping the first argument
 * for the pointer stored at offset 0x6B4 of the object it points to.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and two more arguments in 5 and 6, and copies them
    /// into 18, 22 and 21 so they survive the calls. It calls sub_00348D30 with the word at
    /// object+0x94; only a zero result in register 2 leads to the walk over the pointer array whose
    /// begin and end words sit at object+0x214 and +0x218.
    /// </summary>
    public static void sub_001202C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001202C8U, ctx, ram)) return;
        // The 0x90-byte frame holds eight 128-bit saves of registers 16–23 from +0x10 to +0x80 and
        // the return address at +0; the epilogue reads each back from the same slot.
        ctx->SetS32(29, ctx->GetS32(29) - 0x90);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80U, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loading 31 with the resume address acts as the link for the call, which is why 31 was
        // saved just before.
        ctx->SetU64(31, (ulong)(int)0x00120304U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000094U));
        sub_00348D30(ctx, ram);
        bool resultNonZero = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 16 is restored on both paths here; the loop reuses it as scratch and restores
        // it once more when it ends.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80U));
        if (!resultNonZero)
        {
            ctx->SetS32(2, ctx->GetS32(18) + 0x00000214);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000214U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004U));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // The count is (end − begin) >> 2, the number of 4-byte entries; for example begin
            // 0x1000 and end 0x100C give 3. A count of zero or less skips the loop, so the
            // endless-loop body always starts with at least one entry.
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            bool isEmpty = ctx->GetS64(3) <= 0;
            // Register 19 is the loop index starting at zero; register 20 keeps the address of the
            // begin word so the end word can be read at +4.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                // The first argument for sub_0040D9C0 is derived from this each time as 0x590000 −
                // 0x40C0 = 0x58BF40.
                ctx->SetS32(23, (int)0x00590000U);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000214U));
                for (;;)
                {
                    // Register 17 is the byte offset i×4 and register 16 the slot address, so
                    // entry i is read through begin+i×4.
                    ctx->SetS32(17, (int)ctx->GetU32(19) << 2);
                    ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008U));
                    // When the entry's word at +8 is zero, sub_0040D9C0 gets the fixed address and
                    // the entry's word at +0. Its register-2 result is stored at +8 of the entry
                    // re-read from the slot, so the test that follows sees it filled.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000U));
                        ctx->SetU64(31, (ulong)(int)0x0012035CU);
                        ctx->SetS32(4, ctx->GetS32(23) - 0x40C0);
                        sub_0040D9C0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000U));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008U, (uint)(int)ctx->GetU32(2));
                    }
                    // If the third argument (register 21) is zero, control goes straight to the +8
                    // test. Otherwise an entry whose word at +4 is zero is passed over without the
                    // +8 test or the sub_00453E38 call.
                    bool noFirstHandler = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000214U));
                    bool skipSecondCheck = false;
                    if (!noFirstHandler)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000U));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004U));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004U));
                            skipSecondCheck = true;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000214U));
                        }
                    }
                    if (!skipSecondCheck)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000U));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008U));
                        // A non-zero +8 word is passed to sub_00453E38 as the first argument, with
                        // the caller's second argument (register 22) as the second. Every path
                        // leaves register 2 holding the end word.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004U));
                        }
                        else
                        {
                            ctx->SetU64(31, (ulong)(int)0x001203A0U);
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_00453E38(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004U));
                        }
                    }
                    // The count is recomputed on every pass from freshly read begin and end words,
                    // so the bound reflects those words as they stand after the calls. The loop
                    // stops once the index is no longer below the count, compared as signed
                    // values.
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000214U));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000214U));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80U));
            }
        }
        // Restores registers 17–23 and 31 from their slots and releases the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the second argument at object+0x1CC, then calls sub_00215868 with (word at
    /// object+0x90)+0x84 and 1. It reads a signed 16-bit value through the pointer that call
    /// returns in register 2.
    /// </summary>
    public static void sub_001203F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001203F0U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000001CCU, (uint)(int)ctx->GetU32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000090U));
        ctx->SetS32(5, (int)0x00000001U);
        ctx->SetU64(31, (ulong)(int)0x00120414U);
        ctx->SetS32(4, ctx->GetS32(4) + 0x84);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // Each float constant is built in two steps, with the upper half set first and the low 16
        // bits OR-ed in. The result is then moved into an FPU register by raw bit pattern.
        ctx->SetS32(1, (int)0x40000000U);
        ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(3));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(1, unchecked((int)0xBF490000U));
        ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBUL);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetS32(1, unchecked((int)0xC0490000U));
        ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBUL);
        ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
        // With F0 holding the converted halfword, this gives (value − F3 constant) × F1 constant.
        ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        // The result is shifted at most once each way. Below the F2 bound it gets a constant
        // added, and if it then exceeds the F0 constant built next, that same added constant is
        // subtracted. A value far outside the range can therefore stay outside it.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, (int)0x40C90000U);
            ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBUL);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        }
        ctx->SetS32(1, (int)0x40490000U);
        ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBUL);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
        if (!ctx->Cop1Condition)
        {
            // Both branches store the result's raw float bits at object+0xC8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C8U, (uint)(int)ctx->GetFpuBits(3));
        }
        else
        {
            ctx->SetS32(1, (int)0x40C90000U);
            ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBUL);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C8U, (uint)(int)ctx->GetFpuBits(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Finds a record base at (word at a0+0x94)+0x39C and reads a signed index at base+8. It writes
    /// 1 to (word at a0+0x94)+0x404 when the indexed record address is non-zero, otherwise 0.
    /// </summary>
    public static void sub_001204B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001204B8U, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000094U));
        ctx->SetS32(3, ctx->GetS32(2) + 0x0000039C);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008U));
        bool isNegative = ctx->GetS64(5) < 0;
        ctx->SetS32(6, 1);
        if (!isNegative)
        {
            ctx->SetS32(2, (int)0x000000D0U);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000004CU));
            {
                // The record address is the word at base+0x4C plus index × 0xD0; for example,
                // index 2 with an array at 0x2000 gives 0x21A0. LO and HI are set as a MIPS mult
                // sets them.
                var __s = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)__s; ctx->HI = (ulong)(int)(__s >> 32);
                ctx->SetS32(2, (int)__s);
            }
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        }
        else
        {
            // A negative index yields address zero, so the stored flag is 0.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000094U));
        // A zero array word with index 0 also gives zero and clears the flag.
        if (ctx->GetU64(3) == 0)
        {
            ctx->SetU64(6, ctx->GetU64(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000404U, (uint)(int)ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at +0x24 of the object whose pointer sits at a0+0x6B4. No
    /// frame is needed because nothing is called.
    /// </summary>
    public static void sub_001204F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001204F8U, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000006B4U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000024U));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_00121F48 with the first argument replaced by the pointer at a0+0x6B4.
    /// Registers 5 and up pass through unchanged, and the callee's register-2 result is left as
    /// this function's result. The 16-byte frame only holds register 31 across the call.
    /// </summary>
    public static void sub_00120508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120508U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(int)0x00120518U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000006B4U));
        sub_00121F48(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same forwarding pattern, to sub_00121F90.
    /// </summary>
    public static void sub_00120528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120528U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(int)0x00120538U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000006B4U));
        sub_00121F90(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same forwarding pattern, to sub_00121FC0.
    /// </summary>
    public static void sub_00120548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120548U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(int)0x00120558U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000006B4U));
        sub_00121FC0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
