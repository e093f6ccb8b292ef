/*
 * Two routines run as translated MIPS code. Registers live in the CpuContext, and every load and
 * store goes through Ps2Memory. Each routine moves $29 down, saves $31 and the callee-saved
 * registers it uses, restores them and returns through RuntimeDispatcher.OnReturn. sub_0038D6D8
 * copies a record of 32-bit words from the address in $5 to the address in $6. It subtracts $7
 * from the word at offset 8 and carries out-of-range results into offsets 16, 20 and 24, using
 * sub_0038D668 for a bound. sub_0038D800 builds a remainder by 7, or -1, in $2 from a small RAM
 * table, sub_0038D618, sub_0035D708 and inline emulated divisions.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects $5 to point at the source record, $6 at the destination and $7 to hold the amount
    /// taken from offset 8. $4 is never changed here, so sub_0038D668 receives the caller's $4. The
    /// destination words at offsets 0, 4, 8, 16, 20, 24 and 28 are written; offset 12 is not
    /// touched.
    /// </summary>
    public static unsafe void sub_0038D6D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, including the stack adjustment, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0038D6D8u, ctx, ram)) return;
        // Adding 4294967248 wraps to subtracting 48, which opens a 48-byte frame. $31 goes at
        // offset 0, $17 at 16 and $16 at 32.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967248u));
        Ps2Memory.Write128(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 32u))), ((ctx->GetVec(16))));
        Ps2Memory.Write128(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 16u))), ((ctx->GetVec(17))));
        // addu $16, $6, $zero
        ctx->SetU64(16, ((ulong)((ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // addu $17, $5, $zero
        ctx->SetU64(17, ((ulong)((ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)))));
        // lw $6, 24($17)
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(17) + 24u))))));
        // sw $6, 24($16)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(16) + 24u))), ctx->GetU32(6));
        // lw $5, 20($17)
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(17) + 20u))))));
        // sw $5, 20($16)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(16) + 20u))), ctx->GetU32(5));
        // lw $9, 16($17)
        ctx->SetS32(9, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(17) + 16u))))));
        // sw $9, 16($16)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(16) + 16u))), ctx->GetU32(9));
        // lw $2, 8($17)
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(17) + 8u))))));
        // subu $8, $2, $7
        ctx->SetS32(8, ((int)((uint)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(7)))));
        // sw $8, 8($16)
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(16) + 8u))), ctx->GetU32(8));
        // The range test uses a fresh read of source offset 8 minus $7, not $8. When $5 and $6
        // point at the same record, this read sees the word already updated just above.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(7)));
        // $3 becomes 1 when $2 is below 24 as a signed value. A zero $3 selects the carry-forward
        // path, a negative $2 selects the borrow path, and 0 to 23 goes straight to the shared
        // tail.
        ctx->SetU64(3, ctx->GetS64(2) < 24L ? 1UL : 0UL);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Only one step of 24 is modeled. The remainder is stored at offset 8, LO is never
            // read, and offset 16 rises by exactly 1. For example, a difference of 50 leaves 2 at
            // offset 8 and one increment.
            ctx->SetS32(2, 24);
            {
                // Emulates MIPS DIV: LO gets the quotient and HI the remainder, each sign-extended
                // to 64 bits. A zero divisor and int.MinValue / -1 are handled first because C#
                // integer division throws on both; they yield fixed register values instead.
                int dividend = ctx->GetS32(8);
                int divisor = ctx->GetS32(2);
                if (divisor == 0)
                {
                    ctx->LO = dividend < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL;
                    ctx->HI = (ulong)(long)dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(long)(dividend / divisor);
                    ctx->HI = (ulong)(long)(dividend % divisor);
                }
            }
            // This is the translated divide-by-zero trap. $2 was set to 24 just above, so Break
            // code 7 is not reached on this path.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetU64(3, ctx->HI);
            // $31 holds the address after this call, as a MIPS jal would leave it. $5 and $6 still
            // hold source offsets 20 and 24.
            ctx->SetU64(31, 0x0038D744UL);
            // The remainder is stored before the call, so the destination already holds it at
            // offset 8 when sub_0038D668 runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            sub_0038D668(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 1u));
            // $2 from sub_0038D668 acts as the bound. The carry continues only when the bound is
            // below the incremented offset 16. For example, bound 30 and old value 30 give 31, so
            // offset 16 resets to 1.
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            bool dayFits = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
            if (!dayFits)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + 1u));
                // Offset 20 is incremented. If it reaches 12 or more it becomes 0 and offset 24 is
                // incremented, so 11 wraps with a carry while 10 simply becomes 11.
                ctx->SetU64(3, ctx->GetS64(2) < 12L ? 1UL : 0UL);
                bool monthFits = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                if (!monthFits)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + 1u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
                }
            }
        }
        else if (ctx->GetS64(2) < 0L)
        {
            // In the borrow path 24 is added back once, so a difference of -5 is stored as 19.
            // Offset 16 becomes source offset 16 minus 1, because 4294967295 wraps to -1.
            ctx->SetS32(2, 24);
            ctx->SetS32(3, (int)((uint)ctx->GetS32(9) + 4294967295u));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(8)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
            bool dayPositive = ctx->GetS64(3) > 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            // If that decrement leaves 0 or less, the borrow moves into offset 20. Below 0 there,
            // offset 20 becomes 11 and offset 24 is decremented. For example, source offsets 20
            // and 24 holding 0 and 5 become 11 and 4.
            if (!dayPositive)
            {
                ctx->SetS32(2, (int)((uint)ctx->GetS32(5) + 4294967295u));
                bool monthValid = ctx->GetS64(2) >= 0L;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                if (!monthValid)
                {
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(6) + 4294967295u));
                    ctx->SetS32(2, 11);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
                }
                // $5 and $6 are reloaded from the adjusted offsets 20 and 24 for sub_0038D668. The
                // $2 it returns then overwrites offset 16.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetU64(31, 0x0038D7D0UL);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                sub_0038D668(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
            }
        }
        // All three paths meet here to copy offsets 4, 0 and 28 unchanged. The frame restores are
        // interleaved with these copies. Any reordering must keep every use of $17 and $16 ahead
        // of their restores, or the words move between the caller's addresses.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // Frees the 48-byte frame. On return $2 holds source offset 28, not a status.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 48u));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU32(31)));
    }

    /// <summary>
    /// Takes $5 as the main input (kept in $16), $6 as a selector, $7 as a second value (kept in
    /// $17) and $4 for sub_0038D618. The result comes back in $2.
    /// </summary>
    public static unsafe void sub_0038D800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D800u, ctx, ram)) return;
        // 4294967184 wraps to -112, opening a 112-byte frame. A 16-byte table sits at offset 0,
        // $31 at 16, and $20, $19, $18, $17 and $16 at 32, 48, 64, 80 and 96.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967184u));
        // addiu $2, $zero, 100
        ctx->SetS32(2, 100);
        Ps2Memory.Write128(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 96u))), ((ctx->GetVec(16))));
        // lui $3, 78
        ctx->SetU64(3, 5111808u);
        // addu $16, $5, $zero
        ctx->SetU64(16, ((ulong)((ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 80u))), ((ctx->GetVec(17))));
        // div $zero, $16, $2
        {
            // First division of $5 by 100. Only the quotient q in LO is used, read into $5 and
            // then $19 below.
            int dividend = (int)ctx->GetU32(16);
            int divisor = ctx->GetS32(2);
            if (divisor == 0)
            {
                ctx->LO = dividend < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL;
                ctx->HI = (ulong)(long)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000UL;
                ctx->HI = 0UL;
            }
            else
            {
                ctx->LO = (ulong)(long)(dividend / divisor);
                ctx->HI = (ulong)(long)(dividend % divisor);
            }
        }
        Ps2Memory.Write128(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 48u))), ((ctx->GetVec(19))));
        Ps2Memory.Write128(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 32u))), ((ctx->GetVec(20))));
        // addu $17, $7, $zero
        ctx->SetU64(17, ((ulong)((ulong)((ulong)ctx->GetU64(7) + (ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 64u))), ((ctx->GetVec(18))));
        // addiu $20, $zero, -1
        ctx->SetS32(20, -1);
        Ps2Memory.Write64(ctx, ram, ((uint)((uint)((uint)ctx->GetU32(29) + 16u))), ctx->GetU64(31));
        // addiu $7, $6, 1
        ctx->SetS32(7, ((int)((uint)((uint)ctx->GetS32(6) + 1u))));
        // $3 was set by the lui above, and adding 16896 gives a fixed RAM address. The LDL/LDR
        // pairs read 16 bytes from there into $8 and $9 with no alignment requirement. The SDL/SDR
        // pairs write them to frame offsets 0 to 15, forming the word table indexed below.
        ctx->SetS32(11, (int)((uint)ctx->GetS32(3) + 16896u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(11) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(11) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 8u);
        // Divide-by-zero trap for the division above; $2 holds 100, so it is not reached.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        // mflo $5
        ctx->SetU64(5, ctx->LO);
        // Both branches take |q - 19| mod 4 with the MIPS signed-remainder idiom: add 3 when
        // negative, shift right then left by 2, then subtract.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(19) < 19L ? 1UL : 0UL);
        bool atLeastNineteen = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        if (!atLeastNineteen)
        {
            // For q below 19, the index is 4 minus that remainder. For example, q = 17 gives 2 mod
            // 4 = 2 and index 2, so byte offset 8 lands in $3.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(19) + 4294967277u));
            ctx->SetS32(5, 4);
            if (ctx->GetS64(3) < 0L)
            {
                ctx->SetS32(3, (int)((uint)ctx->GetS32(0) - (uint)ctx->GetS32(3)));
            }
            ctx->SetU64(4, ctx->GetS64(20) < ctx->GetS64(3) ? 1UL : 0UL);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(3) + 3u));
            if (ctx->GetU64(4) != 0UL)
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(2)));
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) - (uint)ctx->GetS32(3)));
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
        }
        else
        {
            // For q of 19 or more, the index is (q - 19) mod 4 directly. For example, $5 = 2000
            // gives q = 20, index 1 and byte offset 4.
            ctx->SetS32(2, (int)((uint)ctx->GetS32(19) + 4294967277u));
            if (ctx->GetS64(2) < 0L)
            {
                ctx->SetS32(2, (int)((uint)ctx->GetS32(0) - (uint)ctx->GetS32(2)));
            }
            ctx->SetU64(4, ctx->GetS64(20) < ctx->GetS64(2) ? 1UL : 0UL);
            ctx->SetS32(3, (int)((uint)ctx->GetS32(2) + 3u));
            if (ctx->GetU64(4) != 0UL)
            {
                ctx->SetU64(3, ctx->GetU64(2));
            }
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(3)));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
        }
        ctx->SetS32(2, 100);
        // $3 becomes the address of the chosen table word. A second division by 100 supplies the
        // remainder r in HI.
        ctx->SetS32(3, (int)((uint)ctx->GetS32(29) + (uint)ctx->GetS32(3)));
        {
            int dividend = ctx->GetS32(16);
            int divisor = ctx->GetS32(2);
            if (divisor == 0)
            {
                ctx->LO = dividend < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL;
                ctx->HI = (ulong)(long)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000UL;
                ctx->HI = 0UL;
            }
            else
            {
                ctx->LO = (ulong)(long)(dividend / divisor);
                ctx->HI = (ulong)(long)(dividend % divisor);
            }
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        // $20 takes the table word. $19 becomes $5 minus r, so $16 - $19 later yields r again.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, 1);
        ctx->SetU64(4, ctx->HI);
        bool isOne = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetS32(19, (int)((uint)ctx->GetS32(16) - (uint)ctx->GetS32(4)));
        // $6 decides the value placed in $7. For 1, sub_0038D618 is called with the caller's $4
        // and $5, and a nonzero $2 from it raises the pick from 28 to 29.
        if (isOne)
        {
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0038D908UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0038D618(ctx, ram);
            ctx->SetS32(7, 28);
            ctx->SetS32(3, 29);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(7, ctx->GetU64(3));
            }
        }
        else
        {
            // Odd selectors other than 1 keep $7 = $6 + 1 from the prologue. Among even ones, 8
            // gives 5, 4 gives 9, 6 gives 11, and 10 or 2 give 7.
            ctx->SetU64(2, ctx->GetU64(6) & 1UL);
            bool isOdd = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 8);
            if (!isOdd)
            {
                bool isEight = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(2, 4);
                if (isEight)
                {
                    ctx->SetS32(7, 5);
                }
                else
                {
                    bool isFour = ctx->GetU64(6) == ctx->GetU64(2);
                    ctx->SetS32(2, 6);
                    if (isFour)
                    {
                        ctx->SetS32(7, 9);
                    }
                    else
                    {
                        bool isSix = ctx->GetU64(6) == ctx->GetU64(2);
                        ctx->SetS32(2, 10);
                        if (isSix)
                        {
                            ctx->SetS32(7, 11);
                        }
                        else
                        {
                            bool isTen = ctx->GetU64(6) == ctx->GetU64(2);
                            ctx->SetS32(2, 2);
                            if (isTen || ctx->GetU64(6) == ctx->GetU64(2))
                            {
                                ctx->SetS32(7, 7);
                            }
                            else
                            {
                                // A zero selector calls sub_0038D618 the same way and picks 31, or
                                // 32 on a nonzero result. Any other even value keeps $6 + 1.
                                bool isNonZero = ctx->GetU64(6) != ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                                if (!isNonZero)
                                {
                                    ctx->SetU64(31, 0x0038D978UL);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0038D618(ctx, ram);
                                    ctx->SetS32(7, 31);
                                    ctx->SetS32(3, 32);
                                    if (ctx->GetU64(2) != 0UL)
                                    {
                                        ctx->SetU64(7, ctx->GetU64(3));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // A negative table word returns -1 in $2 at once, and a negative $7 does the same.
        bool valueNegative = ctx->GetS64(20) < 0L;
        ctx->SetS32(2, -1);
        if (!valueNegative)
        {
            bool limitValid = ctx->GetS64(7) >= 0L;
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(7) ? 1UL : 0UL);
            if (!limitValid)
            {
                ctx->SetS32(2, -1);
            }
            else
            {
                // When $17 < $7, $2 = $7 + 7 - (($7 - $17) mod 7). For example, $7 = 5 and $17 = 2
                // give 5 + 7 - 3 = 9, a difference of 4 from $7. Otherwise $2 = $17.
                bool belowLimit = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 7);
                if (belowLimit)
                {
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(7) - (uint)ctx->GetS32(17)));
                    {
                        int dividend = ctx->GetS32(3);
                        int divisor = ctx->GetS32(2);
                        if (divisor == 0)
                        {
                            ctx->LO = dividend < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL;
                            ctx->HI = (ulong)(long)dividend;
                        }
                        else if (dividend == int.MinValue && divisor == -1)
                        {
                            ctx->LO = 0xFFFFFFFF80000000UL;
                            ctx->HI = 0UL;
                        }
                        else
                        {
                            ctx->LO = (ulong)(long)(dividend / divisor);
                            ctx->HI = (ulong)(long)(dividend % divisor);
                        }
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(7) + 7u));
                    // Trap check against $2, which holds 7, so it is not reached.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetU64(5, ctx->HI);
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(4) - (uint)ctx->GetS32(5)));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
                // $18 becomes the difference from $7. Its remainder by 7 is picked up from HI into
                // $18 only after the float multiply below.
                ctx->SetS32(18, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(7)));
                ctx->SetS32(17, 7);
                {
                    int dividend = ctx->GetS32(18);
                    int divisor = ctx->GetS32(17);
                    if (divisor == 0)
                    {
                        ctx->LO = dividend < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL;
                        ctx->HI = (ulong)(long)dividend;
                    }
                    else if (dividend == int.MinValue && divisor == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000UL;
                        ctx->HI = 0UL;
                    }
                    else
                    {
                        ctx->LO = (ulong)(long)(dividend / divisor);
                        ctx->HI = (ulong)(long)(dividend % divisor);
                    }
                }
                // $16 - $19 recovers r. It is converted to float in F0 and multiplied by F12,
                // whose raw bits come straight from the integer constant through $1 without
                // conversion.
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) - (uint)ctx->GetS32(19)));
                ctx->SetFpuBits(0, ctx->GetU32(16));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetS32(1, 1048576000);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                // $17 was set to 7, so this trap is not reached.
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                ctx->SetU64(2, ctx->HI);
                ctx->SetU64(31, 0x0038DA00UL);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // F12 has just been prepared. F0 after this call is converted back to an integer
                // in $3.
                sub_0035D708(ctx, ram);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                // $16 becomes the table word plus r plus that integer. Its remainder by 7 is added
                // to $18, and a final remainder by 7 lands in $2. For example, a table word of 3,
                // r and converted value 0, and $18 = 4 give (3 + 4) mod 7 = 0.
                ctx->SetS32(16, (int)((uint)ctx->GetS32(20) + (uint)ctx->GetS32(16)));
                ctx->SetS32(2, 7);
                ctx->SetS32(4, 7);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(3)));
                {
                    int dividend = ctx->GetS32(16);
                    int divisor = ctx->GetS32(17);
                    if (divisor == 0)
                    {
                        ctx->LO = dividend < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL;
                        ctx->HI = (ulong)(long)dividend;
                    }
                    else if (dividend == int.MinValue && divisor == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000UL;
                        ctx->HI = 0UL;
                    }
                    else
                    {
                        ctx->LO = (ulong)(long)(dividend / divisor);
                        ctx->HI = (ulong)(long)(dividend % divisor);
                    }
                }
                ctx->SetU64(3, ctx->HI);
                ctx->SetS32(3, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(3)));
                {
                    int dividend = ctx->GetS32(3);
                    int divisor = ctx->GetS32(17);
                    if (divisor == 0)
                    {
                        ctx->LO = dividend < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL;
                        ctx->HI = (ulong)(long)dividend;
                    }
                    else if (dividend == int.MinValue && divisor == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000UL;
                        ctx->HI = 0UL;
                    }
                    else
                    {
                        ctx->LO = (ulong)(long)(dividend / divisor);
                        ctx->HI = (ulong)(long)(dividend % divisor);
                    }
                }
                ctx->SetU64(2, ctx->HI);
            }
        }
        // Restores $16 to $20 and $31 from their frame slots, frees the 112 bytes and returns with
        // the result or -1 in $2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 112u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
