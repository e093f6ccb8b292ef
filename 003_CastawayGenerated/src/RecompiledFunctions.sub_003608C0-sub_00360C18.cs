/*
 * Five routines work on a shared CpuContext register file and a byte buffer that serves as memory.
 * Each first asks RuntimeDispatcher.CheckEntry whether to skip its body, reads its arguments from
 * integer register 4 or from floating registers 12 and 13, and leaves its result in register 2 or
 * F0. After the body runs, every path passes register 31 to RuntimeDispatcher.OnReturn.
 * sub_003608C0 evaluates a polynomial in the square of F12, and the last two compare F12's bits
 * with a fixed bound. The other two keep register 31 in a stack frame at register 29 while they
 * call sub_00357E58, or the pair sub_00357870 and sub_003578C8, setting register 31 before each
 * call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Computes F0 from x in F12, and register 4 chooses between two endings. If the magnitude bits
    /// are at most a fixed bound and converting x to a word matches register 0, x is returned as it
    /// is. Otherwise the code evaluates a polynomial in z = x*x by Horner steps and adds a
    /// correction to x; when register 4 differs from register 0, that correction also uses F13.
    /// </summary>
    public static unsafe void sub_003608C0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body, including the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x003608C0U, ctx, ram)) return;
        // Register 4 is reused below for the masked bits, so its value is kept in register 5 for
        // the final branch.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int) ctx->GetFpuBits(12));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, 2147418112);
        // 2147418112 | 65535 is 0x7FFFFFFF, so the AND below clears bit 31 of F12's bits and keeps
        // the magnitude.
        ctx->SetU64(3, ctx->GetU64(3) | (ulong) 65535);
        ctx->SetS32(2, 838795264);
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(2) | (ulong) 65535);
        // The signed compare is sound because the masked magnitude is never negative; register 2
        // becomes 1 only when the bound built from 838795264 | 65535 is below the magnitude.
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? (ulong) 1 : (ulong) 0);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto block_3;
        ctx->F[5] = Ps2Float.Mul(ctx->F[12], ctx->F[12]);
        goto block_4;
    block_3:
        ctx->SetFpuBits(0, (uint) Ps2Float.CvtWS(ctx->F[12]));
        ctx->SetS32(2, (int) ctx->GetFpuBits(0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto block_5;
        ctx->F[5] = Ps2Float.Mul(ctx->F[12], ctx->F[12]);
        goto block_6;
    block_5:
        ctx->SetFpuBits(0, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    block_6:
    block_4:
        ctx->SetS32(1, 791543808);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong) 51667);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, -1294532608);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong) 12084);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 909639680);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong) 61211);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Horner evaluation in z = F5 gives F0 = (((c0*z + c1)*z + c2)*z + c3)*z, and then F1 = F0
        // + c4. F6 keeps z*x for the final scaling.
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetS32(1, -1185939456);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong) 3329);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(1, 1007157248);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong) 34953);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[12]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        // The flag comes from register 5, the saved copy of the original register 4. A value that
        // matches register 0 takes the shorter ending.
        var b = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        if (b) goto block_7;
        // The short ending gives F0 = x + x*z*(z*F1 + c5), where c5 is the sixth pattern loaded
        // through register 1.
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->SetS32(1, -1104543744);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong) 43691);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    block_7:
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->SetS32(1, -1104543744);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong) 43691);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[13], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[13]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Reads the 64-bit value at register 4 plus 8 and passes it to sub_00357E58 in both registers
    /// 4 and 5. Afterwards register 2 is set to register 0 added to itself, so whatever the call
    /// left in register 2 is not returned.
    /// </summary>
    public static unsafe void sub_003609C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003609C8U, ctx, ram)) return;
        // A 16-byte frame below register 29 holds register 31, because the code loads register 31
        // again before the call. The frame is released before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + (int) -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8U));
        ctx->SetU64(31, (ulong) 3541468);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00357E58(ctx, ram);
        // Reading the saved word back gives OnReturn the register 31 value the caller supplied.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + (int) 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Splits the 64-bit value in register 4 into a high word (register 6) and a sign-extended low
    /// word (register 7). Register 8 gets e, which is bits 20..30 of the high word minus 1023.
    /// Depending on e, the input is either returned unchanged or may have its low-order bits
    /// cleared with one bit set below them. In the second case it is passed, with a table entry
    /// chosen by its sign, through sub_00357870 and then sub_003578C8.
    /// </summary>
    public static unsafe void sub_003609F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003609F0U, ctx, ram)) return;
        // The 96-byte frame holds register 31 and registers 16 to 19, which the body uses across
        // the calls. Every path restores them at block_6 or block_25.
        ctx->SetS32(29, ctx->GetS32(29) + (int) -96);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(16));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) << 32);
        // Shifting left and then arithmetically right by 32 keeps the low word sign-extended; the
        // next line takes the high word with an arithmetic shift.
        ctx->SetS64(7, ctx->GetS64(7) >> 32);
        ctx->SetS64(6, ctx->GetS64(2) >> 32);
        ctx->SetS32(2, ctx->GetS32(6) >> 20);
        ctx->SetU64(3, ctx->GetU64(2) & (ulong) 2047);
        // For example, a high word of 0x40080000 has field 1024, so e = 1.
        ctx->SetS32(8, ctx->GetS32(3) + (int) -1023);
        // e >= 20 goes to block_9, 0 <= e < 20 goes to block_13, and e < 0 continues here.
        ctx->SetU64(2, ctx->GetS64(8) < (long) 20 ? (ulong) 1 : (ulong) 0);
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 19 keeps the sign bit, 0 or 1. It indexes the table and, on the e < 0 path,
        // sets the sign of the result.
        ctx->SetS32(19, (int) ctx->GetU32(6) >>> 31);
        if (b) goto block_9;
        var c = ctx->GetS64(8) >= (long) 0;
        ctx->SetS32(2, 983040);
        if (c) goto block_13;
        ctx->SetS32(18, 2147418112);
        // Register 18 becomes 0x7FFFFFFF. If the high word without its sign bit and the low word
        // are both clear, the input is returned as it is.
        ctx->SetU64(18, ctx->GetU64(18) | (ulong) 65535);
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(18));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
        var d = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 983040);
        if (d) goto block_1;
        // For other e < 0 inputs, the 20 low bits of the high word are folded into the low word
        // and the high word keeps only bits 17 and up. Bit 19 of the high word is then set when
        // the folded low word is non-zero, because x | -x has bit 31 set for any non-zero x.
        ctx->SetS32(3, -131072);
        ctx->SetU64(2, ctx->GetU64(2) | (ulong) 65535);
        ctx->SetS32(4, 524288);
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(2));
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(7));
        ctx->SetU64(2, ctx->GetU64(7) | ctx->GetU64(2));
        ctx->SetS32(2, (int) ctx->GetU32(2) >>> 12);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(17, -65536);
        ctx->SetU64(17, ctx->GetU64(17) >> 32);
        ctx->SetU64(2, ctx->GetU64(6) << 32);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
        ctx->SetU64(5, ctx->GetU64(3) | ctx->GetU64(2));
        ctx->SetS32(4, 5111808);
        ctx->SetS32(4, ctx->GetS32(4) + (int) -11336);
        ctx->SetS32(2, (int) ctx->GetU32(19) << 3);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // The table base is 5111808 - 11336, and register 19 times 8 selects one 8-byte entry for
        // each sign.
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, (ulong) 3541684);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_00357870 gets the table entry in register 4 and the adjusted input in register 5.
        // Its register 2 result goes to sub_003578C8 as register 4, with the same table entry as
        // register 5.
        sub_00357870(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong) 3541696);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003578C8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The result's high word has its sign bit replaced by the input's sign from register 19,
        // and is then joined with the low word and returned in register 2.
        ctx->SetS64(6, ctx->GetS64(2) >> 32);
        ctx->SetU64(3, ctx->GetU64(6) & ctx->GetU64(18));
        ctx->SetS32(2, (int) ctx->GetU32(19) << 31);
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(17));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) << 32);
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        const int e = 1;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        if (e != 0) goto block_6;
    block_13:
        ctx->SetU64(2, ctx->GetU64(2) | (ulong) 65535);
        // For 0 <= e < 20, register 4 = 0xFFFFF >> e masks the high-word bits below the cut; for
        // example, e = 4 gives 0xFFFF. If those bits and the low word are clear, the input is
        // returned unchanged.
        ctx->SetS32(4, ctx->GetS32(2) >> ((int) ctx->GetU32(8) & 31));
        ctx->SetU64(3, ctx->GetU64(6) & ctx->GetU64(4));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(7));
        var f = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(4, (int) ctx->GetU32(4) >>> 1);
        if (f) goto block_1;
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
        var g = ctx->GetU64(2) == ctx->GetU64(0);
        // The mask is now halved. If no bits under it are set, the value goes unchanged to the
        // calls at block_3. Otherwise e == 19 only replaces the low word with 0x40000000, and a
        // smaller e clears those high bits and sets 131072 >> e.
        ctx->SetS32(2, 19);
        if (g) goto block_3;
        var h = !(ctx->GetU64(8) == ctx->GetU64(2));
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(4)));
        if (h) goto block_17;
        const int i = 1;
        ctx->SetS32(7, 1073741824);
        if (i != 0) goto block_3;
    block_17:
        ctx->SetS32(2, 131072);
        ctx->SetU64(3, ctx->GetU64(6) & ctx->GetU64(3));
        ctx->SetS32(2, ctx->GetS32(2) >> ((int) ctx->GetU32(8) & 31));
        const int j = 1;
        ctx->SetU64(6, ctx->GetU64(3) | ctx->GetU64(2));
        if (j != 0) goto block_3;
    block_9:
        ctx->SetU64(2, ctx->GetS64(8) < (long) 52 ? (ulong) 1 : (ulong) 0);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto block_22;
        ctx->SetS32(8, ctx->GetS32(3) + (int) -1043);
        goto block_23;
    block_22:
        ctx->SetS32(2, 1024);
        var k = !(ctx->GetU64(8) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        if (k) goto block_6;
        ctx->SetU64(31, (ulong) 3541844);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00357870(ctx, ram);
        const int l = 1;
        // Register 31 is reloaded here, so the jump to block_25 can skip the reload at block_6.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
        if (l != 0) goto block_25;
    block_23:
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | (ulong) 65535);
        // The low-word mask is 0xFFFFFFFF >>> (e - 20); for example, e = 30 gives 0x3FFFFF. If no
        // masked low bits are set, the input is returned.
        ctx->SetS32(4, (int) ctx->GetU32(2) >>> ((int) ctx->GetU32(8) & 31));
        ctx->SetU64(3, ctx->GetU64(7) & ctx->GetU64(4));
        var m = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(4, (int) ctx->GetU32(4) >>> 1);
        if (m) goto block_18;
    block_1:
        const int n = 1;
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        if (n != 0) goto block_6;
    block_18:
        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(4));
        var o = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(4)));
        if (o) goto block_3;
        ctx->SetS32(2, 1073741824);
        ctx->SetU64(3, ctx->GetU64(7) & ctx->GetU64(3));
        ctx->SetS32(2, ctx->GetS32(2) >> ((int) ctx->GetU32(8) & 31));
        ctx->SetU64(7, ctx->GetU64(3) | ctx->GetU64(2));
    block_3:
        ctx->SetU64(2, ctx->GetU64(7) << 32);
        ctx->SetU64(2, ctx->GetU64(2) >> 32);
        ctx->SetU64(9, ctx->GetU64(6) << 32);
        ctx->SetU64(5, ctx->GetU64(9) | ctx->GetU64(2));
        ctx->SetS32(3, 5111808);
        ctx->SetS32(3, ctx->GetS32(3) + (int) -11336);
        ctx->SetS32(2, (int) ctx->GetU32(19) << 3);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, (ulong) 3541956);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00357870(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong) 3541968);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003578C8(ctx, ram);
    block_6:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
    block_25:
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + (int) 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Puts 1 in register 2 when F12's bits, with bit 31 cleared, are below 2139095040, and 0
    /// otherwise. Adding -2139095040 is negative exactly then, and &gt;&gt;&gt; 31 moves that sign
    /// to bit 0; for example, masked bits of 0 give -2139095040, so the result is 1.
    /// </summary>
    public static unsafe void sub_00360BF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00360BF0U, ctx, ram)) return;
        ctx->SetS32(3, (int) ctx->GetFpuBits(12));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(4, 2147418112);
        ctx->SetU64(4, ctx->GetU64(4) | (ulong) 65535);
        ctx->SetS32(3, -2139095040);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int) ctx->GetU32(2) >>> 31);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Mirrors the previous test: 2139095040 minus the masked bits of F12 is negative only when
    /// those bits exceed 2139095040. So register 2 is 1 for 2139095041, and 0 for 2139095040 or
    /// less.
    /// </summary>
    public static unsafe void sub_00360C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00360C18U, ctx, ram)) return;
        ctx->SetS32(3, (int) ctx->GetFpuBits(12));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(4, 2147418112);
        ctx->SetU64(4, ctx->GetU64(4) | (ulong) 65535);
        ctx->SetS32(3, 2139095040);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetS32(2, (int) ctx->GetU32(2) >>> 31);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
