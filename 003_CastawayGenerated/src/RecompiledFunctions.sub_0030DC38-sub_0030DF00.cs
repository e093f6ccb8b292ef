/*
 * Four emulated MIPS routines that work on CpuContext registers and the PS2 ram buffer. Each one
 * is guarded by RuntimeDispatcher.CheckEntry and ends by handing $ra to
 * RuntimeDispatcher.OnReturn. sub_0030DC38 turns the three floats at $a0 into one float in F0,
 * using their length, a threshold and a call to sub_0035D8E0. sub_0030DD18 fills a 12-byte triple
 * at $a0 from record fields picked by the results of sub_00177FC8, sub_00177F18, sub_00177EC8 and
 * sub_00177530, then replaces its third float with a field of the object pointed to by $a1.
 * sub_0030DE78 and sub_0030DF00 linearly remap the float at $a0+1800 from one range into another.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 64-byte frame with $ra at +16, $s0 (all 128 bits) at +32 and F20 at +48. $s0 keeps
    /// the vector pointer across the call, so x, y and z can be read at +0, +4 and +8. The result
    /// is returned in F0.
    /// </summary>
    public static unsafe void sub_0030DC38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // no register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x0030DC38u, ctx, ram)) return;
        // 0030DC38: addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0030DC3C: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 0030DC40: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0030DC44: daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0030DC48: swc1 $f20, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        // Loads x and y into F4 and F5. z goes into F0 two lines later, interleaved with the
        // multiplies.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // 0030DC54: mul.s $f2, $f4, $f4
        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // 0030DC5C: mul.s $f1, $f5, $f5
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        // 0030DC64: add.s $f1, $f2, $f1
        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // At this point F1 holds x²+y² and F3 holds the full squared length. F1 is reused below as
        // the horizontal part.
        ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // 0030DC6C: sqrt.s $f3, $f3
        ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
        // Builds a float constant from raw bits: the first immediate gives the upper half and the
        // OR supplies the low 16 bits. The bits are then moved into F0 without any conversion.
        ctx->SetS32(1, 0x37270000);
        ctx->SetU64(1, ctx->GetU64(1) | 50604ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // If the length is below that constant, the else branch returns 0.0 in F0 without calling
        // anything. Otherwise the ratio path runs.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
        if ((!ctx->Cop1Condition))
        {
            // Integer zero is stored at sp+8 and reloaded into F20, so F20 holds 0.0 for the sign
            // test after the call. This is why F20's old value was saved at entry and is restored
            // at exit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            ctx->SetFpuBits(2, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            // F12 = sqrt(x²+y²) / length, the argument passed to sub_0035D8E0. Example: for (3, 0,
            // 4) the horizontal sum is 9, the length is 5, so F12 = 3/5 = 0.6.
            ctx->F[12] = Ps2Float.Div(ctx->F[2], ctx->F[3]);
            ctx->SetU64(31, 0x0030DCD4UL);
            sub_0035D8E0(ctx, ram);
            // z is reloaded through $s0 because F0 has since been overwritten by the threshold
            // constant and then by the call.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            // The condition is true only when 0.0 < z. In that case the call's value in F2 is
            // replaced by a second built constant minus that value; z at or below zero leaves it
            // unchanged. In the (3, 0, 4) example z = 4, so the subtraction applies.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
            bool notLess = !ctx->Cop1Condition;
            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
            if ((!notLess))
            {
                ctx->SetS32(1, 0x40C90000);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            }
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // Shared epilogue for both branches: restores $ra and F20, releases the 64-byte frame and
        // returns through OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Uses a 96-byte frame with $s0..$s3 saved as 128-bit values. $s2 keeps the output pointer
    /// from $a0 and $s3 keeps the pointer from $a1. The local triple at sp..sp+11 is zeroed first,
    /// so any path that copies nothing leaves 0, 0 in the first two output words.
    /// </summary>
    public static unsafe void sub_0030DD18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0030DD18u, ctx, ram)) return;
        // 0030DD18: addiu $sp, $sp, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0030DD1C: sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // 0030DD20: sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // 0030DD24: daddu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 0030DD28: sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 0030DD2C: daddu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // 0030DD30: sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 0030DD34: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0030DD38: sw $zero, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // 0030DD3C: sw $zero, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // $ra is set before the last zero store because that store sits in the call's delay slot,
        // and it still runs before sub_00177FC8.
        ctx->SetU64(31, 0x0030DD48UL);
        // 0030DD44: sw $zero, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        sub_00177FC8(ctx, ram);
        // The $v0 result becomes $a0, with $a1 = 0 and $a2 = -1, for sub_00177F18. That result is
        // kept in $s1, and a zero result skips all copying.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0030DD58UL);
        ctx->SetS32(6, -1);
        sub_00177F18(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if ((ctx->GetU64(17) != ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0030DD6CUL);
            sub_00177FC8(ctx, ram);
            // sub_00177FC8 is called again and its result is kept in $s0. sub_00177EC8 is called
            // on that value, and its result, held in $a2, decides which record field gets copied.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0030DD7CUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00177EC8(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 1);
            // compareResult is false only when the selector equals 1. In that case sub_00177F18 is
            // called with $a2 = 1 and the copy comes from offset 348.
            bool compareResult = ((ctx->GetU64(6) != ctx->GetU64(2)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if ((!compareResult))
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0030DD98UL);
                ctx->SetS32(6, 1);
                sub_00177F18(ctx, ram);
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    // Copies 12 bytes from result+348. LDL/LDR read the possibly unaligned 8 bytes
                    // at +348..+355 into $v1, the word at +356 goes to $a0, and SDL/SDR plus the
                    // word store write them to sp..sp+11.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 355u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 348u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 356u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
                }
            }
            else
            {
                // These nested tests reduce to one rule: inMiddleRange is true only for selectors
                // 3 through 7. For example, 5 is positive, below 8 and not below 3, so it is in
                // range, while 2, 0, -4 and 8 all fall to the else branch.
                bool notPositive = ctx->GetS64(6) <= 0L;
                ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 8L) ? 1 : 0));
                bool inMiddleRange = false;
                if ((!notPositive))
                {
                    bool atLeastEight = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 3L) ? 1 : 0));
                    if ((!atLeastEight))
                    {
                        bool belowThree = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        inMiddleRange = !belowThree;
                    }
                }
                if (inMiddleRange)
                {
                    // For selectors 3..7, sub_00177F18 is called with $a0 = $s0, $a1 = 0 and $a2
                    // still holding the selector. A non-zero result supplies the 12 bytes at
                    // offset 188.
                    ctx->SetU64(31, 0x0030DDE0UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00177F18(ctx, ram);
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 195u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 188u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
                    }
                }
                else
                {
                    // All other selectors pass the earlier $s1 result to sub_00177530 and copy 12
                    // bytes from offset 0 of what it returns.
                    ctx->SetU64(31, 0x0030DE10UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00177530(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
                }
            }
        }
        // $a1 now holds the word stored at $s3. If its flag at +440 equals 1, the float at +140 is
        // chosen; any other value chooses the one at +136.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(3, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 440u));
        if ((ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
        }
        else
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 136u));
        }
        // The output at $s2 gets the first two words of the local triple plus the chosen float as
        // its third word, so the copied third word is discarded. $v0 returns the output pointer.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(2));
        // Restores $s0..$s3 and $ra from the offsets used at entry. The F2 store that follows
        // still lands inside this frame, which is released right after it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;

    }
    /// <summary>
    /// Returns in F0 the value lo + (t - a) / (b - a) * (hi - lo). Here p is the pointer stored at
    /// $a0 and t is the float at $a0+1800. a and b are p+48 and p+52 when the word at p+440 is 1,
    /// otherwise p+32 and p+36. lo and hi are p+84 and p+88.
    /// </summary>
    public static unsafe void sub_0030DE78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0030DE78u, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440u));
        // The flag at p+440 is read three times and tested against 1 each time. Since this
        // function writes no memory, all three tests agree.
        if ((ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 440u));
        bool firstIsOne = ctx->GetU64(3) == ctx->GetU64(4);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if ((!firstIsOne))
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 440u));
        ctx->SetS32(2, 1);
        bool secondIsOne = ctx->GetU64(3) == ctx->GetU64(2);
        // F3 = b - a, the divisor. F2 is then loaded with a, the same value as F0, because F0 is
        // about to be reused for t.
        ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        if ((!secondIsOne))
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
        }
        else
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1800u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 88u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84u));
        // Example: a = 10, b = 20, t = 15, lo = 0, hi = 100 gives (15 - 10) / 10 = 0.5, times 100,
        // plus 0, so the result is 50. A t outside a..b extrapolates, since no clamping is done.
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;

    }
    /// <summary>
    /// Performs the same remap as sub_0030DE78, picking a and b from p the same way, but reads lo
    /// and hi from fixed addresses instead of p+84 and p+88.
    /// </summary>
    public static unsafe void sub_0030DF00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0030DF00u, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440u));
        if ((ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 440u));
        bool firstIsOne = ctx->GetU64(3) == ctx->GetU64(4);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if ((!firstIsOne))
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 440u));
        ctx->SetS32(2, 1);
        bool secondIsOne = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        if ((!secondIsOne))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1800u));
        // The base is 5308416 + 14712 = 5323128, so lo is read from 5323272 and hi from 5323276.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, ctx->GetS32(2) + 14712);
        // After the branch, F1 holds a rather than F2, so F0 = t - a. The remaining steps match
        // the other remap.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148u));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
