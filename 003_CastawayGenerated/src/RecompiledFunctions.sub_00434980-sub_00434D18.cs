/*
 * Routines that read and update a record in emulated PS2 memory whose base address is in register
 * 4, with further arguments in registers 5 to 11 and float register 12. Each routine begins with
 * RuntimeDispatcher.CheckEntry and returns early when it reports true. Each routine leaves through
 * OnReturn with the address held in register 31. Most writes go to indexed entries in two tables
 * inside the record, one with a 160-byte stride and one with a 12-byte stride. Every non-empty
 * routine except sub_00434980 then ORs bits into the word at base+512, one bit per touched index,
 * so later code can see which entries changed.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Numerics;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Caches the float in F12 at base+1540 and four words from the block at register 5 at
    /// base+1552..1564. Register 2 ends as 0 when the float and all four words already matched, and
    /// as 1 when anything differed. In the differing case the word at base+1536 is also set to 1.
    /// The four words are copied on both paths.
    /// </summary>
    public static void sub_00434980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434980, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1540));
        // A different cached float skips the four-word comparison and goes straight to the changed
        // path.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
        var temp_0 = ctx->Cop1Condition == false;
        // Adding register 0, the MIPS zero register, to itself clears register 2, so "unchanged"
        // is the default result.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        var stored = false;
        if (!temp_0)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1552));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            var temp_1 = ctx->Cop1Condition == false;
            // Register 3 must point at base+1552 before the copy at the end, so it is set here and
            // again on the changed path.
            ctx->SetS32(3, ctx->GetS32(4) + 1552);
            var same = !temp_1;
            // Each later comparison runs only while all earlier ones matched, so the first
            // mismatch stops the chain.
            if (same)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                same = ctx->Cop1Condition;
            }
            if (same)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                same = ctx->Cop1Condition;
            }
            if (same)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                same = ctx->Cop1Condition;
            }
            if (!same)
            {
                ctx->SetS32(2, 1);
            }
            // Register 2 is still zero only when all four words matched. The float rewritten here
            // is the one that already compared equal.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1540, ctx->GetFpuBits(12));
                stored = true;
            }
        }
        // Reached when the float or any word differed. Register 2 becomes 1 and is also stored at
        // base+1536 as the changed marker.
        if (!stored)
        {
            ctx->SetS32(2, 1);
            ctx->SetS32(3, ctx->GetS32(4) + 1552);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1536, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1540, ctx->GetFpuBits(12));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1552, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Register 8 is an index into the 160-byte table, so index 2 addresses base+320. The halfword
    /// at entry+210 gets (register 6 if register 5 is non-zero, otherwise 1) shifted left once with
    /// bit 0 set. For example, register 6 = 2 with register 5 non-zero stores 5, and register 5 = 0
    /// stores 3.
    /// </summary>
    public static void sub_00434A38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434A38, ctx, ram)) return;
        ctx->SetS32(2, 160);
        ctx->SetS32(10, 1);
        {
            // LO and HI receive the full 64-bit product split into halves, as a multiply would
            // leave them. Register 3 keeps only the low 32 bits.
            var temp64 = (long)ctx->GetS32(8) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)temp64);
            ctx->HI = unchecked((ulong)(int)(temp64 >> 32));
        }
        ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(8) * (long)ctx->GetS32(2))));
        ctx->SetS32(9, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(3, ctx->GetU64(10) + ctx->GetU64(0));
        // The halfword at entry+256 is read before the write to entry+210. It decides whether
        // entry+260 is updated.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 256));
        if (ctx->GetU64(5) != 0)
        {
            ctx->SetU64(3, ctx->GetU64(6));
        }
        ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 1));
        ctx->SetU64(3, ctx->GetU64(3) | 1);
        bool temp_1 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(9) + 210, (ushort)ctx->GetU32(3));
        if (!(temp_1))
        {
            ctx->SetU64(2, ctx->GetU64(7) ^ 1);
            // XOR with 1 and then testing below 1 yields 1 only when register 7 equals 1,
            // otherwise 0.
            ctx->SetU64(2, (ctx->GetU64(2) < 1) ? 1UL : 0UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 260, ctx->GetU32(2));
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512))));
        // The shift count is masked to 5 bits, so index 33 sets the same bit as index 1.
        ctx->SetS32(3, unchecked((int)ctx->GetU32(10) << (((int)ctx->GetU32(8)) & 31)));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Scales F12 by the float built in register 1, clamps it from below at zero and from above
    /// with a second constant, and packs the integer result with flags into a 16-bit value. That
    /// value is stored at offset 548 of the 12-byte entry for index register 7. It is then ORed
    /// with the halfword at base+516 and stored at offset 208 of the matching 160-byte entry.
    /// </summary>
    public static void sub_00434A88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434A88, ctx, ram)) return;
        ctx->SetS32(1, 1123942400);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(6) ^ 1);
        ctx->SetFpuBits(1, ctx->GetU32(0));
        // When register 6 equals 1, register 5 is cleared, so the bit-0 flag below is not set in
        // that case.
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(5, ctx->GetU64(0));
        }
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        // F1 holds the bits of register 0, so this tests whether the scaled value is at least
        // zero.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[12]);
        var temp_0 = ctx->Cop1Condition == false;
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        if (!temp_0)
        {
            ctx->SetS32(1, 1132396544);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Values above the second constant are capped before conversion to an integer.
            ctx->F[0] = Ps2Float.Min(ctx->F[12], ctx->F[0]);
            ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(1)));
            ctx->SetS32(2, 12);
        }
        else
        {
            // Negative scaled values take this path and contribute 0 instead of being converted.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, 12);
        }
        // Register 6 is doubled so that its flag lands above bit 0. For example, 1 becomes 2.
        ctx->SetS32(6, unchecked((int)ctx->GetU32(6) << 1));
        {
            var temp64 = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)temp64);
            ctx->HI = unchecked((ulong)(int)(temp64 >> 32));
        }
        ctx->SetS32(9, unchecked((int)((long)ctx->GetS32(7) * (long)ctx->GetS32(2))));
        // Worked example: a converted value of 10 gives 160, a non-zero register 5 adds 1, and bit
        // 12 (4096) is always set, giving 4257 with register 6 = 0. The mask to 65535 then drops
        // anything above 16 bits.
        ctx->SetS32(2, unchecked((int)ctx->GetU32(3) << 4));
        bool temp_1 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(8));
        if (!(temp_1))
        {
            ctx->SetU64(2, ctx->GetU64(2) | 1);
        }
        ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(2) | 4096);
        ctx->SetU64(2, ctx->GetU64(2) & 65535);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 548, (ushort)ctx->GetU32(2));
        ctx->SetS32(3, 12);
        {
            var temp64 = (long)ctx->GetS32(7) * (long)ctx->GetS32(3);
            ctx->LO = unchecked((ulong)(int)temp64);
            ctx->HI = unchecked((ulong)(int)(temp64 >> 32));
        }
        ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(7) * (long)ctx->GetS32(3))));
        ctx->SetS32(5, 160);
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 516));
        ctx->SetS32(4, 1);
        // One bit per index, used for the base+512 mask at the end.
        ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << (((int)ctx->GetU32(7)) & 31)));
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(8));
        {
            var temp64 = (long)ctx->GetS32(7) * (long)ctx->GetS32(5);
            ctx->LO = unchecked((ulong)(int)temp64);
            ctx->HI = unchecked((ulong)(int)(temp64 >> 32));
        }
        ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(7) * (long)ctx->GetS32(5))));
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(8));
        // The halfword just written at offset 548 is read back, so the 160-byte entry gets the
        // packed value plus the bits from base+516.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 548));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 208, (ushort)ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 512))));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 512, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Register 5 chooses the word written to offsets 244 and 404: 1 gives int.MinValue, 2 gives
    /// int.MaxValue, and anything else gives 0. These two offsets lie 160 apart, so the same value
    /// reaches entries 0 and 1 of the 160-byte table. Register 6 chooses the top two bits for the
    /// halfwords at 208 and 368, and bits 0 and 1 are then set at base+512.
    /// </summary>
    public static void sub_00434B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434B40, ctx, ram)) return;
        ctx->SetS32(2, 1);
        bool temp_0 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        if (temp_0)
        {
            ctx->SetS32(2, int.MinValue);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 404, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 244, ctx->GetU32(2));
        }
        else
        {
            // The comparison is signed over 64 bits, so 0 and negative values zero the words,
            // while 3 and larger reach the final else branch.
            ctx->SetU64(2, (ctx->GetS64(5) < 2) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 244, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 404, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 2);
                bool temp_1 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 2147418112);
                if (temp_1)
                {
                    // 2147418112 with the low 16 bits filled in gives int.MaxValue.
                    ctx->SetU64(2, ctx->GetU64(2) | 65535);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 404, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 244, ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 244, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 404, ctx->GetU32(0));
                }
            }
        }
        // Sets 1 when register 7 is non-zero, since the unsigned comparison against zero only
        // fails for zero. The byte goes to both entries at 224 and 384.
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(7)) ? 1UL : 0UL);
        ctx->SetS32(3, 1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 384, (byte)ctx->GetU32(2));
        // Register 6 maps 1 to 16384, 2 to 49152, and anything else to 0 at base+516, so only bits
        // 14 and 15 can be set.
        bool temp_2 = ctx->GetU64(6) == ctx->GetU64(3);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 224, (byte)ctx->GetU32(2));
        if (temp_2)
        {
            ctx->SetS32(2, 16384);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 516, (ushort)ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetS64(6) < 2) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 516, (ushort)ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 2);
                bool temp_3 = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) | 49152);
                if (temp_3)
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 516, (ushort)ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 516, (ushort)ctx->GetU32(0));
                }
            }
        }
        // The halfword at 516 is reread after the branches wrote it, so the new mode bits are
        // used.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 208));
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 368));
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 516));
        // Masking with 16383 keeps bits 0 to 13 of each halfword and drops the old mode bits
        // before the new ones are ORed in.
        ctx->SetU64(2, ctx->GetU64(2) & 16383);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 512))));
        ctx->SetU64(4, ctx->GetU64(4) & 16383);
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        // Bits 0 and 1 correspond to the two entries just changed.
        ctx->SetU64(3, ctx->GetU64(3) | 3);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 208, (ushort)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 512, ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 368, (ushort)ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Apart from the entry check, this routine does no work before returning. The same holds for
    /// the routines at 00434C08, 00434C10, 00434C18 and 00434CA0.
    /// </summary>
    public static void sub_00434C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434C00, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00434C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434C08, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00434C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434C10, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00434C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434C18, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Compares F12 with the float cached at base+544. A new value, or a non-zero word at base+540,
    /// stores F12, clears base+540 and sets bit 3 at base+512. F12 below the constant in register 1
    /// also sets bit 4, on either path.
    /// </summary>
    public static void sub_00434C20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434C20, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 544));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 540))));
            // Same value with base+540 zero: the cache is left alone and only the bit-4 check
            // runs.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                // Returns with memory unchanged when F12 is not below the constant.
                if (!ctx->Cop1Condition)
                {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
                }
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512))));
                ctx->SetU64(2, ctx->GetU64(2) | 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512, ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            }
        }
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512))));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
        // Bit 3 is stored first. It is overwritten below with bits 3 and 4 (24) when F12 is below
        // the constant.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 544, ctx->GetFpuBits(12));
        ctx->SetU64(2, ctx->GetU64(3) | 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 540, ctx->GetU32(0));
        bool temp_0 = ctx->Cop1Condition == false;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512, ctx->GetU32(2));
        if (!temp_0)
        {
            ctx->SetU64(2, ctx->GetU64(3) | 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00434CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434CA0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// For index register 9, packs registers 5 to 8 into the word at offset 192 of the 160-byte
    /// entry. It stores the low byte of F12 scaled and converted both at offset 550 of the 12-byte
    /// entry and at offset 196 of the 160-byte entry, then sets the index bit at base+512.
    /// </summary>
    public static void sub_00434CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434CA8, ctx, ram)) return;
        ctx->SetS32(10, 160);
        ctx->SetS32(2, 12);
        {
            var temp64 = (long)ctx->GetS32(9) * (long)ctx->GetS32(10);
            ctx->LO = unchecked((ulong)(int)temp64);
            ctx->HI = unchecked((ulong)(int)(temp64 >> 32));
        }
        ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(9) * (long)ctx->GetS32(10))));
        ctx->SetS32(1, 1123942400);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0));
        // Worked packing: register 8 = 3, register 7 = 1, register 6 = 2 and register 5 = 1 give
        // 192 | 16 | 8 | 1 = 217. The fields are only ORed, so inputs wider than their slots
        // overlap neighbouring fields.
        ctx->SetS32(8, unchecked((int)ctx->GetU32(8) << 6));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetS32(7, unchecked((int)ctx->GetU32(7) << 4));
        ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(7));
        ctx->SetS32(6, unchecked((int)ctx->GetU32(6) << 2));
        ctx->SetS32(10, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(6));
        {
            var temp64 = (long)ctx->GetS32(9) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)temp64);
            ctx->HI = unchecked((ulong)(int)(temp64 >> 32));
        }
        ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(9) * (long)ctx->GetS32(2))));
        ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 192, ctx->GetU32(8));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(11));
        // The conversion result passes through F0 into register 3. Only its low 8 bits survive the
        // AND with 255.
        ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[12])));
        ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetS32(4, 1);
        ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << (((int)ctx->GetU32(9)) & 31)));
        ctx->SetU64(3, ctx->GetU64(3) & 255);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 550, (byte)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 196, ctx->GetU32(3));
        // Register 11 still holds the original base, because register 4 was reused for the index
        // bit.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 512))));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 512, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Read-modify-writes the doubleword at offset 112 of the 160-byte entry for index register 6.
    /// It keeps the bits set in the mask built in register 9, ORs in register 5 moved to bit 35 and
    /// above, and then sets the index bit at base+512.
    /// </summary>
    public static void sub_00434D18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434D18, ctx, ram)) return;
        ctx->SetS32(3, 160);
        ctx->SetS32(7, ctx->GetS32(4) + 112);
        {
            var temp64 = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
            ctx->LO = unchecked((ulong)(int)temp64);
            ctx->HI = unchecked((ulong)(int)(temp64 >> 32));
        }
        ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(6) * (long)ctx->GetS32(3))));
        // The mask is assembled in steps (OR 65535, shift left 6, OR 63), so its low six bits are
        // always kept.
        ctx->SetS32(9, -1610678272);
        ctx->SetU64(9, ctx->GetU64(9) | 65535);
        ctx->SetU64(9, ctx->GetU64(9) << 6);
        ctx->SetU64(9, ctx->GetU64(9) | 63);
        // Register 5 bits that shift past bit 63 are lost.
        ctx->SetU64(5, ctx->GetU64(5) << 35);
        ctx->SetS32(8, 1);
        ctx->SetS32(8, unchecked((int)ctx->GetU32(8) << (((int)ctx->GetU32(6)) & 31)));
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(3));
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7), ctx->GetU64(2));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512))));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
