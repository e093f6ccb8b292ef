/*
 * Two guest routines run against a CpuContext register file and a byte pointer into guest RAM, and
 * each statement carries out the MIPS instruction named in its trailing comment. sub_002F2AB8
 * reads a state word through its second argument and runs different work for the values 0, 4, 7
 * and 8, leaving 1 or 0 in $2. sub_002F2D60 copies fields of a global object, and of the object
 * that object points to, into its argument. It then resets the second object's fields and clamps
 * two floats of the global object. Both routines check entry through RuntimeDispatcher, keep
 * callee-saved registers and $31 in a stack frame in guest RAM, and leave through
 * RuntimeDispatcher.OnReturn. Direct calls set $31 to the guest return address first, and calls
 * through pointers go through RuntimeDispatcher.CallIndirect.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in $4 and a pointer in $5 whose first word selects the work. $2
        /// ends as 1 when that word is 0, 4, 7 or 8, and as 0 otherwise. For example, a word of 3
        /// passes the slti test, fails the zero test, and ends with $2 = 0 and no calls made.
        /// </summary>
        public static void sub_002F2AB8(
            CpuContext* ctx,
            byte* ram)
        {
            // Guest address of this routine, handed to CheckEntry.
            const uint vaddress = 0x002F2AB8u;

            // When CheckEntry reports true, the body is skipped entirely: no frame is built and no
            // register is changed here.
            if (RuntimeDispatcher.CheckEntry(vaddress, ctx, ram))
                return;

            // Builds a 96-byte frame. The five 128-bit saves and the $31 save below fill offsets
            // 0x00 to 0x5F, and the epilogue reads the same offsets back before releasing it.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // $2 = 4 is the value the state word is compared with two lines below.
            ctx->SetS32(2, 4);
            // $16 to $20 are overwritten in the body and must reach the caller unchanged, so their
            // full 128-bit contents are stored before any of them is used.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19)); // sq $19, 0x20($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); // sq $16, 0x50($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); // sq $17, 0x40($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); // sq $18, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20)); // sq $20, 0x10($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
            // The state word is the first word at $5. The chain of comparisons that follows sorts
            // it into the flags below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $3, 0x0($5)
            bool val1 = ctx->GetU64(3) == ctx->GetU64(2);
            // $19 keeps the incoming $4 across every call, because $4 is reused for arguments.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $19, $4, $0
            bool isState0 = false;
            bool isState7 = false;
            // A state of 4 needs no further tests and goes straight to the sub_002F2560 call at
            // the end.
            bool isState4Or8 = val1;
            if (!val1)
            {
                // Separates states below 5 from states of 5 and above. $2 is then reused as 7 for
                // the next test.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 5L ? 1 : 0)); // slti $2, $3, 0x5
                bool val2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 7); // addiu $2, $0, 0x7
                if (!val2)
                {
                    // Below 5, only 0 selects work. For 1 to 3 or negative values, $2 is cleared
                    // and the routine returns 0.
                    bool val3 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                    isState0 = val3;
                }
                else
                {
                    // For 5 and above, 7 sets isState7 and 8 sets isState4Or8. Any other value
                    // clears $2 and returns 0. For example, state 8 fails the 7 test, passes the 8
                    // test, and later runs sub_002F2560.
                    bool val5 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 8); // addiu $2, $0, 0x8
                    if (val5)
                    {
                        isState7 = true;
                    }
                    else
                    {
                        bool val6 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                        isState4Or8 = val6;
                    }
                }

                // State 0: the guarded block works on an object obtained from sub_002142E8.
                // Whatever happens there, the shared tail from sub_001DDD08 onward runs and sets
                // $2 to 1.
                if (isState0)
                {
                    ctx->SetS32(2, 5308416); // lui $2, 0x51
                    // A zero word at 0x510000 + 0x4C70, or a zero word at $5 + 0x14, skips the
                    // object work but not the tail.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19568u)); // lw $3, 0x4C70($2)
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u)); // lw $4, 0x14($5)
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 0x2F2B3Cu);
                            // sub_002142E8 gets the word from $5 + 0x14 in $4. Its result becomes
                            // the object held in $16 for the rest of the block, and a zero result
                            // skips to the tail.
                            sub_002142E8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $16, $2, $0
                            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                            {
                                // runHandler stays true unless every test in the chain below
                                // fails. It decides whether the call through the table at $16 +
                                // 0x50 is made.
                                bool runHandler = true;
                                ctx->SetU64(31, 0x2F2B50u);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                // sub_00245708 is queried with the object several times below. $4
                                // is reloaded from $16 before each query because the callee may
                                // change it. A result of 0x11 goes straight to the handler call.
                                sub_00245708(ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(2) ^ 0x11ul); // xori $2, $2, 0x11
                                bool val9 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                if (!val9)
                                {
                                    ctx->SetU64(31, 0x2F2B64u);
                                    // $17 is cleared before the query, so it stays zero unless the
                                    // nested indirect call sets it.
                                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $17, $0, $0
                                    sub_00245708(ctx, ram);
                                    ctx->SetS32(3, 8); // addiu $3, $0, 0x8
                                    // Only a query result of 8, followed by a sub_002456C8 result
                                    // of 2, reaches the indirect call.
                                    if (ctx->GetU64(2) == ctx->GetU64(3))
                                    {
                                        ctx->SetU64(31, 0x2F2B78u);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                        sub_002456C8(ctx, ram);
                                        ctx->SetS32(3, 2); // addiu $3, $0, 0x2
                                        if (ctx->GetU64(2) == ctx->GetU64(3))
                                        {
                                            ctx->SetU64(31, 0x2F2B8Cu);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u)); // lw $4, 0xEC($16)
                                            // sub_0019ECD0 gets the word at $16 + 0xEC. Its result
                                            // points to an object whose first word leads to a
                                            // table with a signed 16-bit adjustment at 0x70 and a
                                            // function address at 0x74.
                                            sub_0019ECD0(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $3, 0x0($2)
                                            ctx->SetS32(5, 15); // addiu $5, $0, 0xF
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)); // lh $4, 0x70($3)
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)); // lw $6, 0x74($3)
                                            uint target11 = ctx->GetU32(6);
                                            ctx->SetU64(31, 0x2F2BA4u);
                                            // The adjustment is added to the returned pointer to
                                            // form the first argument, and 15 is the second
                                            // argument.
                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu $4, $2, $4
                                            RuntimeDispatcher.CallIndirect(target11, ctx, ram); // jalr $6
                                            // Shifting left by 16 keeps only the low 16 bits of
                                            // the result, so $17 becomes 1 exactly when those bits
                                            // are nonzero. For example, a result of 0x10000 gives
                                            // 0 after the shift, so $17 = 0.
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16); // sll $2, $2, 0x10
                                            ctx->SetU64(17, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)); // sltu $17, $0, $2
                                        }
                                    }
                                    // Runs only when the first stage left $17 at 0. $20 = 8 set
                                    // inside is also the comparison value used in the third stage.
                                    if (ctx->GetU64(17) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                        ctx->SetU64(31, 0x2F2BC0u);
                                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $17, $0, $0
                                        sub_00245708(ctx, ram);
                                        ctx->SetS32(20, 8); // addiu $20, $0, 0x8
                                        // Unlike the first stage, a query result of 8 alone is
                                        // enough here; sub_002456C8 is not consulted.
                                        if (ctx->GetU64(2) == ctx->GetU64(20))
                                        {
                                            ctx->SetU64(31, 0x2F2BD4u);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u)); // lw $4, 0xEC($16)
                                            sub_0019ECD0(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $3, 0x0($2)
                                            ctx->SetS32(5, 15); // addiu $5, $0, 0xF
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)); // lh $4, 0x70($3)
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)); // lw $6, 0x74($3)
                                            uint target13 = ctx->GetU32(6);
                                            ctx->SetU64(31, 0x2F2BECu);
                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu $4, $2, $4
                                            RuntimeDispatcher.CallIndirect(target13, ctx, ram); // jalr $6
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16); // sll $2, $2, 0x10
                                            // The test is reversed here: $17 becomes 1 when the
                                            // low 16 bits are zero, and a nonzero $17 sends
                                            // control straight to the handler call.
                                            ctx->SetU64(17, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0)); // sltiu $17, $2, 0x1
                                        }
                                        // Third stage: query results of 5 and 0xE each leave
                                        // runHandler true with no further checks.
                                        if (ctx->GetU64(17) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(31, 0x2F2C04u);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                            sub_00245708(ctx, ram);
                                            ctx->SetU64(2, ctx->GetU64(2) ^ 0x5ul); // xori $2, $2, 0x5
                                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                            {
                                                ctx->SetU64(31, 0x2F2C18u);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                                sub_00245708(ctx, ram);
                                                ctx->SetU64(2, ctx->GetU64(2) ^ 0xEul); // xori $2, $2, 0xE
                                                bool val15 = ctx->GetU64(2) == ctx->GetU64(0);
                                                // $18 starts at 0 and becomes nonzero only through
                                                // the nested checks below.
                                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $18, $0, $0
                                                if (!val15)
                                                {
                                                    ctx->SetU64(31, 0x2F2C2Cu);
                                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                                    sub_00245708(ctx, ram);
                                                    // Needs a query result of 8 (kept in $20) and a
                                                    // sub_002456C8 result of 1. That 1 is kept in $17
                                                    // and copied to $18 only if the indirect call
                                                    // returns nonzero low 16 bits.
                                                    if (ctx->GetU64(2) == ctx->GetU64(20))
                                                    {
                                                        ctx->SetU64(31, 0x2F2C3Cu);
                                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                                                        sub_002456C8(ctx, ram);
                                                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $17, $2, $0
                                                        ctx->SetS32(2, 1); // addiu $2, $0, 0x1
                                                        if (ctx->GetU64(17) == ctx->GetU64(2))
                                                        {
                                                            ctx->SetU64(31, 0x2F2C54u);
                                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u)); // lw $4, 0xEC($16)
                                                            sub_0019ECD0(ctx, ram);
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $3, 0x0($2)
                                                            ctx->SetS32(5, 15); // addiu $5, $0, 0xF
                                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)); // lh $4, 0x70($3)
                                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)); // lw $6, 0x74($3)
                                                            uint target18 = ctx->GetU32(6);
                                                            ctx->SetU64(31, 0x2F2C6Cu);
                                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu $4, $2, $4
                                                            RuntimeDispatcher.CallIndirect(target18, ctx, ram); // jalr $6
                                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16); // sll $2, $2, 0x10
                                                            if (ctx->GetU64(2) != 0ul)
                                                            {
                                                                ctx->SetU64(18, ctx->GetU64(17));
                                                            }
                                                        }
                                                    }
                                                    // This is the only place runHandler turns false. It
                                                    // happens when the first query was not 0x11, neither
                                                    // earlier stage set $17, the third-stage query was
                                                    // neither 5 nor 0xE, and $18 stayed 0.
                                                    if (ctx->GetU64(18) == ctx->GetU64(0))
                                                    {
                                                        runHandler = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The handler table is reached through the word at $16 + 0x50, not
                                // the object's first word. It holds a signed adjustment at 0x50
                                // and the function address at 0x54.
                                if (runHandler)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)); // lw $3, 0x50($16)
                                    // Arguments are the adjusted object in $4, the word at offset
                                    // 0xC of the object at $16 + 0xEC in $5, the signed half at
                                    // $16 + 0xC0 in $6, 508 in $7 and 0 in $8.
                                    ctx->SetS32(7, 508); // addiu $7, $0, 0x1FC
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u)); // lw $6, 0xEC($16)
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $8, $0, $0
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u)); // lh $4, 0x50($3)
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u)); // lw $5, 0xC($6)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u)); // lw $2, 0x54($3)
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                                    uint target20 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x2F2CA4u);
                                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192u)); // lh $6, 0xC0($16)
                                    RuntimeDispatcher.CallIndirect(target20, ctx, ram); // jalr $2
                                }
                            }
                        }
                    }
                    ctx->SetU64(31, 0x2F2CACu);
                    // $16 is no longer needed for the object and becomes the base 0x490000 for the
                    // global slot at 0x292C. The prologue save brings the caller's value back at
                    // the end.
                    ctx->SetS32(16, 4784128); // lui $16, 0x49
                    sub_001DDD08(ctx, ram);
                    // The result of sub_001DDD08, and the word at offset 0x24 of the object at $19
                    // + 0x138, become the arguments of sub_001DE388.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u)); // lw $3, 0x138($19)
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $4, $2, $0
                    ctx->SetU64(31, 0x2F2CBCu);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)); // lw $5, 0x24($3)
                    sub_001DE388(ctx, ram);
                    // The slot at 0x490000 + 0x292C is filled on first use. When it is zero,
                    // sub_003C03B0 is called with 140, its result goes to sub_00273678, and that
                    // result is stored in the slot. A nonzero slot is used as is.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u)); // lw $2, 0x292C($16)
                    bool val22 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u)); // lw $4, 0x292C($16)
                    if (!val22)
                    {
                        ctx->SetU64(31, 0x2F2CD0u);
                        ctx->SetS32(4, 140); // addiu $4, $0, 0x8C
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x2F2CD8u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $4, $2, $0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2)); // sw $2, 0x292C($16)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u)); // lw $4, 0x292C($16)
                    }
                    // The slot's value goes in $4 and the constant built from 0x3A8D and 0xE294
                    // goes in $5 for sub_002737C8.
                    ctx->SetS32(5, 982319104); // lui $5, 0x3A8D
                    ctx->SetU64(31, 0x2F2CECu);
                    ctx->SetU64(5, ctx->GetU64(5) | 0xE294ul); // ori $5, $5, 0xE294
                    sub_002737C8(ctx, ram);
                    // sub_002E9780 gets the address 0x2EC bytes into the object whose pointer is
                    // at $19 + 0x13C.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 316u)); // lw $4, 0x13C($19)
                    ctx->SetU64(31, 0x2F2CF8u);
                    ctx->SetS32(4, ctx->GetS32(4) + 748); // addiu $4, $4, 0x2EC
                    sub_002E9780(ctx, ram);
                    // 0x3F800000 is the IEEE 754 single-precision bit pattern of 1.0. It passes
                    // through $f0 and is stored at $19 + 0x144.
                    ctx->SetS32(1, 1065353216); // lui $1, 0x3F80
                    ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $1, $f0
                    ctx->SetS32(2, 1); // addiu $2, $0, 0x1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 324u, ctx->GetFpuBits(0)); // swc1 $f0, 0x144($19)
                }
                else if (isState7)
                {
                    // State 7: the word at 0x510000 + 0x4C04 is passed to sub_002BBF50 only when
                    // it is nonzero. $2 is 1 in both cases.
                    ctx->SetS32(2, 5308416); // lui $2, 0x51
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u)); // lw $4, 0x4C04($2)
                    bool val24 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 1); // addiu $2, $0, 0x1
                    if (!val24)
                    {
                        ctx->SetU64(31, 0x2F2D24u);
                        sub_002BBF50(ctx, ram);
                        // Set again after the call because sub_002BBF50 may leave any value in $2.
                        ctx->SetS32(2, 1); // addiu $2, $0, 0x1
                    }
                }
            }

            // States 4 and 8 end here. sub_002F2560 is called with the saved object and 0, and the
            // routine returns 1.
            if (isState4Or8)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $4, $19, $0
                ctx->SetU64(31, 0x2F2D38u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
                sub_002F2560(ctx, ram);
                ctx->SetS32(2, 1); // addiu $2, $0, 0x1
            }

            // Restores the callee-saved registers and $31 from the offsets the prologue used, then
            // releases the 96 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $16, 0x50($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $17, 0x40($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $18, 0x30($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $19, 0x20($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $20, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $29, $29, 0x60
            // Control goes back through the dispatcher with the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a destination object in $4. When the global pointer at 0x510000 + 0x4C80 is zero,
        /// it touches no object and only builds and tears down its frame.
        /// </summary>
        public static void sub_002F2D60(
            CpuContext* ctx,
            byte* ram)
        {
            const uint vaddress = 0x002F2D60u;

            // When CheckEntry reports true, nothing below runs.
            if (RuntimeDispatcher.CheckEntry(vaddress, ctx, ram))
                return;

            // 48-byte frame: $31 at 0x00, $17 at 0x10 and $16 at 0x20.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5308416); // lui $2, 0x51
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17, 0x10($29)
            // $17 holds the global object for the rest of the routine. A zero value skips
            // everything except the restores.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19584u)); // lw $17, 0x4C80($2)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16, 0x20($29)
            bool val27 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
            bool reloadSaved16 = true;
            if (!val27)
            {
                // The word at 0x6F4 and the floats at 0x708 and 0x710 of the global object go to
                // $4 + 0x3A0, 0x3A4 and 0x3A8. This happens before $4 is reused as an argument
                // below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1780u)); // lw $2, 0x6F4($17)
                // 0x41000000, 0x41A00000 and 0x42700000 are the IEEE 754 single-precision patterns
                // of 8.0, 20.0 and 60.0, held in $f3, $f12 and $f2.
                ctx->SetS32(1, 1090519040); // lui $1, 0x4100
                ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 928u, ctx->GetU32(2)); // sw $2, 0x3A0($4)
                ctx->SetS32(1, 1101004800); // lui $1, 0x41A0
                ctx->SetFpuBits(12, ctx->GetU32(1)); // mtc1 $1, $f12
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u)); // lwc1 $f1, 0x708($17)
                // $16 becomes the object pointed to by the global object's first word.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $16, 0x0($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 932u, ctx->GetFpuBits(1)); // swc1 $f1, 0x3A4($4)
                ctx->SetS32(1, 1114636288); // lui $1, 0x4270
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u)); // lwc1 $f0, 0x710($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 936u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3A8($4)
                // The floats at $16 + 0x20, 0x24, 0x38 and 0x3C are copied to $4 + 0x3AC through
                // 0x3B8 before being overwritten, so the old values survive in the destination.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)); // lwc1 $f1, 0x20($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 940u, ctx->GetFpuBits(1)); // swc1 $f1, 0x3AC($4)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)); // lwc1 $f0, 0x24($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 944u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3B0($4)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)); // lwc1 $f1, 0x38($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 948u, ctx->GetFpuBits(1)); // swc1 $f1, 0x3B4($4)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u)); // lwc1 $f0, 0x3C($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 952u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3B8($4)
                // New values: 0x3C = 60.0, 0x20 = 8.0, 0x24 = 20.0 and 0x38 = 20.0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetFpuBits(2)); // swc1 $f2, 0x3C($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(3)); // swc1 $f3, 0x20($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(12)); // swc1 $f12, 0x24($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetFpuBits(12)); // swc1 $f12, 0x38($16)
                // The float at 0x708 is checked against 8.0 and 20.0. sub_00308B58 is called with
                // the global object in $4 and the crossed bound in $f12. For example, 25.0 fails
                // the first test and passes 20.0 < 25.0, so the call gets 20.0; 12.0 makes no
                // call.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u)); // lwc1 $f0, 0x708($17)
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
                if (ctx->Cop1Condition)
                {
                    // $f12 is switched to 8.0 only for the low case. The high case relies on $f12
                    // still holding 20.0 from above.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(3)); // mov.s $f12, $f3
                    ctx->SetU64(31, 0x2F2E00u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
                    sub_00308B58(ctx, ram);
                    // $f1 is loaded after the call, because the callee may change $f1. Every
                    // branch ends with the same load of the float at 0x710.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u)); // lwc1 $f1, 0x710($17)
                }
                else
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]); // c.lt.s $f12, $f0
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u)); // lwc1 $f1, 0x710($17)
                    }
                    else
                    {
                        ctx->SetU64(31, 0x2F2E20u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
                        sub_00308B58(ctx, ram);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1808u)); // lwc1 $f1, 0x710($17)
                    }
                }
                // The float at 0x710 is clamped between the values at $16 + 0x38 and $16 + 0x3C,
                // written as 20.0 and 60.0 above. For example, 10.0 is raised to the lower bound,
                // 75.0 is lowered to the upper one, and 40.0 is left alone.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)); // lwc1 $f0, 0x38($16)
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s $f1, $f0
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1808u, ctx->GetFpuBits(0)); // swc1 $f0, 0x710($17)
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u)); // lwc1 $f0, 0x3C($16)
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s $f0, $f1
                    bool val33 = !ctx->Cop1Condition;
                    // $16 is restored early on this path. When no store is needed, reloadSaved16
                    // is cleared so the restore below is skipped. The store at 0x710 uses $17, so
                    // the early restore does not affect it.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 0x20($29)
                    if (val33)
                    {
                        reloadSaved16 = false;
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1808u, ctx->GetFpuBits(0)); // swc1 $f0, 0x710($17)
                    }
                }
            }
            // Every path not cleared above restores $16 here, including the path where the global
            // pointer was zero.
            if (reloadSaved16)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 0x20($29)
            }
            // Restores $17 and $31, releases the 48-byte frame and returns through the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 0x30
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
