/*
 * Three routines that run MIPS code against a CpuContext register file and emulated RAM, one
 * statement per instruction. Arguments arrive in $4–$7, integer results leave in $2 and float
 * results in $f0. sub_001C1F98 clears two output words, then runs a sequence of 0x248xxx helpers
 * over a stack buffer. It probes an 8-entry table and turns the index that matches into a pair of
 * output values. sub_001C20D8 folds six 16-bit fields of a record, reached through a global
 * pointer, into one weighted 32-bit sum. sub_001C2170 splits such a sum back into six halfwords by
 * successive division by the same weights, and returns a float built from the three lowest parts.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a0 and a1 as inputs and a2 and a3 as pointers to output words, and returns 1 in $2
    /// when a table entry matched and 0 otherwise. It builds a 0x60-byte frame and saves $16–$19 as
    /// 128-bit values and $31 as 64-bit, because the body keeps a1, a2, a3 and a loop counter in
    /// those registers across the calls.
    /// </summary>
    public static unsafe void sub_001C1F98(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before any frame or register
        // change.
        if (RuntimeDispatcher.CheckEntry(0x001C1F98u, ctx, ram)) return;
        // 001c1f98: addiu $29, $29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 001c1f9c: sq $18, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // 001c1fa0: sq $17, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // 001c1fa4: addu $18, $6, $0
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 001c1fa8: sq $19, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // 001c1fac: addu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 001c1fb0: sq $16, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // 001c1fb4: addu $19, $7, $0
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // 001c1fb8: sd $31, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // 001c1fbc: sw $0, 0x0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        // Both output words are zeroed before any test, so every path that finds no match leaves
        // *a2 and *a3 at 0.
        bool bcond_2e1d2521 = ctx->GetU64(4) == ctx->GetU64(0);
        // 001c1fc4: sw $0, 0x0($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
        // Set only by the four index cases that write real outputs; it selects the return value 1
        // and the closing sub_00248BE0 call.
        bool found = false;
        if (!bcond_2e1d2521)
        {
            // A zero a1 (like a zero a0 above) skips every helper call and goes straight to
            // returning 0.
            bool bcond_5b51d0c7 = ctx->GetU64(17) == ctx->GetU64(0);
            // 001c1fcc: addu $16, $0, $0
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bcond_5b51d0c7)
            {
                // 001c1fd0: addu $5, $4, $0
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                // 001c1fd4: jal 0x248AD0
                ctx->SetU64(31, 0x001C1FDCu);
                // The frame base is passed as a0 to each helper in this method, so they all work
                // on the same buffer below the saved registers at sp+0x10. sub_00248AD0 gets the
                // original a0, and sub_00248CE8 gets a1 next.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248AD0(ctx, ram);
                // 001c1fdc: addu $5, $17, $0
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // 001c1fe0: jal 0x248CE8
                ctx->SetU64(31, 0x001C1FE8u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248CE8(ctx, ram);
                // 001c1fe8: lui $3, 0x51
                ctx->SetS32(3, 5308416);
                // $17 now walks a table at 0x510000 + 1952 = 0x5107A0, advancing 3 bytes per
                // entry. $16 counts entries from 0 and stops at 8.
                ctx->SetS32(17, ctx->GetS32(3) + 1952);
                while (true)
                {
                    // slti: $2 = 1 while the index is below 8. When $2 is 0 the loop ends with $16
                    // == 8, meaning nothing matched.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 8L ? 1 : 0));
                    bool bcond_3695bc7f = ctx->GetU64(2) == ctx->GetU64(0);
                    // $4 is reset to the buffer on every pass because it is both the first
                    // argument of sub_00248C28 and the pointer the exit paths rely on.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (bcond_3695bc7f)
                    {
                        break;
                    }
                    ctx->SetU64(31, 0x001C2010u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // A nonzero $2 from sub_00248C28 marks the current entry as the match and
                    // leaves its index in $16.
                    sub_00248C28(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        break;
                    }
                    // Next entry: 3 bytes further on, index one higher.
                    ctx->SetS32(17, ctx->GetS32(17) + 3);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                // $3 = 8 and $4 = 1 serve twice, as index compare values and as the numbers stored
                // into the outputs below.
                ctx->SetS32(3, 8);
                bool bcond_7219a7d1 = ctx->GetU64(16) == ctx->GetU64(3);
                ctx->SetS32(4, 1);
                // Index 8: no entry matched. Only $4 is reloaded before the closing call.
                if (bcond_7219a7d1)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                else
                {
                    // Index 1 writes *a2 = 2 and *a3 = 8.
                    bool bcond_9ec03ea5 = ctx->GetU64(16) == ctx->GetU64(4);
                    // $2 = 1 only for index 0 here, since index 1 was taken above and the counter
                    // is never negative.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 2L ? 1 : 0));
                    if (bcond_9ec03ea5)
                    {
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                        found = true;
                    }
                    else
                    {
                        bool bcond_cd4cb73c = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 2);
                        // Index 0 writes *a2 = 8 and *a3 = 2.
                        if (!bcond_cd4cb73c)
                        {
                            bool bcond_689e9983 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            if (bcond_689e9983)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                                ctx->SetS32(2, 2);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                                found = true;
                            }
                        }
                        else
                        {
                            // Index 2 writes *a2 = 4 and *a3 = 1, taking the 1 from $4 set above.
                            bool bcond_98d0d277 = ctx->GetU64(16) == ctx->GetU64(2);
                            ctx->SetS32(2, 3);
                            if (bcond_98d0d277)
                            {
                                ctx->SetS32(2, 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(4));
                                found = true;
                            }
                            else if (ctx->GetU64(16) != ctx->GetU64(2))
                            {
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            }
                            else
                            {
                                // Index 3 writes *a2 = 1 and *a3 = 4, mirroring index 2.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(4));
                                ctx->SetS32(2, 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                                found = true;
                            }
                        }
                    }
                }
                // Every path that reached the helpers but found no mapped index still calls
                // sub_00248BE0 with the buffer and 2, then returns 0.
                if (!found)
                {
                    ctx->SetU64(31, 0x001C20A0u);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                }
            }
        }
        // The matched path makes the same sub_00248BE0(buffer, 2) call and then returns 1.
        if (found)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001C20B4u);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores the callee-saved registers and $31 from the same offsets used at entry. The +96
        // must match the earlier −96 so the caller's stack pointer comes back intact.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes one 32-bit value to *a0. If the global pointer is zero it writes 0. Otherwise it
    /// writes (h[0x48] − 2000)·29030400 + (h[0x46] − 1)·2419200 + (h[0x3a] − 1)·86400 +
    /// h[0x38]·3600 + h[0x42]·60 + h[0x44], where h[n] is the signed halfword at offset n. Example:
    /// fields 2000, 2, 3, 4, 5, 6 give 0 + 2419200 + 172800 + 14400 + 300 + 6 = 2606706.
    /// </summary>
    public static unsafe void sub_001C20D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once.
        if (RuntimeDispatcher.CheckEntry(0x001C20D8u, ctx, ram)) return;
        // 001c20d8: lui $2, 0x51
        ctx->SetS32(2, 5308416);
        // 001c20dc: lw $10, -0x5980($2)
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
        // 001c20e0: beq $10, $0, 0x001C215C
        bool bcond_8078a298 = ctx->GetU64(10) == ctx->GetU64(0);
        // 001c20e4: addu $12, $4, $0
        ctx->SetU64(12, ctx->GetU64(4) + ctx->GetU64(0));
        // $10 holds the word at 0x510000 + 0xFFFFA680, which wraps to 0x510000 − 0x5980 =
        // 0x50A680. A zero there means no record, so only the final store of 0 runs.
        if (!bcond_8078a298)
        {
            // 001c20e8: lh $2, 0x48($10)
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 72));
            // 001c20ec: lui $5, 0x1ba
            ctx->SetS32(5, 28966912);
            // 001c20f0: lh $7, 0x46($10)
            ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 70));
            // 001c20f4: lui $3, 0x24
            ctx->SetS32(3, 2359296);
            // 001c20f8: lh $8, 0x3a($10)
            ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 58));
            // 001c20fc: ori $5, $5, 0xf800
            ctx->SetU64(5, ctx->GetU64(5) | 63488ul);
            // 001c2100: ori $3, $3, 0xe9c0
            ctx->SetU64(3, ctx->GetU64(3) | 59904ul);
            // 001c2104: addiu $2, $2, -0x7d0
            ctx->SetS32(2, ctx->GetS32(2) + -2000);
            // 001c2108: addiu $7, $7, -0x1
            ctx->SetS32(7, ctx->GetS32(7) + -1);
            // 001c210c: lui $4, 0x1
            ctx->SetS32(4, 65536);
            // 001c2110: mult $2, $5
            long op_01c90bfa = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
            // mult semantics: LO takes the sign-extended low 32 bits and HI the high 32 bits. The
            // destination register keeps only the low 32 bits, so products wrap. For example,
            // h[0x48] = 2074 gives 74·29030400 = 2148249600, which is above int.MaxValue and turns
            // negative.
            ctx->LO = (ulong)(int)op_01c90bfa;
            ctx->HI = (ulong)(int)(op_01c90bfa >> 32);
            ctx->SetS32(2, (int)op_01c90bfa);
            // 001c2114: mult $7, $3
            long op_82fa5605 = (long)ctx->GetS32(7) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)op_82fa5605;
            ctx->HI = (ulong)(int)(op_82fa5605 >> 32);
            ctx->SetS32(7, (int)op_82fa5605);
            // 001c2118: lh $6, 0x38($10)
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 56));
            // 001c211c: ori $4, $4, 0x5180
            ctx->SetU64(4, ctx->GetU64(4) | 20864ul);
            // 001c2120: addiu $8, $8, -0x1
            ctx->SetS32(8, ctx->GetS32(8) + -1);
            // 001c2124: lh $5, 0x42($10)
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 66));
            // 001c2128: mult $8, $4
            long op_75f9dfaf = (long)ctx->GetS32(8) * (long)ctx->GetS32(4);
            // $4 was built as 0x10000 | 0x5180 = 86400. The two larger weights are exact multiples
            // of it: 2419200 = 28·86400 and 29030400 = 336·86400.
            ctx->LO = (ulong)(int)op_75f9dfaf;
            ctx->HI = (ulong)(int)(op_75f9dfaf >> 32);
            ctx->SetS32(8, (int)op_75f9dfaf);
            // 001c212c: addiu $3, $0, 0xe10
            ctx->SetS32(3, 3600);
            // 001c2130: mult $6, $3
            long op_af23c79a = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)op_af23c79a;
            ctx->HI = (ulong)(int)(op_af23c79a >> 32);
            ctx->SetS32(6, (int)op_af23c79a);
            // 001c2134: addiu $4, $0, 0x3c
            ctx->SetS32(4, 60);
            // 001c2138: mult $5, $4
            long op_fc0490b8 = (long)ctx->GetS32(5) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)op_fc0490b8;
            ctx->HI = (ulong)(int)(op_fc0490b8 >> 32);
            // After this product, LO and HI hold the h[0x42]·60 result, the only multiply state
            // left for any caller.
            ctx->SetS32(5, (int)op_fc0490b8);
            // 001c213c: addu $2, $2, $7
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
            // 001c2140: lh $3, 0x44($10)
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 68));
            // 001c2144: addu $2, $2, $8
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
            // 001c2148: addu $2, $2, $6
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
            // 001c214c: addu $2, $2, $5
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            // 001c2150: addu $2, $2, $3
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // 001c2154: sw $2, 0x0($12)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12), ctx->GetU32(2));
            // 001c2158: jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // This return is needed so the record path does not fall into the store of 0 that
            // follows.
            return;
        }
        // 001c215c: sw $0, 0x0($12)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12), ctx->GetU32(0));
        // 001c2160: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the 32-bit value at *a0 and splits it by 29030400, 2419200, 86400, 3600 and 60 in
    /// turn, each remainder feeding the next division. It stores the parts as halfwords at
    /// sp+0..sp+10: the first gets +2000 and the next two get +1, undoing sub_001C20D8. Example:
    /// 2606706 yields 2000, 2, 3, 4, 5, 6. It returns in $f0 the float q3600 + q60·f0const +
    /// remainder·f3const.
    /// </summary>
    public static unsafe void sub_001C2170(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before the stack is touched.
        if (RuntimeDispatcher.CheckEntry(0x001C2170u, ctx, ram)) return;
        // 001c2170: lw $5, 0x0($4)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // 001c2174: lui $3, 0x1ba
        ctx->SetS32(3, 28966912);
        // 001c2178: ori $3, $3, 0xf800
        ctx->SetU64(3, ctx->GetU64(3) | 63488ul);
        // 001c217c: lui $4, 0x24
        ctx->SetS32(4, 2359296);
        {
            // div emulation: a zero divisor sets LO to 1 for a negative dividend (−1 otherwise)
            // and HI to the dividend. int.MinValue / −1 is special-cased because C# would throw
            // OverflowException there. C# truncates toward zero like the hardware, so v = −1 gives
            // quotients of 0 and stores 2000, 1, 1, 0, 0, −1.
            int lhs = ctx->GetS32(5);
            int rhs = ctx->GetS32(3);
            if (rhs == 0) { ctx->LO = unchecked((ulong)(lhs < 0 ? 1 : -1)); ctx->HI = (ulong)lhs; }
            else if (lhs == int.MinValue && rhs == -1) { ctx->LO = 0xFFFFFFFF80000000uL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(lhs / rhs); ctx->HI = (ulong)(lhs % rhs); }
        }
        // 001c2180: ori $4, $4, 0xe9c0
        ctx->SetU64(4, ctx->GetU64(4) | 59904ul);
        // 001c2184: break
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Trap check for division by zero, code 7. The divisor is the constant 29030400, so
            // this branch is never taken here.
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        // 001c2188: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 001c218c: lui $6, 0x1
        ctx->SetS32(6, 65536);
        // 001c2190: addiu $7, $0, 0xe10
        ctx->SetS32(7, 3600);
        // 001c2194: ori $6, $6, 0x5180
        ctx->SetU64(6, ctx->GetU64(6) | 20864ul);
        // 001c2198: addiu $8, $0, 0x3c
        ctx->SetS32(8, 60);
        // 001c219c: lui $1, 0x3c60
        ctx->SetS32(1, 1015545856);
        // 001c21a0: ori $1, $1, 0x8889
        ctx->SetU64(1, ctx->GetU64(1) | 34953ul);
        // 001c21a4: mtc1 $1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 001c21a8: lui $1, 0x3991
        ctx->SetS32(1, 965804032);
        // 001c21ac: ori $1, $1, 0xa2b4
        ctx->SetU64(1, ctx->GetU64(1) | 41652ul);
        // 001c21b0: mtc1 $1, $f3
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // 001c21b4: mflo $2
        ctx->SetU64(2, ctx->LO);
        {
            // The quotient times the divisor is the amount to subtract. The remainder is rebuilt
            // this way rather than read from HI, and the product overwrites LO and HI.
            long op = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)op;
            ctx->HI = (ulong)(int)(op >> 32);
            ctx->SetS32(3, (int)op);
        }
        // 001c21b8: addiu $2, $2, 0x7d0
        ctx->SetS32(2, ctx->GetS32(2) + 2000);
        // 001c21bc: sh $2, 0x0($29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        // 001c21c0: subu $5, $5, $3
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
        {
            // Same division pattern by 2419200. Its dividend is the remainder left after the
            // 29030400 step.
            int lhs = ctx->GetS32(5);
            int rhs = ctx->GetS32(4);
            if (rhs == 0) { ctx->LO = unchecked((ulong)(lhs < 0 ? 1 : -1)); ctx->HI = (ulong)lhs; }
            else if (lhs == int.MinValue && rhs == -1) { ctx->LO = 0xFFFFFFFF80000000uL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(lhs / rhs); ctx->HI = (ulong)(lhs % rhs); }
        }
        // 001c21c8: mflo $2
        ctx->SetU64(2, ctx->LO);
        {
            long op = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)op;
            ctx->HI = (ulong)(int)(op >> 32);
            ctx->SetS32(4, (int)op);
        }
        // 001c21cc: addiu $2, $2, 0x1
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // 001c21d0: sh $2, 0x2($29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(2));
        // 001c21d4: subu $5, $5, $4
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(4));
        {
            // Division by 86400 of what remains. The quotient plus 1 goes to sp+4.
            int lhs = ctx->GetS32(5);
            int rhs = ctx->GetS32(6);
            if (rhs == 0) { ctx->LO = unchecked((ulong)(lhs < 0 ? 1 : -1)); ctx->HI = (ulong)lhs; }
            else if (lhs == int.MinValue && rhs == -1) { ctx->LO = 0xFFFFFFFF80000000uL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(lhs / rhs); ctx->HI = (ulong)(lhs % rhs); }
        }
        // 001c21dc: mflo $2
        ctx->SetU64(2, ctx->LO);
        {
            long op = (long)ctx->GetS32(2) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)op;
            ctx->HI = (ulong)(int)(op >> 32);
            ctx->SetS32(6, (int)op);
        }
        // 001c21e0: addiu $2, $2, 0x1
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // 001c21e4: sh $2, 0x4($29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, (ushort)ctx->GetU32(2));
        // 001c21e8: subu $5, $5, $6
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
        {
            int lhs = ctx->GetS32(5);
            int rhs = ctx->GetS32(7);
            if (rhs == 0) { ctx->LO = unchecked((ulong)(lhs < 0 ? 1 : -1)); ctx->HI = (ulong)lhs; }
            else if (lhs == int.MinValue && rhs == -1) { ctx->LO = 0xFFFFFFFF80000000uL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(lhs / rhs); ctx->HI = (ulong)(lhs % rhs); }
        }
        // 001c21f0: mflo $3
        ctx->SetU64(3, ctx->LO);
        {
            // This quotient (by 3600) is stored as-is. The sll/sra pair below sign-extends it from
            // 16 bits, so the float matches the stored halfword; for example, 40000 would become
            // −25536.
            long op = (long)ctx->GetS32(3) * (long)ctx->GetS32(7);
            ctx->LO = (ulong)(int)op;
            ctx->HI = (ulong)(int)(op >> 32);
            ctx->SetS32(7, (int)op);
        }
        // 001c21f4: sh $3, 0x6($29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6, (ushort)ctx->GetU32(3));
        // 001c21f8: sll $2, $3, 16
        ctx->SetS32(2, (int)ctx->GetU32(3) << 16);
        // 001c21fc: sra $2, $2, 16
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        // 001c2200: mtc1 $2, $f2
        ctx->SetFpuBits(2, ctx->GetU32(2));
        // 001c2204: cvt.s.w $f2, $f2
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        // 001c2208: subu $5, $5, $7
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(7));
        {
            // Last division, by 60. The quotient goes to sp+8 and, sign-extended, into $f1.
            int lhs = ctx->GetS32(5);
            int rhs = ctx->GetS32(8);
            if (rhs == 0) { ctx->LO = unchecked((ulong)(lhs < 0 ? 1 : -1)); ctx->HI = (ulong)lhs; }
            else if (lhs == int.MinValue && rhs == -1) { ctx->LO = 0xFFFFFFFF80000000uL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(lhs / rhs); ctx->HI = (ulong)(lhs % rhs); }
        }
        // 001c2210: mflo $3
        ctx->SetU64(3, ctx->LO);
        {
            long op = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
            ctx->LO = (ulong)(int)op;
            ctx->HI = (ulong)(int)(op >> 32);
            ctx->SetS32(8, (int)op);
        }
        // 001c2214: sll $2, $3, 16
        ctx->SetS32(2, (int)ctx->GetU32(3) << 16);
        // 001c2218: sh $3, 0x8($29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8, (ushort)ctx->GetU32(3));
        // 001c221c: sra $2, $2, 16
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        // 001c2220: mtc1 $2, $f1
        ctx->SetFpuBits(1, ctx->GetU32(2));
        // 001c2224: cvt.s.w $f1, $f1
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // 001c2228: subu $5, $5, $8
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(8));
        // 001c222c: sll $2, $5, 16
        ctx->SetS32(2, (int)ctx->GetU32(5) << 16);
        // mul.s $f1, $f1, $f0 scales the by-60 quotient by the constant loaded into $f0 at entry.
        // It must run before $f0 is overwritten by the remainder conversion two steps later.
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // 001c2238: sra $2, $2, 16
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        // 001c223c: sh $5, 0xa($29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 10, (ushort)ctx->GetU32(5));
        // 001c2240: mtc1 $2, $f0
        ctx->SetFpuBits(0, ctx->GetU32(2));
        // 001c2244: cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // 001c2248: add.s $f2, $f2, $f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // 001c224c: mul.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        // 001c2250: add.s $f0, $f2, $f0
        ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        // 001c2254: jr $31
        // 001c2258: addiu $29, $29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // The stack pointer is restored before returning, matching the jr delay slot. The float
        // result is left in $f0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
