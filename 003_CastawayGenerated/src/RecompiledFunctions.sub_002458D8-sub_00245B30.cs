/*
 * Emulated routines that work on a record whose address arrives in register 4 and that return
 * results in register 2, using register 29 as the stack pointer and register 31 as the return
 * address, as MIPS code does. Most of them read the word at offset 8 of that record. When that
 * word is nonzero, it addresses an object whose own word at offset 8 points to a table of entries.
 * Each entry is a signed 16-bit adjustment followed by a target address, called through
 * RuntimeDispatcher.CallIndirect with the object address plus the adjustment in register 4. Every
 * routine first lets RuntimeDispatcher.CheckEntry claim the call, returning at once if it reports
 * true, and otherwise leaves through OnReturn with the value in register 31.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002458D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002458D8u, ctx, ram)) return;
        // Opens a 32-byte frame: register 16 is saved as a full 128-bit value at offset 16 and the
        // return address at offset 0, and both come back from the same slots before the frame is
        // released.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 31 is loaded with the address of the next step before each call so the callee's
        // OnReturn has a return address to report; this routine itself returns with the copy saved
        // at the frame base.
        ctx->SetU64(31, (ulong)(ulong)(int)0x002458EC);
        // Adding register 0, which reads as zero, makes this a plain copy; the record address is
        // kept in register 16 so it is still available for sub_001E7F78 after sub_002459E0 has
        // run.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_002459E0(ctx, ram);
        ctx->SetU64(31, (ulong)(ulong)(int)0x002458F4);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001E7F78(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the table entries at offsets 48/52 and then 24/28 on the object held at offset 8 of the
    /// record, clears that pointer, writes -1 at offset 44 of the record and returns 1 in register
    /// 2; when the pointer is already zero, only the -1 store and the return value happen.
    /// </summary>
    public static unsafe void sub_00245908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245908u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        // Register 3 is preset to -1, and the taken path sets it to -1 again after its calls, so
        // the store at offset 44 below writes -1 in both cases.
        bool b23 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, -1);
        if (!b23)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            // The halfword is sign-extended to form the adjustment, which is added to the object
            // address to give register 4 for the call; for example, an object at 0x1000 with
            // adjustment -8 passes 0xFF8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
            uint tgt5 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(ulong)(int)0x00245938);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tgt5, ctx, ram);
            // The pointer at offset 8 and its table are read again rather than reused, because
            // registers 3, 4 and 5 may be changed by the first indirect call; the record address
            // survives in register 16.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
            uint tgt6 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(ulong)(int)0x00245950);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tgt6, ctx, ram);
            // Clearing the pointer means a later call of this routine, or of any of the others
            // here that test offset 8, on the same record takes the zero path.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(0)));
            ctx->SetS32(3, -1);
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44), ctx->GetU32(3));
        ctx->SetS32(2, (int)1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls the table entry at offsets 56 and 60 of the object at offset 8 of the record when that
    /// pointer is nonzero, and returns 1 in register 2 either way.
    /// </summary>
    public static unsafe void sub_00245970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245970u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        bool b24 = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 31 is restored before the test because the zero path makes no call; the other
        // path overwrites it with its own return address and reloads it after the call.
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        if (!b24)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
            uint tgt7 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(ulong)(int)0x00245998);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tgt7, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        // The result is fixed at 1 and does not depend on what the indirect call left in register
        // 2.
        ctx->SetS32(2, (int)1);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_00245970, but it uses the table entry at offsets 64 and 68; it returns 1
    /// in register 2.
    /// </summary>
    public static unsafe void sub_002459A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002459A8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        bool b25 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        if (!b25)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68)));
            uint tgt8 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(ulong)(int)0x002459D0);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tgt8, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        ctx->SetS32(2, (int)1);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the pair of floats at offsets 20 and 24 of the record by the pair at 32 and 36, each
    /// scaled by a shared factor, then calls sub_001E7A68 on the same record when bit 0 of a flag
    /// byte is set.
    /// </summary>
    public static unsafe void sub_002459E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002459E0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(2, (int)0x004A0000);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 4294966316 is added in 32-bit unsigned arithmetic and wraps, acting as -980, so together
        // with the +408 the factor is read from 572 bytes below 0x004A0000, that is, from
        // 0x0049FDC4.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966316 + 408)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 32)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36)));
        // Example: a factor of 0.5, 4.0 at offset 32 and 10.0 at offset 20 give 12.0 written back
        // to offset 20.
        ctx->F[2] = Mul(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
        ctx->F[3] = Mul(ctx->F[3], ctx->F[4]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
        // The word at offset 4 points to another structure, and bit 0 of its byte at offset 25
        // decides whether sub_001E7A68 runs; register 4 still holds this record for that call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->F[1] = Add(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetFpuBits(0));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 25)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1ul));
        bool b26 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        if (!b26)
        {
            ctx->SetU64(31, (ulong)(ulong)(int)0x00245A34);
            sub_001E7A68(ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Computes word(+12) × A / 100 × B / 100 × C / 1024 and passes it in register 5 to the table
    /// entry at offsets 96/100 of the object at offset 8, or does nothing when that pointer is
    /// zero. A is the byte at offset 24 of the structure at +4, C is the word at offset 20 of the
    /// structure at +0, and B is the byte at offset 42 of the structure addressed by that
    /// structure's word at +8. Example: 50, A=80, B=50, C=2048 gives 40, 20, 40960 and finally 40.
    /// </summary>
    public static unsafe void sub_00245A40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245A40u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8)));
        bool b27 = ctx->GetU64(10) == ctx->GetU64(0);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        if (!b27)
        {
            ctx->SetS32(5, (int)100);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
            // Guard for a zero divisor in the divisions below; register 5 was just set to 100, so
            // it does not stop here.
            if (ctx->GetU64(5) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 12)));
            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
            ctx->SetS32(2, (int)100);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0)));
            {
                // Each multiply keeps only the low 32 bits of the 64-bit product in register 3 and
                // LO, with the high half in HI, so products beyond the 32-bit range wrap.
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(3, (int)product);
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 8)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
            ctx->SetS32(6, -1);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
            ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 42)));
            {
                // C# integer division throws on a zero divisor and on int.MinValue / -1, so those
                // two cases get fixed LO and HI results; otherwise LO is the quotient, truncated
                // toward zero, and HI the remainder. The divisor here stays 100 for both
                // divisions.
                int dividend = ctx->GetS32(3);
                int divisor = ctx->GetS32(5);
                if (divisor == 0)
                {
                    ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                    ctx->HI = (ulong)dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000ul;
                    ctx->HI = 0ul;
                }
                else
                {
                    ctx->LO = (ulong)(dividend / divisor);
                    ctx->HI = (ulong)(dividend % divisor);
                }
            }
            // The adjustment and target for the call are loaded between the arithmetic steps;
            // register 4 becomes the object at offset 8 plus the adjustment.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 96)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 100)));
            ctx->SetS32(4, (int)(ctx->GetS32(10) + ctx->GetS32(4)));
            ctx->SetU64(3, (ulong)ctx->LO);
            {
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(3, (int)product);
            }
            {
                int dividend = ctx->GetS32(3);
                int divisor = ctx->GetS32(5);
                if (divisor == 0)
                {
                    ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                    ctx->HI = (ulong)dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000ul;
                    ctx->HI = 0ul;
                }
                else
                {
                    ctx->LO = (ulong)(dividend / divisor);
                    ctx->HI = (ulong)(dividend % divisor);
                }
            }
            ctx->SetU64(3, (ulong)ctx->LO);
            {
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(9);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(3, (int)product);
            }
            // Register 6 holds -1, so this yields 1 when the product is zero or positive. 1023 is
            // added only for negative values before the arithmetic shift by 10, which makes the
            // shift a division by 1024 truncated toward zero: 5000 gives 4, and -1500 gives
            // (-1500+1023)>>10 = -1 rather than the -2 of a bare shift.
            ctx->SetU64(6, (ulong)(ctx->GetS64(6) < ctx->GetS64(3) ? 1 : 0));
            ctx->SetS32(5, (int)(ctx->GetS32(3) + 1023));
            if (ctx->GetU64(6) != 0) ctx->SetU64(5, (ulong)ctx->GetU64(3));
            uint tgt9 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(ulong)(int)0x00245AC8);
            ctx->SetS32(5, (int)(ctx->GetS32(5) >> 10));
            RuntimeDispatcher.CallIndirect(tgt9, ctx, ram);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at offset 4 of the record in register 4, without opening a
    /// stack frame.
    /// </summary>
    public static unsafe void sub_00245AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245AD8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the object pointer at offset 8 of the record is zero or when
    /// the table entry at offsets 40 and 44 returns zero, and 0 when that entry returns any nonzero
    /// value.
    /// </summary>
    public static unsafe void sub_00245AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245AE0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        bool b28 = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 16 starts as 0, the result when the call returns nonzero; setOne switches it to
        // 1.
        ctx->SetU64(16, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
        bool setOne = b28;
        if (!b28)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
            uint tgt10 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(ulong)(int)0x00245B0C);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tgt10, ctx, ram);
            // The test uses the call's return value in register 2 before register 2 is overwritten
            // with the default result from register 16.
            setOne = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        if (setOne)
        {
            ctx->SetS32(16, (int)1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 only when both the word at offset 0 and the word at offset 4 of the
    /// record are nonzero, and 0 otherwise; the word at 4 is read only when the one at 0 is
    /// nonzero.
    /// </summary>
    public static unsafe void sub_00245B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245B30u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
        bool b29 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!b29)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            // An unsigned test of zero below the value is a nonzero check, so any word, including
            // one with the top bit set, counts as true.
            ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
