/*
 * Three routines run over a CpuContext register file and a flat ram buffer using MIPS conventions:
 * $4 and up carry arguments, $2 carries the result, $29 is the stack pointer and $31 is the return
 * address handed to RuntimeDispatcher.OnReturn. Each takes an object pointer in $4 and finds the
 * same 24-byte table entry for it: index = word188 * 6 + word192, checked unsigned against
 * word200, then entry = word196 + index * 24. sub_002B1C88 tests that entry's first word and a
 * threshold, and on success sets word244 to 1 and calls sub_002BFD60. sub_002B1DC8 reads word244
 * among other flags to choose one of several state changes, and sub_002B1F78 passes entry data to
 * one of two callees and returns 1 or 0. Any jump-table target outside the listed labels goes to
 * RuntimeDispatcher.JumpIndirect.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // Function sub_002B1C88 at 0x002B1C88, size 0x00000140
    public static unsafe void sub_002B1C88(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the dispatcher has taken the call and nothing below runs,
        // not even the prologue.
        if (RuntimeDispatcher.CheckEntry(0x002B1C88, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The full 128-bit contents of registers 17 and 16 are saved in the 48-byte frame because
        // both serve as locals below (17 holds the object, 16 the entry and later a threshold);
        // the epilogue restores them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sdc1 $f17, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sdc1 $f16, 32($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $17, $4
        // The return address goes to the frame bottom because each call below overwrites $31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, 0($29)
        ctx->SetS32(4, 6);  // li $4, 6
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));  // lw $3, 188($17)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));  // lw $5, 192($17)
        uint temp_0;
        bool branch;
        // Index = word188 * 6 + word192; for example 2 and 3 give 15. Only the low 32 bits of the
        // product are kept, and LO/HI are filled as the multiply unit would fill them.
        var temp_1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)temp_1; ctx->HI = (ulong)(int)(temp_1 >> 32);
        ctx->SetS32(3, (int)temp_1);  // mflo $3
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));  // lw $2, 200($17)
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(5));  // addu $4, $3, $5
        // The unsigned compare makes a negative index fail the bounds check as well, since it
        // reads as a very large value.
        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $4, $2
        branch = ctx->GetU64(2) != ctx->GetU64(0);  // bnez $2
        // 24 is the entry size for the multiply below; it is loaded before the branch, but only
        // the in-range path uses it.
        ctx->SetS32(2, 24);  // li $2, 24
        if (!branch) {
            // Out-of-range index: the entry pointer becomes 0, which the null test below turns
            // into a 0 result.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $16, $0
            goto L_002B1D08;  // b L_002B1D08
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));  // lw $3, 196($17)
        // Entry address = word196 + index * 24; index 15 with base B gives B + 360.
        var temp_2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)temp_2; ctx->HI = (ulong)(int)(temp_2 >> 32);
        ctx->SetS32(2, (int)temp_2);  // mflo $2
        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));  // addu $16, $3, $2
    L_002B1D08:
        branch = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
        if (!branch) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
            // The entry's first word acts as a kind; kind 0 returns 0.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
            } else {
                // Negative kinds reach the 0 result at the end of this else, and kinds 6 and above
                // branch out with 0, so only kinds 1 to 5 go on.
                branch = ctx->GetS64(2) < 0L;
                ctx->SetU64(2, ctx->GetS64(2) < 6L ? 1UL : 0UL);  // slti $2, $2, 6
                if (!branch) {
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
                    if (branch) goto L_002B1D94;
                    ctx->SetU64(31, 0x002B1D00);
                    // sub_002E9648 receives the address of the object's field at offset 596; a
                    // zero result makes this method return 0.
                    ctx->SetS32(4, ctx->GetS32(17) + 596);  // addiu $4, $17, 596
                    sub_002E9648(ctx, ram);
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);  // lui $2, 5308416
                    if (!branch) {
                        // A global word (base in $2 plus 20792) picks the path: nonzero skips the
                        // threshold test and goes straight to storing 1 in word244.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20792));  // lw $3, 20792($2)
                        branch = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(2, 1);  // li $2, 1
                        if (!branch) {
                            // The kind is read again from the entry; kinds 1 to 4 index a
                            // four-byte-per-slot jump table, while kind 5 fails the < 5 test and
                            // reaches L_002B1D74 with a zero threshold.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                            ctx->SetU64(2, ctx->GetU64(3) < 5UL ? 1UL : 0UL);  // sltiu $2, $3, 5
                            branch = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 5046272);  // lui $2, 5046272
                            if (!branch) {
                                // Slot address = table base + kind * 4, so kind 3 reads the word
                                // 12 bytes past the base; that word is a code address matched
                                // against the labels below.
                                ctx->SetS32(3, (int)(uint)ctx->GetS32(3) << 2);  // sll $3, $3, 2
                                ctx->SetS32(2, ctx->GetS32(2) + -11168);  // addiu $2, $2, -11168
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $3, $3, $2
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $4, 0($3)
                                temp_0 = ctx->GetU32(4);
                                if (temp_0 <= 0x002B1D4C) {
                                    if (temp_0 == 0x002B1D3C) goto L_002B1D3C;
                                    if (temp_0 == 0x002B1D4C) goto L_002B1D4C;
                                } else {
                                    if (temp_0 == 0x002B1D60) goto L_002B1D60;
                                    if (temp_0 == 0x002B1D74) goto L_002B1D74;
                                }
                                // A target other than the four labels goes to the runtime
                                // dispatcher, and this method returns without running its own
                                // epilogue.
                                RuntimeDispatcher.JumpIndirect(temp_0, ctx, ram);
                                return;
                            L_002B1D3C:
                                ctx->SetU64(31, 0x002B1D44);  // jal $4
                                // sub_002E8AE0 is called with entry word20, and its result becomes
                                // the threshold in $16.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));  // lw $4, 20($16)
                                sub_002E8AE0(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // move $16, $2
                                goto L_002B1D78;
                            // Entry word20 is a pointer; the threshold is the word 4 bytes into
                            // what it points at, or 0 when the pointer is null.
                            L_002B1D4C:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));  // lw $2, 20($16)
                                branch = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $16, $0
                                if (branch) goto L_002B1D78;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));  // lw $16, 4($2)
                                goto L_002B1D78;
                            // Same as the case above, except the threshold is the first word of
                            // the pointed-to data.
                            L_002B1D60:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));  // lw $2, 20($16)
                                branch = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $16, $0
                                if (branch) goto L_002B1D78;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $16, 0($2)
                                goto L_002B1D78;
                            }
                        L_002B1D74:
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $16, $0
                        L_002B1D78:
                            ctx->SetU64(31, 0x002B1D80);
                            // The result of sub_0034B3F8 is compared signed against the threshold:
                            // below it returns 0, otherwise $2 = 1. With threshold 3, a result of
                            // 5 proceeds and 2 returns 0; a threshold of 0 passes any nonnegative
                            // result.
                            sub_0034B3F8(ctx, ram);
                            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);  // slt $2, $2, $16
                            branch = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
                            if (branch) goto L_002B1D94;
                            ctx->SetS32(2, 1);  // li $2, 1
                        }
                        // Both paths arrive here with $2 = 1, which goes into word244, the flag
                        // sub_002B1DC8 checks. Then sub_002BFD60(object, 0, 0, 1) runs, and its $2
                        // becomes this method's result.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244, ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $5, $0
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // move $6, $0
                        ctx->SetU64(31, 0x002B1DA8);
                        ctx->SetS32(7, 1);  // li $7, 1
                        sub_002BFD60(ctx, ram);
                        // Restores register 16 here and jumps past the shared restore of it.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // ldc1 $f16, 32($29)
                        goto L_002B1D98;
                    }
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
            }
        }
    L_002B1D94:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // ldc1 $f16, 32($29)
    L_002B1D98:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // ldc1 $f17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control leaves through OnReturn with the restored return address, and the result is in
        // $2.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));  // jr $31
    }


    // Function sub_002B1DC8 at 0x002B1DC8, size 0x000001B0
    public static unsafe void sub_002B1DC8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002B1DC8, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sdc1 $f17, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sdc1 $f16, 32($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $17, $4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, 0($29)
        bool branch;
        // Argument $5 is stored in word248 whatever its value; nonzero selects the first path, and
        // zero falls through to checks on word160, word244 and word180 in that order.
        branch = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 248, ctx->GetU32(5));
        if (!branch) {
            ctx->SetS32(4, 5046272);  // lui $4, 5046272
            // The pointer in word576 is kept in $16. After sub_00279D38 is called with an address
            // from a constant base and the other four arguments zero, word148 of that pointed-to
            // object is cleared.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576));  // lw $16, 576($17)
            ctx->SetS32(4, ctx->GetS32(4) + -25904);  // addiu $4, $4, -25904
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $5, $0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // move $6, $0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
            ctx->SetU64(31, 0x002B1E04);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move $8, $0
            sub_00279D38(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
            // A nonzero word824 is passed to sub_00279AB8 and then cleared; the last path below
            // fills word824 from sub_00279B18. Either way this path returns 1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 824));  // lw $4, 824($17)
            branch = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);  // li $2, 1
            if (branch) goto L_002B1E24;
            ctx->SetU64(31, 0x002B1E1C);
            sub_00279AB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 824, ctx->GetU32(0));
            goto L_002B1E1C;
        }
        // A nonzero word160 only stores 26 into a global word and returns 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160));  // lw $2, 160($17)
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);  // lui $2, 4784128
        if (!branch) {
            ctx->SetS32(3, 26);  // li $3, 26
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
            goto L_002B1E1C;
        }
        // A nonzero word244, the flag sub_002B1C88 sets, makes the same sub_00279D38 call with a
        // different address and sets word148 of the word576 object to 1. It then finds the table
        // entry exactly as sub_002B1C88 does.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));  // lw $2, 244($17)
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);  // lui $4, 5046272
        if (!branch) {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576));  // lw $16, 576($17)
            ctx->SetS32(4, ctx->GetS32(4) + -25920);  // addiu $4, $4, -25920
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $5, $0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // move $6, $0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
            ctx->SetU64(31, 0x002B1E64);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move $8, $0
            sub_00279D38(ctx, ram);
            ctx->SetS32(2, 1);  // li $2, 1
            ctx->SetS32(5, 6);  // li $5, 6
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));  // lw $3, 188($17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));  // lw $4, 192($17)
            var temp_1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)temp_1; ctx->HI = (ulong)(int)(temp_1 >> 32);
            ctx->SetS32(3, (int)temp_1);  // mflo $3
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));  // lw $2, 200($17)
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));  // addu $4, $3, $4
            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $4, $2
            branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 24);  // li $2, 24
            // An out-of-range index gives a null entry in $5.
            if (!branch) {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $5, $0
                goto L_002B1E80;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));  // lw $3, 196($17)
            var temp_3 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)temp_3; ctx->HI = (ulong)(int)(temp_3 >> 32);
            ctx->SetS32(2, (int)temp_3);  // mflo $2
            ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));  // addu $5, $3, $2
        L_002B1E80:
            ctx->SetU64(31, 0x002B1EAC);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
            // sub_002B2CE0 receives the object and the entry (or 0); its $2 is returned as is, not
            // forced to 1.
            sub_002B2CE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // ldc1 $f16, 32($29)
            goto L_002B1F00;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180));  // lw $3, 180($17)
        ctx->SetS32(2, 1);  // li $2, 1
        // When word180 is 1, word780 = 600, word820 = a global word, word176 = a constant address
        // and word180 = 10; then sub_002C01F0(object) runs and 1 is returned. Because of the 10,
        // this branch does not run again until word180 holds 1 again.
        branch = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, 5046272);  // lui $4, 5046272
        if (!branch) {
            ctx->SetS32(2, 4849664);  // lui $2, 4849664
            ctx->SetS32(3, 5046272);  // lui $3, 5046272
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940752));  // lw $6, -26544($2)
            ctx->SetS32(3, ctx->GetS32(3) + -3976);  // addiu $3, $3, -3976
            ctx->SetS32(2, 600);  // li $2, 600
            ctx->SetS32(5, 10);  // li $5, 10
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 780, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 820, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(3));
            ctx->SetU64(31, 0x002B1EF4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180, ctx->GetU32(5));
            sub_002C01F0(ctx, ram);
            ctx->SetS32(2, 1);  // li $2, 1
            goto L_002B1E24;
        }
        ctx->SetU64(31, 0x002B1F04);
        // Last path: the result of sub_00279B18 is kept in word824 for release by the first path,
        // then sub_00277070 is called with a global word and 48.
        ctx->SetS32(4, ctx->GetS32(4) + -11528);  // addiu $4, $4, -11528
        sub_00279B18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 824, ctx->GetU32(2));
        ctx->SetS32(5, 48);  // li $5, 48
        ctx->SetS32(2, 5308416);  // lui $2, 5308416
        ctx->SetU64(31, 0x002B1F18);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));  // lw $4, 20256($2)
        sub_00277070(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 840));  // lw $3, 840($17)
        // Only when word840 is nonzero, the result of sub_002800F0 is passed to sub_002803B0
        // together with the address of word840 and a constant address.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
        ctx->SetU64(31, 0x002B1F2C);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);  // lui $6, 5046272
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        ctx->SetS32(6, ctx->GetS32(6) + -11144);  // addiu $6, $6, -11144
        ctx->SetU64(31, 0x002B1F40);
        ctx->SetS32(5, ctx->GetS32(17) + 840);  // addiu $5, $17, 840
        sub_002803B0(ctx, ram);
        }
        // This always runs: sub_002800F0 again, then sub_00280418 with that result, the object's
        // address plus 128, and another constant address.
        ctx->SetU64(31, 0x002B1F48);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);  // lui $6, 5046272
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        ctx->SetS32(5, ctx->GetS32(17) + 128);  // addiu $5, $17, 128
        ctx->SetU64(31, 0x002B1F5C);
        ctx->SetS32(6, ctx->GetS32(6) + -11120);  // addiu $6, $6, -11120
        sub_00280418(ctx, ram);
    // This is the shared exit for paths that return 1; the word244 path enters at L_002B1F00 with
    // register 16 already restored.
    L_002B1E1C:
        ctx->SetS32(2, 1);  // li $2, 1
    L_002B1E24:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // ldc1 $f16, 32($29)
    L_002B1F00:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // ldc1 $f17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));  // jr $31
    }


    // Function sub_002B1F78 at 0x002B1F78
    public static unsafe void sub_002B1F78(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002B1F78, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Only register 16 and $31 are saved, so the 16 bytes at the bottom of the frame stay free
        // as an output buffer for sub_002DBA90.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sdc1 $f16, 32($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));  // sd $31, 16($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // move $16, $4
        ctx->SetS32(4, 6);  // li $4, 6
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188));  // lw $3, 188($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));  // lw $5, 192($16)
        uint temp_0;
        bool branch;
        var temp_1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)temp_1; ctx->HI = (ulong)(int)(temp_1 >> 32);
        ctx->SetS32(3, (int)temp_1);  // mflo $3
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));  // lw $2, 200($16)
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(5));  // addu $4, $3, $5
        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $4, $2
        // Same index and bounds test as the other two methods, with the branch sense reversed: a
        // zero from sltu means out of range, and the method returns 0.
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 24);  // li $2, 24
        if (!branch) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));  // lw $3, 196($16)
            var temp_3 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)temp_3; ctx->HI = (ulong)(int)(temp_3 >> 32);
            ctx->SetS32(2, (int)temp_3);  // mflo $2
            // The entry pointer goes to $6; a null entry returns 0.
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(2));  // addu $6, $3, $2
            branch = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
            if (branch) goto L_002B208C;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw $3, 0($6)
            // Kinds 0 to 5 index a jump table with three listed targets; kinds 6 and above return
            // 0.
            ctx->SetU64(2, ctx->GetU64(3) < 6UL ? 1UL : 0UL);  // sltiu $2, $3, 6
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);  // lui $2, 5046272
            if (!branch) {
                ctx->SetS32(3, (int)(uint)ctx->GetS32(3) << 2);  // sll $3, $3, 2
                ctx->SetS32(2, ctx->GetS32(2) + -11088);  // addiu $2, $2, -11088
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $3, $3, $2
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $4, 0($3)
                temp_0 = ctx->GetU32(4);
                if (temp_0 == 0x002B1FE8) goto L_002B1FE8;
                if (temp_0 == 0x002B2034) goto L_002B2034;
                if (temp_0 == 0x002B207C) goto L_002B207C;
                // For an unlisted target the dispatcher takes over, and this method returns
                // without its epilogue.
                RuntimeDispatcher.JumpIndirect(temp_0, ctx, ram);
                return;
            // sub_002DBA90 receives entry word20 and the stack pointer; the three words then read
            // from sp, sp+4 and sp+8 become arguments. A zero result returns 0.
            L_002B1FE8:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));  // lw $4, 20($6)
                ctx->SetU64(31, 0x002B1FF4);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $5, $29
                sub_002DBA90(ctx, ram);
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);  // lui $2, 5046272
                if (branch) goto L_002B207C;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                ctx->SetS32(5, ctx->GetS32(2) + -11224);  // addiu $5, $2, -11224
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw $6, 0($29)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // lw $7, 4($29)
                // Object word0 and word32 must both be nonzero, or the result is 0.
                branch = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));  // lw $8, 8($29)
                if (branch) goto L_002B2070;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));  // lw $4, 32($16)
                branch = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
                if (branch) goto L_002B2074;
                // sub_00272CE8 receives word32, a constant address, the three buffered words,
                // word124 and 0.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));  // lw $9, 124($16)
                ctx->SetU64(31, 0x002B202C);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));  // move $10, $0
                sub_00272CE8(ctx, ram);
                // sltu with $0 turns any nonzero result into 1 and zero into 0; for example 7
                // gives 1.
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $0, $2
                goto L_002B208C;
            // Second case: entry word8 must be nonzero and is passed as the third argument.
            L_002B2034:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));  // lw $6, 8($6)
                branch = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
                if (branch) goto L_002B208C;
                ctx->SetS32(2, 5046272);  // lui $2, 5046272
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                branch = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) + -18880);  // addiu $5, $2, -18880
                if (!branch) {
                    // word28 takes the role word32 has in the first case; sub_0027A1D0 receives
                    // it, a constant address, entry word8, word124 and 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));  // lw $4, 28($16)
                    branch = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
                    if (branch) goto L_002B2074;
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));  // lw $7, 124($16)
                    ctx->SetU64(31, 0x002B2068);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move $8, $0
                    sub_0027A1D0(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $0, $2
                    goto L_002B208C;
                }
            // These labels are reached only with $2 = 0, so both fallthroughs give the result 0.
            L_002B2070:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
            L_002B2074:
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $0, $2
                goto L_002B208C;
            }
        }
    // The third table target and all out-of-range or null cases return 0.
    L_002B207C:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
    L_002B208C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // ldc1 $f16, 32($29)
        // Here the return address comes back from frame offset 16, not 0.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));  // ld $31, 16($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));  // jr $31
    }
}
