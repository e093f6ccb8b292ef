/*
 * Two guest routines run against an emulated CPU context and byte-addressed RAM, taking arguments
 * in $4–$6. Each saves the registers it keeps values in ($16 and up, plus $31) to its stack frame
 * and restores them before passing $31 to RuntimeDispatcher.OnReturn. sub_001AB5B0 checks a word
 * at 0x492300 and a table of 24 words at 0x5100F8, whose read and write positions are the words at
 * +96 and +100. It then either adds its first argument to that table, writing 2 and 1 through its
 * other arguments and returning 18, or calls three helpers and maps their 64-bit result to a code
 * in $2. sub_001AB758 makes indirect calls through a table reached from argument+1520 and clears
 * fields in matching records of a word list hung off argument+180. It may also move the end
 * pointer at argument+1492 back by 168 bytes and call sub_003C0540. Direct calls are plain C#
 * calls made after $31 is set to the address past the delay slot; indirect ones go through
 * RuntimeDispatcher.CallIndirect.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

/// <summary>Recompiled MIPS functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled function at 0x1AB5B0.</summary>
    public static void sub_001AB5B0(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher.CheckEntry is given this routine's address (1750448 is 0x1AB5B0); when
        // it returns true the routine returns before pushing its frame, so no register or stack
        // state is changed.
        if (RuntimeDispatcher.CheckEntry((uint)1750448L, ctx, ram)) return;
        // 00000000 addiu $29, $29, -64
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -64));
        // lui $2, 0x49
        (*ctx).SetS32(2, 4784128);
        // sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48), (*ctx).GetVec(16));
        // daddu $7, $2, $0
        (*ctx).SetU64(7, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(17));
        // daddu $16, $4, $0
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // sq $18, 16($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetVec(18));
        // daddu $17, $6, $0
        (*ctx).SetU64(17, ((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        // lw $3, 8960($2)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8960)));
        // daddu $18, $5, $0
        (*ctx).SetU64(18, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        // slt $2, $0, $3
        (*ctx).SetU64(2, ((*ctx).GetS64(0) < (*ctx).GetS64(3) ? 1UL : 0UL));
        // sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 0), (*ctx).GetU64(31));
        // Runs when the word at 0x492300 is zero or negative, because $2 holds the result of 0 <
        // word. This block leaves $2 as 1 or 0, and the else path always leaves 0; that flag later
        // picks between the table-insert path and the helper-call path.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            // lui $2, 0x51
            (*ctx).SetS32(2, 5308416);
            // addiu $4, $2, 248
            (*ctx).SetS32(4, ((*ctx).GetS32(2) + 248));
            // lw $3, 96($4)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 96)));
            // lw $2, 100($4)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 100)));
            // The branch condition is captured before the delay-slot li overwrites $2: it is true
            // when the words at 0x5100F8+96 and +100 differ. When they are equal, the table probe
            // is skipped and $2 ends as 1.
            bool dlyFlag = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
            // li $2, 24
            (*ctx).SetS32(2, 24);
            // Starts false so that the equal-words case falls through to setting $2 to 1.
            bool notFound = false;
            if (dlyFlag)
            {
                // divu $0, $3, $2
                {
                    // Unsigned division of the word from +96 by 24; only HI, the remainder, is
                    // used, as a slot index. Example: a word of 50 gives HI = 2, so the word read
                    // is at 0x5100F8 + 8.
                    uint _a = (*ctx).GetU32(3);
                    uint _b = (*ctx).GetU32(2);
                    // Division by zero would leave LO all ones and HI equal to the dividend; here
                    // the divisor is the constant 24, so neither this case nor the break below is
                    // reached.
                    if (_b == 0) { (*ctx).LO = unchecked((ulong)(int)0xFFFFFFFF); (*ctx).HI = (ulong)(int)_a; }
                    else { (*ctx).LO = (ulong)(int)(_a / _b); (*ctx).HI = (ulong)(int)(_a % _b); }
                }
                // break 0x7
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                    RuntimeDispatcher.Break(ctx, ram, (uint)7);
                }
                // mfhi $3
                (*ctx).SetU64(3, (*ctx).HI);
                // sll $3, $3, 2
                (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(3) << 2)));
                // addu $3, $3, $4
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(4)));
                // lw $2, 0($3)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 0)));
                // True when the slot does not hold the first argument (kept in $16). $2 is then
                // cleared and stays 0; a match, like equal words, ends with $2 = 1.
                notFound = !((*ctx).GetU64(16) == (*ctx).GetU64(2));
                // daddu $2, $0, $0
                (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            }
            if (!notFound) {
                // li $2, 1
                (*ctx).SetS32(2, 1);
            }
        } else {
            // daddu $2, $0, $0
            (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        }
        // Captured before the delay-slot load puts the word at 0x492300 into $2. True selects the
        // helper-call path, which uses that word; false selects the table-insert path, which
        // overwrites it.
        bool dlyFlag2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // lw $2, 8960($7)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(7) + 8960)));
        // Table-insert path. It is reached when the word at 0x492300 was positive, or when it was
        // not but the two position words differed and the slot did not hold the argument.
        if (!dlyFlag2) {
            // lw $2, 1512($16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 1512)));
            // The test is whether the word at argument+1512 is nonzero. The delay-slot li sets $2
            // to 2 either way, and that 2 is the 64-bit value later written through $17.
            bool dlyFlag3 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // li $2, 2
            (*ctx).SetS32(2, 2);
            // Runs only when the word at argument+1512 is zero, and it always ends by setting that
            // word to 1. A later call with the same argument therefore skips the insert.
            if (!dlyFlag3) {
                // lui $2, 0x51
                (*ctx).SetS32(2, 5308416);
                // addiu $4, $2, 248
                (*ctx).SetS32(4, ((*ctx).GetS32(2) + 248));
                // lw $3, 100($4)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 100)));
                // lw $2, 96($4)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 96)));
                // subu $2, $3, $2
                (*ctx).SetS32(2, ((*ctx).GetS32(3) - (*ctx).GetS32(2)));
                // sltiu $2, $2, 24
                (*ctx).SetU64(2, ((*ctx).GetU64(2) < (24) ? 1UL : 0UL));
                // True when the unsigned difference of the words at +100 and +96 is below 24. If
                // +96 exceeds +100, the difference wraps to a large unsigned value and the store
                // is skipped, but the +1512 mark is still set.
                bool dlyFlag4 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // li $2, 24
                (*ctx).SetS32(2, 24);
                if (dlyFlag4)
                {
                    // divu $0, $3, $2
                    {
                        // The slot is the word at +100 modulo 24. Example: +96 = 30 and +100 = 40
                        // give a difference of 10, so the argument is stored at 0x5100F8 + (40 %
                        // 24)·4 = 0x510138 and +100 becomes 41.
                        uint _a = (*ctx).GetU32(3);
                        uint _b = (*ctx).GetU32(2);
                        if (_b == 0) { (*ctx).LO = unchecked((ulong)(int)0xFFFFFFFF); (*ctx).HI = (ulong)(int)_a; }
                        else { (*ctx).LO = (ulong)(int)(_a / _b); (*ctx).HI = (ulong)(int)(_a % _b); }
                    }
                    // break 0x7
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                        RuntimeDispatcher.Break(ctx, ram, (uint)7);
                    }
                    // mfhi $3
                    (*ctx).SetU64(3, (*ctx).HI);
                    // sll $3, $3, 2
                    (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(3) << 2)));
                    // addu $3, $3, $4
                    (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(4)));
                    // sw $16, 0($3)
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 0), (*ctx).GetU32(16));
                    // lw $2, 100($4)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 100)));
                    // addiu $2, $2, 1
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + 1));
                    // sw $2, 100($4)
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 100), (*ctx).GetU32(2));
                }
                // li $2, 1
                (*ctx).SetS32(2, 1);
                // sw $2, 1512($16)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 1512), (*ctx).GetU32(2));
                // li $2, 2
                (*ctx).SetS32(2, 2);
            }
            // li $3, 1
            (*ctx).SetS32(3, 1);
            // sd $2, 0($17)
            Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(17) + 0), (*ctx).GetU64(2));
            // li $2, 18
            (*ctx).SetS32(2, 18);
            // sw $3, 0($18)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 0), (*ctx).GetU32(3));
        } else {
            // daddu $4, $16, $0
            (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // addiu $2, $2, 1
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + 1));
            // jal 0x1dca20
            (*ctx).SetU64(31, 1750708UL);
            // sw $2, 8960($7)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(7) + 8960), (*ctx).GetU32(2));
            // Helper path. Before this call the word at 0x492300 has been incremented and stored
            // back, and $4 holds the first argument; the result becomes $5 for sub_001ACA30.
            sub_001DCA20(ctx, ram);
            // daddu $5, $2, $0
            (*ctx).SetU64(5, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            // jal 0x1aca30
            (*ctx).SetU64(31, 1750720UL);
            // daddu $4, $16, $0
            (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // The 64-bit result is stored through the third argument and read back only after
            // sub_001A9F08 returns, so the value classified below is whatever is at that address
            // after the third call.
            sub_001ACA30(ctx, ram);
            // sd $2, 0($17)
            Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(17) + 0), (*ctx).GetU64(2));
            // jal 0x1a9f08
            (*ctx).SetU64(31, 1750732UL);
            // daddu $4, $16, $0
            (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            sub_001A9F08(ctx, ram);
            // ld $6, 0($17)
            (*ctx).SetU64(6, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(17) + 0)));
            // li $2, 1
            (*ctx).SetS32(2, 1);
            // The value v read back selects the code in $2: 0→6, 1→8, 2→12, 3→4, and negative or
            // above 3→7. This flag singles out v == 1, and the slti in its delay slot prepares the
            // v < 2 test.
            bool dlyFlag5 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
            // slti $2, $6, 2
            (*ctx).SetU64(2, ((*ctx).GetS64(6) < (2) ? 1UL : 0UL));
            if (dlyFlag5)
            {
                // Since v ≠ 1 here, a signed v < 2 means v is zero or negative.
                bool dlyFlag6 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // li $2, 2
                (*ctx).SetS32(2, 2);
                if (dlyFlag6) {
                    // v == 0 overwrites the delay-slot 7 with 6; a negative v keeps 7.
                    bool dlyFlag7 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    // li $2, 7
                    (*ctx).SetS32(2, 7);
                    if (dlyFlag7) {
                        // li $2, 6
                        (*ctx).SetS32(2, 6);
                    }
                } else {
                    // $2 still holds 2, so this tests v == 2, which yields 12.
                    bool dlyFlag8 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
                    // li $2, 3
                    (*ctx).SetS32(2, 3);
                    if (dlyFlag8) {
                        // li $2, 12
                        (*ctx).SetS32(2, 12);
                    } else {
                        // $2 holds 3 from the previous delay slot, so this tests v == 3; any
                        // larger v keeps 7.
                        bool dlyFlag9 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
                        // li $2, 7
                        (*ctx).SetS32(2, 7);
                        if (dlyFlag9) {
                            // daddu $4, $16, $0
                            (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                            // li $5, 32
                            (*ctx).SetS32(5, 32);
                            // jal 0x1dd9b8
                            (*ctx).SetU64(31, 1750820UL);
                            // daddu $6, $0, $0
                            (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                            // For v == 3, sub_001DD9B8 is called with the first argument, 32 and
                            // 0. Its $2 is then discarded: the routine returns 4 and writes 1 to
                            // the word at the second argument.
                            sub_001DD9B8(ctx, ram);
                            // li $3, 1
                            (*ctx).SetS32(3, 1);
                            // li $2, 4
                            (*ctx).SetS32(2, 4);
                            // sw $3, 0($18)
                            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 0), (*ctx).GetU32(3));
                        }
                    }
                }
            } else {
                // li $2, 8
                (*ctx).SetS32(2, 8);
            }
        }
        // lq $16, 48($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48)));
        // lq $17, 32($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
        // lq $18, 16($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16)));
        // ld $31, 0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 0)));
        // addiu $29, $29, 64
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 64));
        // Control returns through RuntimeDispatcher.OnReturn with the return address reloaded from
        // the frame, after $29 has been moved back up by 64.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled function at 0x1AB758.</summary>
    public static void sub_001AB758(CpuContext* ctx, byte* ram)
    {
        // The same entry check for 0x1AB758 (1750872); true skips the whole body.
        if (RuntimeDispatcher.CheckEntry((uint)1750872L, ctx, ram)) return;
        // 00000000 addiu $29, $29, -144
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -144));
        // sq $17, 112($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 112), (*ctx).GetVec(17));
        // sq $20, 64($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64), (*ctx).GetVec(20));
        // daddu $17, $4, $0
        (*ctx).SetU64(17, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // sq $21, 48($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48), (*ctx).GetVec(21));
        // sq $16, 128($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 128), (*ctx).GetVec(16));
        // sq $18, 96($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 96), (*ctx).GetVec(18));
        // sq $19, 80($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 80), (*ctx).GetVec(19));
        // sq $22, 32($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(22));
        // sd $31, 16($29)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetU64(31));
        // jal 0x1dca20
        (*ctx).SetU64(31, 1750920UL);
        // daddu $20, $5, $0
        (*ctx).SetU64(20, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        // sub_001DCA20 runs with the first argument still in $4. Its result stays in $21 for the
        // rest of the routine, which later reads its halfword at +140 and its words at +132 and
        // +152.
        sub_001DCA20(ctx, ram);
        // lw $5, 1520($17)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 1520)));
        // daddu $21, $2, $0
        (*ctx).SetU64(21, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // lw $3, 0($5)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 0)));
        // lh $4, 128($3)
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3) + 128))));
        // lw $2, 132($3)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 132)));
        // jalr $31, $2
        uint _target0 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 1750948UL);
        // addu $4, $5, $4
        (*ctx).SetS32(4, ((*ctx).GetS32(5) + (*ctx).GetS32(4)));
        // The word at argument+1520 points to an object whose first word points to a record. $4
        // becomes the object pointer plus the signed halfword at record+128, and the call target
        // is the word at record+132.
        RuntimeDispatcher.CallIndirect(_target0, ctx, ram);
        // bne $2, $0, L1
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            // lh $6, 140($21)
            (*ctx).SetS32(6, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(21) + 140))));
        } else {
            // lw $5, 1520($17)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 1520)));
            // lw $3, 0($5)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 0)));
            // lh $4, 120($3)
            (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3) + 120))));
            // lw $2, 124($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 124)));
            // jalr $31, $2
            uint _target1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1750980UL);
            // addu $4, $5, $4
            (*ctx).SetS32(4, ((*ctx).GetS32(5) + (*ctx).GetS32(4)));
            // Only when the first indirect call returns nonzero is a second call made, using the
            // halfword at +120 and the target at +124 of the same record. Both paths end with $6
            // set to the signed halfword at $21+140.
            RuntimeDispatcher.CallIndirect(_target1, ctx, ram);
            // lh $6, 140($21)
            (*ctx).SetS32(6, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(21) + 140))));
        }
        // daddu $4, $17, $0
        (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        // jal 0x1dd9b8
        (*ctx).SetU64(31, 1750996UL);
        // li $5, 28
        (*ctx).SetS32(5, 28);
        // sub_001DD9B8 receives the first argument, 28, and that halfword.
        sub_001DD9B8(ctx, ram);
        // addiu $4, $17, 1488
        (*ctx).SetS32(4, ((*ctx).GetS32(17) + 1488));
        // lw $5, 1488($17)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 1488)));
        // lw $2, 4($4)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 4)));
        // lui $3, 0x3cf3
        (*ctx).SetS32(3, 1022558208);
        // ori $3, $3, 53053
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (53053UL));
        // daddu $22, $4, $0
        (*ctx).SetU64(22, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // subu $2, $2, $5
        (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(5)));
        // li $4, 1
        (*ctx).SetS32(4, 1);
        // mult $2, $2, $3
        {
            // The byte distance between the words at argument+1488 and +1492 is multiplied by
            // 0x3CF3CF3D, which also sets LO and HI. Only the low 32 bits stay in $2, and an
            // arithmetic shift right by 3 follows; the result is compared with the 1 in $4.
            long _prod = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)(int)_prod;
            (*ctx).HI = (ulong)(int)(_prod >> 32);
            (*ctx).SetS32(2, (int)_prod);
        }
        // sra $2, $2, 3
        (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 3));
        // When the result is not 1, $4 is simply set to argument+132.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(4)))
        {
            // addiu $4, $17, 132
            (*ctx).SetS32(4, ((*ctx).GetS32(17) + 132));
        } else {
            // lh $2, 1390($17)
            (*ctx).SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(17) + 1390))));
            // When the result is 1, the signed halfword at argument+1390 decides: nonzero skips
            // the extra call; zero calls sub_001DD9B8 with the argument, 20 and 1. Every path ends
            // with $4 = argument+132.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                // addiu $4, $17, 132
                (*ctx).SetS32(4, ((*ctx).GetS32(17) + 132));
            } else {
                // daddu $4, $17, $0
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                // li $5, 20
                (*ctx).SetS32(5, 20);
                // jal 0x1dd9b8
                (*ctx).SetU64(31, 1751072UL);
                // li $6, 1
                (*ctx).SetS32(6, 1);
                sub_001DD9B8(ctx, ram);
                // addiu $4, $17, 132
                (*ctx).SetS32(4, ((*ctx).GetS32(17) + 132));
            }
        }
        // li $5, 9
        (*ctx).SetS32(5, 9);
        // jal 0x215d90
        (*ctx).SetU64(31, 1751088UL);
        // daddu $6, $0, $0
        (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // sub_00215D90 is called with argument+132, 9 and 0.
        sub_00215D90(ctx, ram);
        // jal 0x1dcba0
        (*ctx).SetU64(31, 1751096UL);
        // daddu $4, $17, $0
        (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        // $19 takes the word at +48 of the record that sub_001DCBA0 returns for the first
        // argument. When it is zero, the list scan is skipped and control goes straight to reading
        // $21+132.
        sub_001DCBA0(ctx, ram);
        // lw $19, 48($2)
        (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 48)));
        if ((*ctx).GetU64(19) == (*ctx).GetU64(0))
        {
            // lw $4, 132($21)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(21) + 132)));
        } else {
            // lw $2, 180($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 180)));
            // lw $4, 8272($2)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8272)));
            // lw $3, 8276($2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8276)));
            // subu $3, $3, $4
            (*ctx).SetS32(3, ((*ctx).GetS32(3) - (*ctx).GetS32(4)));
            // sra $18, $3, 2
            (*ctx).SetS32(18, ((*ctx).GetS32(3) >> 2));
            // blez $18, L2
            bool dlyFlag1 = (*ctx).GetS64(18) <= 0L;
            // daddu $16, $0, $0
            (*ctx).SetU64(16, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            // The list runs from the word at (argument+180 word)+8272 to the word at +8276. $18,
            // the entry count, is their byte difference shifted right by 2 (40 bytes give 10); a
            // count of zero or less skips the loop. $20 becomes 1 only when the second argument
            // equals 8.
            if (!dlyFlag1) {
                // xori $2, $20, 8
                (*ctx).SetU64(2, ((*ctx).GetU64(20) ^ (8UL)));
                // sltiu $20, $2, 1
                (*ctx).SetU64(20, ((*ctx).GetU64(2) < ((ulong)((long)(int)unchecked((short)1))) ? 1UL : 0UL));
                // lw $2, 180($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 180)));
                // Each pass reloads the list start through argument+180, while $18 is not updated
                // inside the loop. Entries equal to the argument, or for which sub_001DCA20
                // returns zero, are skipped, and the index in $16 advances on every pass.
                while (true) {
                    // sll $4, $16, 2
                    (*ctx).SetS32(4, unchecked((int)((*ctx).GetU32(16) << 2)));
                    // lw $3, 8272($2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8272)));
                    // addu $3, $3, $4
                    (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(4)));
                    // lw $4, 0($3)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 0)));
                    // beq $4, $17, L4
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(17)) {
                        // addiu $16, $16, 1
                        (*ctx).SetS32(16, ((*ctx).GetS32(16) + 1));
                    } else {
                        // jal 0x1dca20
                        (*ctx).SetU64(31, 1751184UL);
                        // $4 still holds the list entry, so sub_001DCA20 is called on that entry.
                        sub_001DCA20(ctx, ram);
                        // daddu $3, $2, $0
                        (*ctx).SetU64(3, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                        // beq $3, $0, L4
                        if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) {
                            // addiu $16, $16, 1
                            (*ctx).SetS32(16, ((*ctx).GetS32(16) + 1));
                        } else {
                            // lw $2, 132($3)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 132)));
                            bool dlyFlag2 = !((*ctx).GetU64(2) == (*ctx).GetU64(17));
                            // addiu $16, $16, 1
                            (*ctx).SetS32(16, ((*ctx).GetS32(16) + 1));
                            // Only a record whose word at +132 equals the argument and whose word
                            // at +152 equals $19 is changed: +152 and +132 are cleared, and +136
                            // gets the 0/1 flag from $20.
                            if (!dlyFlag2) {
                                // lw $2, 152($3)
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 152)));
                                // bne $2, $19, L5
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(19)) {
                                    // sw $0, 152($3)
                                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 152), (*ctx).GetU32(0));
                                    // sw $20, 136($3)
                                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 136), (*ctx).GetU32(20));
                                    // sw $0, 132($3)
                                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 132), (*ctx).GetU32(0));
                                }
                            }
                        }
                    }
                    // slt $2, $16, $18
                    (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(18) ? 1UL : 0UL));
                    // bne $2, $0, L3
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                        // The loop ends once the index is no longer below the count (signed
                        // compare).
                        break;
                    }
                    // lw $2, 180($17)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 180)));
                }
            }
            // lw $4, 132($21)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(21) + 132)));
        }
        // bne $4, $0, L6
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
            // lw $2, 1488($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 1488)));
        } else {
            // jal 0x1ae7c8
            (*ctx).SetU64(31, 1751264UL);
            // lw $5, 152($21)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(21) + 152)));
            // Called only when the word at $21+132 is nonzero; that word is passed in $4 and $21's
            // word at +152 in $5.
            sub_001AE7C8(ctx, ram);
            // lw $2, 1488($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 1488)));
        }
        // lui $3, 0x3cf3
        (*ctx).SetS32(3, 1022558208);
        // lw $5, 4($22)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(22) + 4)));
        // ori $3, $3, 53053
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (53053UL));
        // subu $2, $5, $2
        (*ctx).SetS32(2, ((*ctx).GetS32(5) - (*ctx).GetS32(2)));
        // mult $2, $2, $3
        {
            // The same scaling is applied to the distance between the word at argument+1488 and
            // the current word at +1492. A zero result skips the step below; any other value
            // triggers it.
            long _prod = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)(int)_prod;
            (*ctx).HI = (ulong)(int)(_prod >> 32);
            (*ctx).SetS32(2, (int)_prod);
        }
        // sra $2, $2, 3
        (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 3));
        // beq $2, $0, L7
        bool _c3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // addiu $4, $5, -168
        (*ctx).SetS32(4, ((*ctx).GetS32(5) + -168));
        // The word at argument+1492 is moved back by 168 bytes. At that new position, the word at
        // +16 is set to 0x4B8020 (0x4C0000 − 32736), and the words at +0 and +4 are loaded into $3
        // and $5.
        if (!_c3) {
            // lui $2, 0x4c
            (*ctx).SetS32(2, 4980736);
            // sw $4, 4($22)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(22) + 4), (*ctx).GetU32(4));
            // addiu $2, $2, -32736
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + -32736));
            // sw $2, -152($5)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 0xFFFFFF68u), (*ctx).GetU32(2));
            // lw $3, -168($5)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 0xFFFFFF58u)));
            // lw $5, 4($4)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 4)));
            // sltu $2, $3, $5
            (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
            // If word +0 is not below word +4 (unsigned), $4 takes word +0 right away. Otherwise
            // $3 first steps up in units of 16, without touching memory, until it is no longer
            // below $5, and then $4 takes word +0.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                // lw $4, 0($4)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 0)));
            } else {
                // addiu $3, $3, 16
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + 16));
                while (true) {
                    // sltu $2, $3, $5
                    (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                        break;
                    }
                    // addiu $3, $3, 16
                    (*ctx).SetS32(3, ((*ctx).GetS32(3) + 16));
                }
                // lw $4, 0($4)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 0)));
            }
            // beq $4, $0, L7
            bool dlyFlag3 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            // lq $16, 128($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 128)));
            // sub_003C0540 is called only when word +0 is nonzero. The delay-slot load restores
            // $16 before the test, and the call returns onto that same restore, so this path loads
            // $16 twice.
            if (!dlyFlag3) {
                // jal 0x3c0540
                (*ctx).SetU64(31, 1751388UL);
                sub_003C0540(ctx, ram);
                // lq $16, 128($29)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 128)));
            }
        } else {
            // lq $16, 128($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 128)));
        }
        // lq $17, 112($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 112)));
        // lq $18, 96($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 96)));
        // lq $19, 80($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 80)));
        // lq $20, 64($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64)));
        // lq $21, 48($29)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48)));
        // lq $22, 32($29)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
        // ld $31, 16($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 16)));
        // addiu $29, $29, 144
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 144));
        // Control returns through RuntimeDispatcher.OnReturn once $16–$22 and $31 are reloaded and
        // $29 is moved back up by 144.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
