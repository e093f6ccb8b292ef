/*
 * Advances a state machine kept in emulated RAM, working only through the CPU context `ctx` and
 * the memory `ram`. On entry `$4` holds the address of a structure, kept in `$19`, whose word at
 * offset 0x2b0 is the state. A first phase tests the words at 0x2ac, 0x2a0 and 0x254, may call
 * several helpers, may set 0x2ac to 2 and may fill 0x2a4. It then sends states 1 to 7 through a
 * seven-word address table at 0x4D7150 to one of seven local case blocks, or to
 * RuntimeDispatcher.JumpIndirect for any other address. Apart from the early exit after CheckEntry
 * and the JumpIndirect return, every path ends in one shared tail. That tail calls sub_00346570
 * for a nonzero state, restores the registers saved in a 272-byte stack frame and returns through
 * RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// `ctx` and `ram` are handed unchanged to every helper call, and all register and memory
        /// traffic in the method goes through them.
        /// </summary>
        public static unsafe void sub_00310B38(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // 3214136 equals 0x00310B38, the address in this method's name; when CheckEntry
            // returns true the method returns before any frame is reserved or any register is
            // saved.
            bool isMemoryCallback = Castaway.Core.RuntimeDispatcher.CheckEntry(3214136u, ctx, ram);
            if (isMemoryCallback) return;
            // ~271 is -272, so this reserves a 0x110-byte frame that the +272 before OnReturn
            // releases; offsets 0x00–0xaf are scratch and 0xb0–0x10f hold the saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + (int)~271); // addiu $sp, $sp, -0x0110
            // `$16`–`$20` are saved as full 128-bit values and `$31` as 64 bits, and the epilogue
            // reads each back from the same offset, so moving a slot here needs the same change
            // there.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xd0), ctx->GetVec(19)); // sq $19, 0xd0($sp)
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x100), ctx->GetVec(16)); // sq $16, 0x100($sp)
            // `$19` keeps the incoming structure address for the whole method; every field read or
            // written below is an offset from it.
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0))); // addu $19, $4, $0
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xf0), ctx->GetVec(17)); // sq $17, 0xf0($sp)
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xe0), ctx->GetVec(18)); // sq $18, 0xe0($sp)
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xc0), ctx->GetVec(20)); // sq $20, 0xc0($sp)
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xb0), ctx->GetU64(31)); // sd $31, 0xb0($sp)
            // The state word at 0x2b0 decides both whether the first phase runs and which case the
            // dispatch picks.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
            bool branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
            // This assignment sits between the test and the jump, so it runs on both paths: with a
            // zero state the skip is taken with `$3` already 0.
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $3, $0, $0
            if (!branch_cond)
            {
                // `$3` ends as 1 only when the state is neither 0 nor 8, because xor with 8 is
                // zero exactly for 8 and the unsigned 0 < `$2` test turns any nonzero into 1; for
                // example state 3 gives 11 and `$3` = 1, while state 8 gives 0 and `$3` = 0.
                ctx->SetU64(2, (ctx->GetU64(2) ^ 8UL)); // xori $2, $2, 8
                ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL)); // sltu $3, $0, $2
            }
            branch_cond = ctx->GetU64(3) == ctx->GetU64(0); // beq $3, $0
            ctx->SetS32(2, (int)1); // addiu $2, $0, 1
            if (!branch_cond)
            {
                // The first phase continues only when the word at 0x2ac equals 1. Otherwise the
                // next assignment leaves `$2` = 0 and L_00310C10 sees a zero flag, which skips to
                // the dispatch.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2acu))); // lw $3, 0x2ac($19)
                branch_cond = ctx->GetU64(3) != ctx->GetU64(2); // bne $3, $2, L_00310C10
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $2, $0, $0
                if (!branch_cond)
                {
                    // xor 1 then and 1 yields 1 when bit 0 of the word at 0x2a0 is clear and 0
                    // when it is set. A set bit falls through to the point where the flag is
                    // cleared.
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2a0u))); // lw $2, 0x2a0($19)
                    ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL)); // xori $2, $2, 1
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL)); // andi $2, $2, 1
                    branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
                    // `$16` = 0x4a0000 is set on both paths; `$16` + 0x680 is the word at 0x4A0680
                    // passed as `$4` to the three helper calls that follow.
                    ctx->SetS32(16, (int)0x4a0000); // lui $16, 0x4a
                    if (!branch_cond)
                    {
                        // `$17` starts at 0, so when sub_00411188 returns zero the later test sees
                        // zero and neither sub_004593E8 call is made.
                        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $17, $0, $0
                        // Before each helper call `$31` gets a fixed return address, as a jal
                        // would leave it; the entry value of `$31` is read back from the frame
                        // before OnReturn.
                        ctx->SetU64(31, 3214240UL);
                        {
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x680u))); // lw $4, 0x680($16)
                            sub_00411188(ctx, ram); // jal sub_00411188
                        }
                        // Only a nonzero result from sub_00411188 leads on to sub_004111B8 and
                        // sub_00411190.
                        branch_cond = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!branch_cond)
                        {
                            ctx->SetU64(31, 3214256UL);
                            {
                                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x680u))); // lw $4, 0x680($16)
                                sub_004111B8(ctx, ram); // jal sub_004111B8
                            }
                            // `$4` is an argument register that the calling convention does not
                            // keep across calls, so it is read again from 0x4A0680 instead of
                            // reused.
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x680u))); // lw $4, 0x680($16)
                            ctx->SetU64(31, 3214268UL);
                            {
                                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // addu $5, $2, $0
                                sub_00411190(ctx, ram); // jal sub_00411190
                            }
                            // The result of sub_00411190, called with the word at 0x4A0680 and
                            // sub_004111B8's result in `$5`, becomes `$17`, the value passed next
                            // to sub_004593E8.
                            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0))); // addu $17, $2, $0
                        }
                        branch_cond = ctx->GetU64(17) == ctx->GetU64(0); // beq $17, $0
                        // `$4` = `$17` runs on both paths; a zero `$17` goes on to clear the flag
                        // with no further call.
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // addu $4, $17, $0
                        if (!branch_cond)
                        {
                            // `$f12` receives the raw 32-bit pattern built in `$1`, moved as bits
                            // with no integer-to-float conversion. The pattern is rebuilt before
                            // the second call because `$1` and `$f12` are not kept across calls.
                            ctx->SetS32(1, (int)0x3e4c0000); // lui $1, 0x3e4c
                            ctx->SetU64(1, (ctx->GetU64(1) | 0xcccdUL)); // ori $1, $1, 0xcccd
                            ctx->SetFpuBits(12, ctx->GetU32(1)); // mtc1 $1, $f12
                            // The word at 0x2a4 is the third argument. It is the same word this
                            // method later fills from sub_00462CF0 when it is zero.
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2a4u))); // lw $6, 0x2a4($19)
                            ctx->SetU64(31, 3214304UL);
                            {
                                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $5, $0, $0
                                // sub_004593E8 is first called with `$5` = 0 and, only if that
                                // returns zero, again with `$5` = 1. A nonzero result from either
                                // sets the flag `$2` = 1 and jumps to L_00310C10.
                                sub_004593E8(ctx, ram); // jal sub_004593E8
                            }
                            branch_cond = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0, L_00310C10
                            ctx->SetS32(2, (int)1); // addiu $2, $0, 1
                            if (branch_cond) goto L_00310C10;
                            ctx->SetS32(1, (int)0x3e4c0000); // lui $1, 0x3e4c
                            ctx->SetU64(1, (ctx->GetU64(1) | 0xcccdUL)); // ori $1, $1, 0xcccd
                            ctx->SetFpuBits(12, ctx->GetU32(1)); // mtc1 $1, $f12
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // addu $4, $17, $0
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2a4u))); // lw $6, 0x2a4($19)
                            ctx->SetU64(31, 3214340UL);
                            {
                                ctx->SetS32(5, (int)1); // addiu $5, $0, 1
                                sub_004593E8(ctx, ram); // jal sub_004593E8
                            }
                            branch_cond = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0, L_00310C10
                            ctx->SetS32(2, (int)1); // addiu $2, $0, 1
                            if (branch_cond) goto L_00310C10;
                        }
                    }
                    // This is reached when a check above fails or both sub_004593E8 calls return
                    // zero. A zero flag makes L_00310C10 skip straight to the dispatch.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $2, $0, $0
                }
                // A nonzero flag, with a state other than 7, sets 0x2ac to 2 and may run the reset
                // sequence below before the dispatch.
                L_00310C10:
                branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
                // `$2` = 7 is the value the state is compared with just below; it is loaded on
                // both paths.
                ctx->SetS32(2, (int)7); // addiu $2, $0, 7
                if (!branch_cond)
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $3, 0x2b0($19)
                    branch_cond = ctx->GetU64(3) == ctx->GetU64(2); // beq $3, $2
                    // `$2` = 2 is loaded on both paths and is the value the store to 0x2ac writes.
                    ctx->SetS32(2, (int)2); // addiu $2, $0, 2
                    if (!branch_cond)
                    {
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x254u))); // lw $3, 0x254($19)
                        branch_cond = ctx->GetU64(3) == ctx->GetU64(0); // beq $3, $0
                        // The store sits between the test of 0x254 and the jump, so 0x2ac becomes
                        // 2 whenever the flag is set and the state is not 7, whether or not the
                        // word at 0x254 is zero.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2acu), ctx->GetU32(2)); // sw $2, 0x2ac($19)
                        if (!branch_cond)
                        {
                            // A set bit 0 in the word at 0x2a0 skips the calls below and goes
                            // straight to the dispatch with the current state.
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2a0u))); // lw $2, 0x2a0($19)
                            ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL)); // xori $2, $2, 1
                            ctx->SetU64(2, (ctx->GetU64(2) & 1UL)); // andi $2, $2, 1
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
                                goto L_00310CC4;
                            }
                            ctx->SetU64(31, 3214412UL);
                            {
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                                // With bit 0 clear, sub_00310088 runs on the structure. Then 0x2d0
                                // is cleared and sub_0030F6E8 gets the structure, `$5` = 0 and a
                                // constant bit pattern in `$f12`.
                                sub_00310088(ctx, ram); // jal sub_00310088
                            }
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2d0u), ctx->GetU32(0)); // sw $0, 0x2d0($19)
                            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                            ctx->SetS32(1, (int)0x40a00000); // lui $1, 0x40a0
                            ctx->SetFpuBits(12, ctx->GetU32(1)); // mtc1 $1, $f12
                            ctx->SetU64(31, 3214436UL);
                            {
                                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $5, $0, $0
                                sub_0030F6E8(ctx, ram); // jal sub_0030F6E8
                            }
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2a4u))); // lw $2, 0x2a4($19)
                            // 0x294 is cleared on both paths. Only a zero 0x2a4 leads to the
                            // attempt to obtain a new value, so an existing nonzero 0x2a4 is kept.
                            branch_cond = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x294u), ctx->GetU32(0)); // sw $0, 0x294($19)
                            if (!branch_cond)
                            {
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x254u))); // lw $2, 0x254($19)
                                branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
                                ctx->SetS32(16, (int)0x4a0000); // lui $16, 0x4a
                                if (!branch_cond)
                                {
                                    ctx->SetU64(31, 3214468UL);
                                    {
                                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x680u))); // lw $4, 0x680($16)
                                        // This is the same three-call sequence on the word at
                                        // 0x4A0680 as in the first phase; a zero from sub_00411188
                                        // ends the phase and goes to the dispatch.
                                        sub_00411188(ctx, ram); // jal sub_00411188
                                    }
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
                                        goto L_00310CC4;
                                    }
                                    ctx->SetU64(31, 3214484UL);
                                    {
                                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x680u))); // lw $4, 0x680($16)
                                        sub_004111B8(ctx, ram); // jal sub_004111B8
                                    }
                                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x680u))); // lw $4, 0x680($16)
                                    ctx->SetU64(31, 3214496UL);
                                    {
                                        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // addu $5, $2, $0
                                        sub_00411190(ctx, ram); // jal sub_00411190
                                    }
                                    branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
                                    // `$6` = 0x4d0000 is set on both paths but is used only when
                                    // the result is nonzero.
                                    ctx->SetS32(6, (int)0x4d0000); // lui $6, 0x4d
                                    if (!branch_cond)
                                    {
                                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // addu $4, $2, $0
                                        // `$6` becomes 0x4d0000 + 0x7118 = 0x4D7118. With `$5` =
                                        // 0xf0000 and `$7` = 100 it is passed to sub_00462CF0,
                                        // whose result is stored in 0x2a4.
                                        ctx->SetS32(6, (ctx->GetS32(6) + (int)28952)); // addiu $6, $6, 0x7118
                                        ctx->SetS32(5, (int)983040); // lui $5, 0xf
                                        ctx->SetU64(31, 3214524UL);
                                        {
                                            ctx->SetS32(7, (int)100); // addiu $7, $0, 0x64
                                            sub_00462CF0(ctx, ram); // jal sub_00462CF0
                                        }
                                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2a4u), ctx->GetU32(2)); // sw $2, 0x2a4($19)
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every first-phase path that does not jump to L_00310CC4 passes here, so `$2` holds
            // the state again before the dispatch.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
            L_00310CC4:
            ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)~0)); // addiu $4, $2, -1
            ctx->SetU64(3, (ctx->GetU64(4) < 7UL ? 1UL : 0UL)); // sltiu $3, $4, 7
            branch_cond = ctx->GetU64(3) == ctx->GetU64(0); // beq $3, $0
            // `$2` = 0x4d0000 is loaded on both paths; it only matters in the table lookup below.
            ctx->SetS32(2, (int)0x4d0000); // lui $2, 0x4d
            if (!branch_cond)
            {
                // The slot address is 0x4D7150 + 4 × (state − 1); for example state 3 gives 2 << 2
                // = 8 and the entry at 0x4D7158.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll $3, $4, 2
                ctx->SetS32(2, (ctx->GetS32(2) + (int)29008)); // addiu $2, $2, 0x7150
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2))); // addu $3, $3, $2
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u))); // lw $4, 0x0($3)
                // The loaded word is a code address. It is matched against the seven local labels,
                // and range checks split the matching into three switches.
                uint switchTarget = ctx->GetU32(4);
                if (switchTarget <= 0x310df4u)
                {
                    switch (switchTarget)
                    {
                        case 0x310cecu: goto L_00310CEC;
                        case 0x310dccu: goto L_00310DCC;
                        case 0x310df4u: goto L_00310DF4;
                    }
                }
                else if (switchTarget <= 0x310eb4u)
                {
                    switch (switchTarget)
                    {
                        case 0x310e10u: goto L_00310E10;
                        case 0x310eb4u: goto L_00310EB4;
                    }
                }
                else
                {
                    switch (switchTarget)
                    {
                        case 0x310f20u: goto L_00310F20;
                        case 0x310f54u: goto L_00310F54;
                    }
                }

                // An entry that names none of the local labels goes to
                // RuntimeDispatcher.JumpIndirect, and the method returns at once without the
                // shared tail or the register restore.
                Castaway.Core.RuntimeDispatcher.JumpIndirect(switchTarget, ctx, ram);
                return;
                L_00310CEC:
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x254u))); // lw $2, 0x254($19)
                branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0, L_00310FB0
                ctx->SetS32(20, (int)(ctx->GetS32(19) + 128)); // addiu $20, $19, 0x80
                if (branch_cond) goto L_00310FB0;
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // addu $4, $29, $0
                ctx->SetU64(31, 3214596UL);
                {
                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // addu $5, $20, $0
                    // sub_0011D0B8 gets the frame base in `$4` and the structure's 0x80 block in
                    // `$5`.
                    sub_0011D0B8(ctx, ram); // jal sub_0011D0B8
                }
                // `$16`, `$17` and `$18` point to stack slots 16 bytes apart at 0x40, 0x50 and
                // 0x60. These registers are kept across calls by the convention, so the same slots
                // go to sub_003C7E70 and then, with the word at 0x254, to sub_0030CD68.
                ctx->SetS32(16, (int)(ctx->GetS32(29) + 64)); // addiu $16, $29, 0x40
                ctx->SetS32(17, (int)(ctx->GetS32(29) + 80)); // addiu $17, $29, 0x50
                ctx->SetS32(18, (int)(ctx->GetS32(29) + 96)); // addiu $18, $29, 0x60
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // addu $4, $29, $0
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $5, $16, $0
                ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0))); // addu $6, $17, $0
                ctx->SetU64(31, 3214628UL);
                {
                    ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0))); // addu $7, $18, $0
                    sub_003C7E70(ctx, ram); // jal sub_003C7E70
                }
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x254u))); // lw $4, 0x254($19)
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $5, $16, $0
                ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0))); // addu $6, $17, $0
                ctx->SetU64(31, 3214648UL);
                {
                    ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0))); // addu $7, $18, $0
                    sub_0030CD68(ctx, ram); // jal sub_0030CD68
                }
                // `$f12` carries the raw bits of the word at 0x288 into sub_00310820, which also
                // gets the structure in `$4`.
                ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x288u))); // lwc1 $f12, 0x288($19)
                ctx->SetU64(31, 3214660UL);
                {
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                    sub_00310820(ctx, ram); // jal sub_00310820
                }
                ctx->SetS32(2, (int)1); // addiu $2, $0, 1
                // The store of 1 to the state sits between the test and the jump, so the state is
                // 1 on both paths; a zero word at 0x2c8 ends the case there.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2c8u))); // lw $3, 0x2c8($19)
                branch_cond = ctx->GetU64(3) == ctx->GetU64(0); // beq $3, $0, L_00310FB0
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u), ctx->GetU32(2)); // sw $2, 0x2b0($19)
                if (branch_cond) goto L_00310FB0;
                ctx->SetU64(31, 3214684UL);
                {
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); // addu $4, $20, $0
                    // sub_003DB680 works on the 0x80 block first. Then sub_003DB2C8 runs for the
                    // word at 0x24c and the word at 0x250, in that order, each only when nonzero
                    // and with that word in `$6`.
                    sub_003DB680(ctx, ram); // jal sub_003DB680
                }
                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x24cu))); // lw $6, 0x24c($19)
                branch_cond = ctx->GetU64(6) == ctx->GetU64(0); // beq $6, $0
                // `$4` = frame + 0x70 is set on both paths as the output area. Its 64 bytes at
                // 0x70–0xaf end exactly where the saved `$31` at 0xb0 begins.
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 112)); // addiu $4, $29, 0x70
                if (!branch_cond)
                {
                    ctx->SetU64(31, 3214704UL);
                    {
                        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // addu $5, $20, $0
                        sub_003DB2C8(ctx, ram); // jal sub_003DB2C8
                    }
                    // Four quadwords from the stack area are copied over structure + 0x80 to +
                    // 0xbf. `$19` + 0x80 and `$20` + 0x10, 0x20, 0x30 are consecutive because
                    // `$20` = `$19` + 0x80.
                    ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x70))); // lq $2, 0x70($29)
                    ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x80))); // lq $3, 0x80($29)
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19) + (uint)0x80), ctx->GetVec(2)); // sq $2, 0x80($19)
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 0x10u), ctx->GetVec(3)); // sq $3, 0x10($20)
                    ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x90))); // lq $2, 0x90($29)
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 0x20u), ctx->GetVec(2)); // sq $2, 0x20($20)
                    ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xa0))); // lq $3, 0xa0($29)
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 0x30u), ctx->GetVec(3)); // sq $3, 0x30($20)
                }
                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x250u))); // lw $6, 0x250($19)
                // A zero word at 0x250 ends the case, with the state reloaded into `$2` for the
                // tail.
                if (ctx->GetU64(6) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
                    goto L_00310FB4;
                }
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 112)); // addiu $4, $29, 0x70
                ctx->SetU64(31, 3214760UL);
                {
                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // addu $5, $20, $0
                    sub_003DB2C8(ctx, ram); // jal sub_003DB2C8
                }
                ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x70))); // lq $2, 0x70($29)
                ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x80))); // lq $3, 0x80($29)
                Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19) + (uint)0x80), ctx->GetVec(2)); // sq $2, 0x80($19)
                Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 0x10u), ctx->GetVec(3)); // sq $3, 0x10($20)
                ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x90))); // lq $2, 0x90($29)
                Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 0x20u), ctx->GetVec(2)); // sq $2, 0x20($20)
                ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xa0))); // lq $3, 0xa0($29)
                // The constant 1 makes this goto always run, ending the case; the label after it
                // is reached only from the jump table.
                int switchTarget1 = 1;
                Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 0x30u), ctx->GetVec(3)); // sq $3, 0x30($20)
                if (switchTarget1 != 0) goto L_00310FB0;
                L_00310DCC:
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x254u))); // lw $4, 0x254($19)
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2d0u))); // lw $2, 0x2d0($19)
                }
                else
                {
                    ctx->SetU64(31, 3214816UL);
                    {
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $5, $0, $0
                        sub_0030E020(ctx, ram); // jal sub_0030E020
                    }
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2d0u))); // lw $2, 0x2d0($19)
                }
                // A nonzero 0x2d0 runs sub_00310088 on the structure before 0x2c0 is checked; a
                // zero one checks 0x2c0 directly.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2c0u))); // lw $2, 0x2c0($19)
                    goto L_00310DF8;
                }
                ctx->SetU64(31, 3214836UL);
                {
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                    sub_00310088(ctx, ram); // jal sub_00310088
                }
                // L_00310DF4 is both a jump-table target and the continuation of the L_00310DCC
                // case.
                L_00310DF4:
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2c0u))); // lw $2, 0x2c0($19)
                L_00310DF8:
                if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_00310EA4; // bne $2, $0, L_00310EA4
                ctx->SetU64(31, 3214856UL);
                {
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                    sub_0030ED20(ctx, ram); // jal sub_0030ED20
                }
                // The constant 1 makes the goto unconditional; the state was just reloaded, so the
                // tail can test it directly.
                int switchTarget2 = 1;
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
                if (switchTarget2 != 0) goto L_00310FB4;
                L_00310E10:
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2c0u))); // lw $2, 0x2c0($19)
                branch_cond = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0, L_00310EA4
                // `$2` = 1 runs on both paths; it is the value written to the state when 0x2c0 is
                // zero.
                ctx->SetS32(2, (int)1); // addiu $2, $0, 1
                if (!branch_cond)
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2c8u))); // lw $3, 0x2c8($19)
                    branch_cond = ctx->GetU64(3) == ctx->GetU64(0); // beq $3, $0, L_00310FB0
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u), ctx->GetU32(2)); // sw $2, 0x2b0($19)
                    if (branch_cond) goto L_00310FB0;
                    ctx->SetS32(16, (int)(ctx->GetS32(19) + 128)); // addiu $16, $19, 0x80
                    ctx->SetU64(31, 3214900UL);
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $4, $16, $0
                        sub_003DB680(ctx, ram); // jal sub_003DB680
                    }
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x24cu))); // lw $6, 0x24c($19)
                    branch_cond = ctx->GetU64(6) == ctx->GetU64(0); // beq $6, $0
                    // `$4` = frame base is set on both paths. The 64 bytes at 0x00–0x3f lie below
                    // the 0x40–0x6f slots and the save area, so no saved register is overwritten.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // addu $4, $29, $0
                    if (!branch_cond)
                    {
                        ctx->SetU64(31, 3214920UL);
                        {
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $5, $16, $0
                            sub_003DB2C8(ctx, ram); // jal sub_003DB2C8
                        }
                        ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x0))); // lq $2, 0x0($29)
                        ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x10))); // lq $3, 0x10($29)
                        ctx->SetVec(4, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x20))); // lq $4, 0x20($29)
                        ctx->SetVec(5, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x30))); // lq $5, 0x30($29)
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19) + (uint)0x80), ctx->GetVec(2)); // sq $2, 0x80($19)
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 0x10u), ctx->GetVec(3)); // sq $3, 0x10($16)
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 0x20u), ctx->GetVec(4)); // sq $4, 0x20($16)
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 0x30u), ctx->GetVec(5)); // sq $5, 0x30($16)
                    }
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x250u))); // lw $6, 0x250($19)
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
                        goto L_00310FB4;
                    }
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // addu $4, $29, $0
                    ctx->SetU64(31, 3214976UL);
                    {
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $5, $16, $0
                        sub_003DB2C8(ctx, ram); // jal sub_003DB2C8
                    }
                    ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x0))); // lq $3, 0x0($29)
                    ctx->SetVec(4, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x10))); // lq $4, 0x10($29)
                    ctx->SetVec(5, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x20))); // lq $5, 0x20($29)
                    // Loads and stores come in a different order than in the first copy, but each
                    // quadword lands at the same offset, so the result is the same.
                    ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x30))); // lq $2, 0x30($29)
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(19) + (uint)0x80), ctx->GetVec(3)); // sq $3, 0x80($19)
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 0x30u), ctx->GetVec(2)); // sq $2, 0x30($16)
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 0x10u), ctx->GetVec(4)); // sq $4, 0x10($16)
                    int switchTarget3 = 1;
                    Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(16) + 0x20u), ctx->GetVec(5)); // sq $5, 0x20($16)
                    if (switchTarget3 != 0) goto L_00310FB0;
                }
                // Used by the L_00310DCC and L_00310E10 paths when 0x2c0 is nonzero. It calls
                // sub_00310308 on the structure and stores the result in 0x2c0, leaving the state
                // unchanged.
                L_00310EA4:
                ctx->SetU64(31, 3215020UL);
                {
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                    sub_00310308(ctx, ram); // jal sub_00310308
                }
                int switchTarget4 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2c0u), ctx->GetU32(2)); // sw $2, 0x2c0($19)
                if (switchTarget4 != 0) goto L_00310FB0;
                L_00310EB4:
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                ctx->SetU64(31, 3215040UL);
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(19) + 384)); // addiu $16, $19, 0x180
                    sub_00310FE8(ctx, ram); // jal sub_00310FE8
                }
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $4, $16, $0
                ctx->SetU64(31, 3215052UL);
                {
                    ctx->SetS32(5, (int)131072); // lui $5, 0x2
                    // `$5` = 131072 is 0x20000, the same second argument that sub_003ED7E8 gets in
                    // the L_00310F20 case.
                    sub_003F3B20(ctx, ram); // jal sub_003F3B20
                }
                // A zero result from sub_003F3B20 ends the case; otherwise the state is set to 1.
                branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0, L_00310FB0
                ctx->SetS32(6, (int)1); // addiu $6, $0, 1
                if (branch_cond) goto L_00310FB0;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u), ctx->GetU32(6)); // sw $6, 0x2b0($19)
                // `$5` ends as 1 only when the index at +0x8 is not -1 and byte 0x11 of its record
                // is zero. The `$5` = 0 that runs on both paths is the result for an index of -1.
                ctx->SetS32(2, (int)~0); // addiu $2, $0, -1
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8u))); // lw $3, 0x8($16)
                branch_cond = ctx->GetU64(3) == ctx->GetU64(2); // beq $3, $2
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $5, $0, $0
                if (!branch_cond)
                {
                    ctx->SetS32(2, (int)208); // addiu $2, $0, 0xd0
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4cu))); // lw $4, 0x4c($16)
                    // The record address is the word at +0x4c plus index × 208, and the 64-bit
                    // product is also split into LO and HI. For example index 2 with base 0x1000
                    // gives 416 = 0x1A0, record 0x11A0 and the byte at 0x11B1.
                    long result = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32); ctx->SetS32(2, (int)result); // mul $2, $3, $2
                    ctx->SetU64(5, (ctx->GetU64(6) + ctx->GetU64(0))); // addu $5, $6, $0
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4))); // addu $2, $2, $4
                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 17u))); // lbu $3, 0x11($2)
                    // A nonzero byte clears `$5`, the copy movn makes when its test register is
                    // nonzero.
                    if (ctx->GetU64(3) != 0UL)
                    {
                        ctx->SetU64(5, ctx->GetU64(0)); // movn $5, $0, $3
                    }
                }
                // sub_004037B0 runs on the sub-structure only when `$5` is zero. 0x294 is cleared
                // on both paths and 0x258 right after them.
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x294u), ctx->GetU32(0)); // sw $0, 0x294($19)
                }
                else
                {
                    ctx->SetU64(31, 3215124UL);
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // addu $4, $16, $0
                        sub_004037B0(ctx, ram); // jal sub_004037B0
                    }
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x294u), ctx->GetU32(0)); // sw $0, 0x294($19)
                }
                int switchTarget5 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x258u), ctx->GetU32(0)); // sw $0, 0x258($19)
                if (switchTarget5 != 0) goto L_00310FB0;
                L_00310F20:
                ctx->SetS32(4, (int)(ctx->GetS32(19) + 384)); // addiu $4, $19, 0x180
                ctx->SetU64(31, 3215148UL);
                {
                    ctx->SetS32(5, (int)131072); // lui $5, 0x2
                    sub_003ED7E8(ctx, ram); // jal sub_003ED7E8
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b4u))); // lw $2, 0x2b4($19)
                }
                else
                {
                    ctx->SetU64(31, 3215164UL);
                    {
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                        sub_00310FE8(ctx, ram); // jal sub_00310FE8
                    }
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b4u))); // lw $2, 0x2b4($19)
                }
                // A nonzero word at 0x2b4 is moved into the state and then cleared, so it takes
                // effect on one call only; a zero word leaves the state as it is.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
                    goto L_00310FB4;
                }
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u), ctx->GetU32(2)); // sw $2, 0x2b0($19)
                int switchTarget6 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b4u), ctx->GetU32(0)); // sw $0, 0x2b4($19)
                if (switchTarget6 != 0) goto L_00310FB0;
                L_00310F54:
                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x25cu))); // lwc1 $f1, 0x25c($19)
                ctx->SetFpuBits(2, ctx->GetU32(0)); // mtc1 $0, $f2
                ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[2], ctx->F[1]); // c.lt.s $f2, $f1
                branch_cond = !ctx->Cop1Condition; // bc1f
                // `$2` = 0x510000 is loaded on both paths; the base minus 0x5980 addresses the
                // pointer word at 0x50A680.
                ctx->SetS32(2, (int)0x510000); // lui $2, 0x51
                if (!branch_cond)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) - 0x5980u))); // lw $2, -0x5980($2)
                    // A zero pointer, or a zero word at +0xd4 of the block it points to, lets the
                    // countdown proceed. A nonzero word at +0xd4 ends the case with 0x25c
                    // unchanged.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)0x580000); // lui $2, 0x58
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xd4u))); // lw $2, 0xd4($2)
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
                            goto L_00310FB4;
                        }
                        ctx->SetS32(2, (int)0x580000); // lui $2, 0x58
                    }
                    // The step is the float at 0x580000 − 0x4d20 = 0x57B2E0, and the new value is
                    // stored on both paths. With a step of 0.25, 0.6 goes to 0.35, 0.1, then
                    // −0.15, which resets; 0.5 stops at 0.0 with no reset, since 0 is not greater
                    // than 0.
                    ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) - 0x4d20u))); // lwc1 $f0, -0x4d20($2)
                    ctx->F[0] = Castaway.Core.Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f0, $f1, $f0
                    ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[0], ctx->F[2]); // c.lt.s $f0, $f2
                    branch_cond = !ctx->Cop1Condition; // bc1f
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x25cu), ctx->GetFpuBits(0)); // swc1 $f0, 0x25c($19)
                    if (!branch_cond)
                    {
                        ctx->SetU64(31, 3215276UL);
                        {
                            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                            sub_0030ED20(ctx, ram); // jal sub_0030ED20
                        }
                        // Only a result below zero calls sub_0030ED20 and sets the state to 0, so
                        // the tail then skips sub_00346570.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u), ctx->GetU32(0)); // sw $0, 0x2b0($19)
                    }
                }
            }
            // In the shared tail `$2` is reloaded with the state, except on paths that jump to
            // L_00310FB4 with it already loaded.
            L_00310FB0:
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x2b0u))); // lw $2, 0x2b0($19)
            L_00310FB4:
            branch_cond = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
            // `$16` is read back from the frame before the jump takes effect, so both paths
            // restore it; sub_00346570 runs on the structure only for a nonzero final state, and
            // `$16` is read again after it.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x100))); // lq $16, 0x100($29)
            if (!branch_cond)
            {
                ctx->SetU64(31, 3215300UL);
                {
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // addu $4, $19, $0
                    sub_00346570(ctx, ram); // jal sub_00346570
                }
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x100))); // lq $16, 0x100($29)
            }
            // The other saved registers and `$31` come back from the offsets used at entry, and
            // then the 0x110-byte frame is released.
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xf0))); // lq $17, 0xf0($29)
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xe0))); // lq $18, 0xe0($29)
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xd0))); // lq $19, 0xd0($29)
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xc0))); // lq $20, 0xc0($29)
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0xb0))); // ld $31, 0xb0($29)
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)272)); // addiu $29, $29, 0x110
            // Passing the restored `$31` to RuntimeDispatcher.OnReturn is the last action on every
            // path except the CheckEntry and JumpIndirect returns.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
