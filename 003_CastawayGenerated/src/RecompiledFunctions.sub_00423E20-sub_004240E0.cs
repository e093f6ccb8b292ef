/*
 * Three routines run MIPS-style code against a shared CpuContext register file and the ram byte
 * array. Each saves the registers it uses and $31 into a stack frame below $29 on entry, then
 * restores them and passes the return address to RuntimeDispatcher.OnReturn. Arguments arrive in
 * $4 to $7 and results leave in $2, following the MIPS calling convention. sub_00423E20 and
 * sub_00423F80 both call sub_00476DA0 with pointers into their frame, read two frame words back,
 * map them to 0, 1 or 2, and store that value in a word table at an object pointer plus 3620,
 * indexed by four times a slot number. sub_00423E20 takes the slot from the byte at 0x4A0000 +
 * 16168 and may flip that byte; sub_00423F80 takes the slot as an argument. sub_004240E0 fills a
 * frame buffer from a byte string, then maps the outcome of either sub_003C66B0 or sub_00477040
 * and sub_00476DA0 to a return status and an out-word.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

    /// <summary>Generated PS2 recompiled functions.</summary>
    public static partial class RecompiledFunctions
    {
        // Function: sub_00423E20 @ 0x00423e20
        public static unsafe void sub_00423E20(CpuContext* ctx, byte* ram)
        {
            // Takes an object pointer in $4 and a flag in $5, and returns 0 or 1 in $2. When
            // CheckEntry returns true the body is skipped entirely, so no frame is pushed and
            // OnReturn is not called here.
            if (RuntimeDispatcher.CheckEntry(0x00423e20u, ctx, ram)) return;
            bool taken;

            // 00423e20: daddiu $29, $29, 0xffc0
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            // 00423e24: sq $16, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // $6 becomes $29 | 4, which equals $29 + 4 when bit 2 of $29 is clear. Together with
            // $5 = $29, this gives sub_00476DA0 two pointers, and the words at frame offsets 0 and
            // 4 are read back after it returns.
            ctx->SetU64(6, ctx->GetU64(29) | 4ul);
            // 00423e2c: sq $17, 0x20($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // 00423e30: daddu $16, $4, $zero
            ctx->SetU64(16, (ctx->GetU64(4) + 0u));
            // 00423e34: daddu $17, $5, $zero
            ctx->SetU64(17, (ctx->GetU64(5) + 0u));
            // 00423e38: addiu $4, $zero, 0x1
            ctx->SetS32(4, 1);
            // 00423e3c: sd $31, 0x10($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // 00423e40: jal 0x00476da0
            ctx->SetU64(31, 4341320u);
            // $5 must hold the frame address when sub_00476DA0 starts, so this assignment has to
            // stay ahead of the call. The $31 value 4341320 is 0x00423e48, the address two
            // instructions past the jal.
            ctx->SetU64(5, ctx->GetU64(29) + 0u);
            sub_00476DA0(ctx, ram);
            // $4 keeps the call's result for every check below, while $2 is reused as a scratch
            // compare register.
            ctx->SetU64(4, (ctx->GetU64(2) + 0u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 1);
            // If the frame word at offset 0 equals 1, control goes on to the result checks.
            // Otherwise the function continues only when the result is -1 and returns 0 for any
            // other result.
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, -1);
            if (!taken)
            {
                taken = !(ctx->GetU64(4) == ctx->GetU64(2));
                // $0 plus $0 is zero under the MIPS convention, so this 0 becomes the return value
                // when the jump to L7 is taken.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (taken)
                {
                    goto L7;
                }
            }
            // Every path from here returns 1, because $2 is set to 1 here, again before the branch
            // at L6 and again after the call. A result of 0 returns at once; a negative result
            // skips the table update and goes to L6.
            taken = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!taken)
            {
                if (ctx->GetS64(4) > 0L)
                {
                    // Only a result of exactly 1 updates the table; any result above 1 skips
                    // straight to L6.
                    taken = !(ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(2, 4849664);
                    if (!taken)
                    {
                        // The word at 0x4A0000 + 16172 picks the next step. A value of 0 or 2
                        // defers to the frame word at offset 4, and any other value (1, negative
                        // or above 2) stores 2 through L1, L2 or L3.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16172u));
                        taken = ctx->GetU64(3) == ctx->GetU64(4);
                        ctx->SetU64(2, ((ctx->GetS64(3) < 2L) ? 1UL : 0UL));
                        if (!taken)
                        {
                            taken = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 2);
                            if (!taken)
                            {
                                taken = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, 4849664);
                                if (taken)
                                {
                                    goto L0;
                                }
                                ctx->SetS32(4, 2);
                                goto L3;
                            }
                            taken = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(2, 4849664);
                            if (taken)
                            {
                                goto L2;
                            }
                        L0:
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetS32(2, -2);
                            taken = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetU64(2, ((ctx->GetS64(3) < -1L) ? 1UL : 0UL));
                            if (!taken)
                            {
                                taken = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, -5);
                                if (!taken)
                                {
                                    taken = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetS32(3, 4849664);
                                    if (taken)
                                    {
                                        goto L1;
                                    }
                                    // Values below -2 other than -5 read the slot byte here and
                                    // store zero through L5.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 16168u));
                                    goto L5;
                                }
                                ctx->SetS32(2, -1);
                                taken = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, 4849664);
                                if (!taken)
                                {
                                    taken = !(ctx->GetU64(3) == ctx->GetU64(0));
                                    ctx->SetS32(3, 4849664);
                                    if (taken)
                                    {
                                        goto L4;
                                    }
                                    ctx->SetS32(2, 4849664);
                                    ctx->SetS32(4, 1);
                                    goto L3;
                                }
                                ctx->SetS32(4, 1);
                                goto L3;
                            }
                            ctx->SetS32(2, 4849664);
                            ctx->SetS32(4, 1);
                            goto L3;
                        }
                    L1:
                        ctx->SetS32(2, 4849664);
                    L2:
                        ctx->SetS32(4, 2);
                    L3:
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 16168u));
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 3620u, ctx->GetU32(4));
                        goto L6;
                    L4:
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 16168u));
                    L5:
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 3620u, ctx->GetU32(0));
                    }
                }
            L6:
                taken = !(ctx->GetU64(17) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!taken)
                {
                    ctx->SetS32(3, 4849664);
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 16168u));
                    ctx->SetS32(6, 4849664);
                    ctx->SetS32(6, ctx->GetS32(6) + 16172);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // 1 - 0 = 1 and 1 - 1 = 0. The byte store keeps only the low 8 bits, so a slot
                    // byte of 2 would become 255.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 16168u, (byte)ctx->GetU32(2));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 4341604u);
                    // The & 255 passes the same low byte that was just stored.
                    ctx->SetU64(4, ctx->GetU64(2) & 255UL);
                    sub_00476EC0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
            }
        L7:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function: sub_00423F80 @ 0x00423f80
        public static unsafe void sub_00423F80(CpuContext* ctx, byte* ram)
        {
            // Takes an object pointer in $4 and a slot number in $5, and returns 0 or 1 in $2.
            // Here the slot comes from the caller, and no slot byte is flipped.
            if (RuntimeDispatcher.CheckEntry(0x00423f80u, ctx, ram)) return;
            bool taken;

            // 00423f80: daddiu $29, $29, 0xffb0
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            // 00423f84: sq $16, 0x40($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // 00423f88: sq $17, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // 00423f8c: sq $18, 0x20($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // 00423f90: daddu $17, $4, $zero
            ctx->SetU64(17, (ctx->GetU64(4) + 0u));
            // 00423f94: sd $31, 0x10($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // 00423f98: lw $2, 0x4($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // A zero word at object + 4 returns 0 without touching the table.
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            // 00423f9c: daddu $16, $5, $zero
            ctx->SetU64(16, (ctx->GetU64(5) + 0u));
            if (!taken)
            {
                // $18 holds 2 for a later compare with the frame word. The slot is compared
                // unsigned, so 2 takes the branch below and 0 or 1 go on to the table update. Any
                // other value returns 0, including values that read as negative when signed.
                ctx->SetS32(18, 2);
                taken = !(ctx->GetU64(16) == ctx->GetU64(18));
                ctx->SetU64(2, ((ctx->GetU64(16) < 2UL) ? 1UL : 0UL));
                if (!taken)
                {
                    // Slot 2 never writes the table. It returns 0 when sub_003DA158 returns 0 for
                    // address 0x530000 + 4528. Otherwise it returns 1 if sub_003DA180 returns
                    // non-zero, and 0 if it returns zero.
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(2) + 4528);
                    ctx->SetU64(31, 4341700u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DA158(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        goto L7;
                    }
                    ctx->SetU64(31, 4341716u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DA180(ctx, ram);
                    // Unsigned 0 < $2 turns any non-zero result into 1. $17 is overwritten here,
                    // but L7 restores the caller's value.
                    ctx->SetU64(17, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    goto L7;
                }
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (taken)
                {
                    goto L7;
                }
                ctx->SetU64(31, 4341744u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // For slots 0 and 1, sub_00435928 is called with the object. Next comes
                // sub_00476EC0 with the slot in $4 and the frame address in $6, then sub_00476DA0
                // with $6 = $29 | 4, so both frame words can be read afterward.
                sub_00435928(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(29) + 0u);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4341768u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00476EC0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4341784u);
                ctx->SetU64(6, ctx->GetU64(29) | 4ul);
                sub_00476DA0(ctx, ram);
                // The frame word at offset 0 decides the first step. A value of 1, any negative
                // value, or any value above 2 stores 2 and returns 0; 0 and 2 defer to the word at
                // offset 4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, 1);
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ((ctx->GetS64(3) < 2L) ? 1UL : 0UL));
                if (!taken)
                {
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        taken = ctx->GetU64(3) == ctx->GetU64(0);
                        // Each branch sets $3 to slot * 4 before jumping, because L1, L4 and L6
                        // only add the object pointer to it.
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                        if (taken)
                        {
                            goto L0;
                        }
                        ctx->SetS32(4, 2);
                        goto L4;
                    }
                    taken = !(ctx->GetU64(3) == ctx->GetU64(18));
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    if (taken)
                    {
                        goto L3;
                    }
                L0:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(2, -2);
                    taken = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, ((ctx->GetS64(3) < -1L) ? 1UL : 0UL));
                    if (!taken)
                    {
                        taken = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, -5);
                        if (!taken)
                        {
                            taken = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                            if (taken)
                            {
                                goto L2;
                            }
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            goto L6;
                        }
                        ctx->SetS32(2, -1);
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                            goto L1;
                        }
                        taken = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                        if (taken)
                        {
                            goto L5;
                        }
                    }
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                L1:
                    ctx->SetS32(4, 1);
                    // For slot 1 and object 0x200000, the word written is at 0x200000 + 4 + 3620 =
                    // 0x200E28.
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 3620u, ctx->GetU32(4));
                    goto L7;
                }
            L2:
                ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
            L3:
                ctx->SetS32(4, 2);
            L4:
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                // A stored 2 returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 3620u, ctx->GetU32(4));
                goto L7;
            L5:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L6:
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 3620u, ctx->GetU32(0));
                goto L7;
            }
            // Reached only when the word at object + 4 is zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L7:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function: sub_004240E0 @ 0x004240e0
        public static unsafe void sub_004240E0(CpuContext* ctx, byte* ram)
        {
            // Arguments: $5 points to bytes whose first byte is tested, $6 points to a mode word,
            // and $7 points to an out-word. The function returns a status in $2.
            if (RuntimeDispatcher.CheckEntry(0x004240e0u, ctx, ram)) return;
            bool taken;

            // 004240e0: daddiu $29, $29, 0xfe70
            ctx->SetS32(29, (ctx->GetS32(29) + -400));
            // 004240e4: addiu $3, $zero, 0x2f
            ctx->SetS32(3, 47);
            // 004240e8: sq $17, 0x170($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(17));
            // 004240ec: sq $16, 0x180($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(16));
            // 004240f0: daddu $17, $7, $zero
            ctx->SetU64(17, (ctx->GetU64(7) + 0u));
            // 004240f4: sq $18, 0x160($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(18));
            // 004240f8: daddu $16, $5, $zero
            ctx->SetU64(16, (ctx->GetU64(5) + 0u));
            // 004240fc: sd $31, 0x150($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetU64(31));
            // 00424100: sw $zero, 0x0($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            // 00424104: lb $2, 0x0($16)
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            // The out-word is zeroed before any check, so paths that never write it leave 0. If
            // the first byte equals 47, sub_0047C954 is called with the frame buffer at $29 and
            // the original $5. Any other first byte fills the buffer through three calls instead.
            taken = !(ctx->GetU64(2) == ctx->GetU64(3));
            // $18 keeps the mode pointer. The word it points to is reloaded into $4 after the
            // buffer is filled on either path.
            ctx->SetU64(18, (ctx->GetU64(6) + 0u));
            if (!taken)
            {
                ctx->SetU64(31, 4342040u);
                ctx->SetU64(4, ctx->GetU64(29) + 0u);
                sub_0047C954(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                goto L0;
            }
            // sub_004352C8 gets the caller's $4 unchanged, the frame buffer and the mode pointer.
            // sub_0047C538 then runs twice on the buffer, first with 0x500000 + 11088 and then
            // with the bytes from $5.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4342060u);
            ctx->SetU64(6, ctx->GetU64(18) + 0u);
            sub_004352C8(ctx, ram);
            ctx->SetS32(5, 5242880);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4342076u);
            ctx->SetS32(5, ctx->GetS32(5) + 11088);
            sub_0047C538(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4342088u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        L0:
            ctx->SetU64(2, ctx->GetU64(4) ^ 2UL);
            taken = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(29) + 191);
            if (!taken)
            {
                // In mode 2 the function returns -1 when sub_003DA158 or sub_003DA180 returns 0
                // for address 0x530000 + 4528. Otherwise it stores sub_003C66B0's result in the
                // out-word and returns 1.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(16, ctx->GetS32(2) + 4528);
                ctx->SetU64(31, 4342120u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DA158(ctx, ram);
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L4;
                }
                ctx->SetU64(31, 4342136u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DA180(ctx, ram);
                taken = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, 5242880);
                if (!taken)
                {
                    ctx->SetS32(2, -1);
                    goto L4;
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 11176);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(7, 1);
                ctx->SetU64(31, 4342176u);
                ctx->SetS32(8, 2);
                sub_003C66B0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                goto L3;
            }
            // $9 = -65536 | 65472 = -64, which has all bits set except the low six. So ($29 + 191)
            // & -64 rounds down to a multiple of 64 between $29 + 128 and $29 + 191. For $29 =
            // 0x1000, 0x10BF & ~0x3F = 0x1080.
            ctx->SetS32(9, -65536);
            ctx->SetU64(9, ctx->GetU64(9) | 65472UL);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(2) & ctx->GetU64(9));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4342216u);
            ctx->SetS32(8, 2);
            // sub_00477040 receives the mode word still in $4, zero in $5 and $7, the frame buffer
            // in $6, 2 in $8 and the aligned address in $9. Its result is stored at frame offset
            // 320, and that slot's address goes to sub_00476DA0. The word read back from there is
            // the status mapped below.
            sub_00477040(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4342236u);
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 320));
            sub_00476DA0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
            taken = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, -4);
            // A status of 0 or -4 returns 1 with the out-word left at 0. A positive status returns
            // 1 with the out-word set to 1.
            if (taken || ctx->GetU64(3) == ctx->GetU64(4))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                goto L3;
            }
            taken = ctx->GetS64(3) <= 0L;
            ctx->SetS32(2, 1);
            if (!taken)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                goto L4;
            }
            taken = ctx->GetS64(3) >= 0L;
            // $16 is restored here because several paths below leave through L5, which skips the
            // restore at L4.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
            if (taken)
            {
                goto L5;
            }
            // For statuses below -6, the values -7, -8, -101, -120 and -121 return 0 through L2,
            // and every other value returns -1. For example, -100 fails the -101 compare and
            // leaves with $2 = -1.
            ctx->SetU64(2, ((ctx->GetS64(3) < -6L) ? 1UL : 0UL));
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ((ctx->GetS64(3) < -8L) ? 1UL : 0UL));
            if (!taken)
            {
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -120);
                if (taken)
                {
                    goto L2;
                }
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ((ctx->GetS64(3) < -119L) ? 1UL : 0UL));
                if (taken)
                {
                    goto L2;
                }
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -121);
                if (!taken)
                {
                    taken = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, -1);
                    if (taken)
                    {
                        goto L2;
                    }
                    goto L5;
                }
                ctx->SetS32(2, -101);
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L2;
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
                goto L5;
            }
            // For statuses from -6 to -1, -3 returns -3, -2 returns -2 and -5 returns 0; -6 and -1
            // return -1.
            ctx->SetS32(2, -3);
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ((ctx->GetS64(3) < -2L) ? 1UL : 0UL));
            if (!taken)
            {
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -5);
                if (!taken)
                {
                    taken = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (taken)
                    {
                        goto L4;
                    }
                    taken = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetS32(2, -1);
                    if (taken)
                    {
                        goto L1;
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
                    goto L5;
                }
                ctx->SetS32(2, -2);
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
                if (taken)
                {
                    goto L5;
                }
                taken = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L5;
                }
                ctx->SetS32(2, 1);
                goto L5;
            }
            ctx->SetS32(2, -3);
            goto L4;
        L1:
            ctx->SetS32(2, -7);
            goto L4;
        L2:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L4;
        L3:
            ctx->SetS32(2, 1);
        L4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        L5:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 336u));
            ctx->SetS32(29, ctx->GetS32(29) + 400);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


    }
