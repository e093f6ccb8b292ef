using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Reads the pointer at +0xec, passes it to sub_0019ECD0, and makes an indirect call
        /// through a table in the object that call returns. It returns V0 = 1 when the low 16 bits
        /// of that call's result are non-zero, and 0 otherwise.
        /// </summary>
        public static unsafe void sub_00250660(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped and no register or memory is
            // touched.
            if (RuntimeDispatcher.CheckEntry(0x00250660, ctx, ram))
                return;

            // 00250660	addiu $sp,$sp,-0x10        ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 00250664	sd $ra,0x0($sp)            ; store to memory
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
            // 00250668	jal 0x0019ecd0
            ctx->SetU64(RA, 0x00250670);
            // 0025066c	lw $a0,0xec($a0)           ; CPU load
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0xec));
            // A0 already holds the word at +0xec here, because the load sits in the jal delay slot
            // and has to run before the call.
            sub_0019ECD0(ctx, ram); // jal 0x0019ecd0
            // 00250670	lw $v1,0x0($v0)            ; CPU load
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
            // 00250674	addiu $a1,$zero,0x8        ; CPU add/sub
            ctx->SetS32(A1, 8);
            // 00250678	lh $a0,0x70($v1)           ; CPU load
            ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V1) + 0x70));
            // 0025067c	lw $a2,0x74($v1)           ; CPU load
            ctx->SetS32(A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 0x74));
            // 00250680	jalr $ra,$a2               ; jalr $ra,$a2
            // 00250684	addu $a0,$v0,$a0           ; CPU add/sub
            ctx->SetS32(A0, ctx->GetS32(V0) + ctx->GetS32(A0));
            // The first word of the returned object points to a table: a signed 16-bit offset at
            // +0x70 is added to the object pointer to form A0, and +0x74 holds the function
            // address. A1 is fixed at 8.
            var jumpTarget = ctx->GetU32(A2);
            // RA is set past the delay slot so control resumes at 0x00250688 after the call. The
            // add into A0 is done before the call for the same reason.
            ctx->SetU64(RA, 0x00250688);
            // The target is a guest address taken from memory, so it goes through the dispatcher
            // and not a direct C# call.
            RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
            // 00250688	sll $v0,$v0,0x10           ; CPU shift
            ctx->SetS32(V0, (int)ctx->GetU32(V0) << 16);
            // 0025068c	ld $ra,0x0($sp)            ; CPU load
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
            // 00250690	sltu $v0,$zero,$v0         ; CPU compare
            ctx->SetU64(V0, (ulong)((0 < ctx->GetU64(V0)) ? 1 : 0));
            // 00250694	jr $ra                     ; jr $ra
            // 00250698	addiu $sp,$sp,0x10         ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            // RA was overwritten by both calls, so the value reloaded from the stack slot is the
            // caller's return address. For example, a result of 0x00010000 shifts to 0 and returns
            // 0, while 0x0003 shifts to 0x30000 and returns 1.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// If sub_002535B0 returns non-zero, this calls sub_00200900 on every node of a list linked
        /// through +0x13c. The list starts at the pointer in +0x140, or at the argument itself when
        /// +0x140 is null. S0 is saved and restored as a full 128-bit value.
        /// </summary>
        public static unsafe void sub_002506A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002506a0, ctx, ram))
                return;

            // 002506a0	addiu $sp,$sp,-0x20        ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + -32);
            // 002506a4	sq $s0,0x10($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x10, ctx->GetVec(S0));
            // 002506a8	sd $ra,0x0($sp)            ; store to memory
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
            // 002506ac	jal 0x002535b0
            ctx->SetU64(RA, 0x002506b4);
            // 002506b0	addu $s0,$a0,$zero         ; CPU add/sub
            ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(0));
            // A0 is still the original argument here. Its copy in S0 is made in the delay slot
            // because A0 is not guaranteed to survive the call.
            sub_002535B0(ctx, ram); // jal 0x002535b0
            if (ctx->GetU64(V0) == ctx->GetU64(0))
            {
                // lq $s0,0x10($sp)           ; CPU load
                ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x10));
            }
            else
            {
                // lw $v0,0x140($s0)          ; CPU load
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 0x140));
                // A non-null +0x140 replaces the starting node. A null one leaves the walk
                // starting at the argument itself.
                if (ctx->GetU64(V0) != 0)
                {
                    ctx->SetU64(S0, ctx->GetU64(V0));
                }
                // S0 can only be zero at this point when the argument itself was zero and +0x140
                // gave nothing. In that case the loop is skipped.
                if (ctx->GetU64(S0) == ctx->GetU64(0))
                {
                    // lq $s0,0x10($sp)           ; CPU load
                    ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x10));
                }
                else
                {
                    // The loop visits every node at least once and stops on a null link. It keeps
                    // the node in S0 across each call, relying on S0 being callee-saved.
                    do
                    {
                        // jal 0x00200900
                        ctx->SetU64(RA, 0x002506d8);
                        // addu $a0,$s0,$zero         ; CPU add/sub
                        ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(0));
                        // The next link at +0x13c is read only after sub_00200900 returns.
                        // Whatever that callee leaves in the field decides the next node.
                        sub_00200900(ctx, ram); // jal 0x00200900
                        // lw $s0,0x13c($s0)          ; CPU load
                        ctx->SetS32(S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 0x13c));
                    } while (ctx->GetU64(S0) != ctx->GetU64(0));
                    // lq $s0,0x10($sp)           ; CPU load
                    ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x10));
                }
            }
            // ld $ra,0x0($sp)            ; CPU load
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
            // jr $ra                     ; jr $ra
            // addiu $sp,$sp,0x20         ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Computes two maxima over the same list walk as sub_002506A0. Through A1 it stores 1 +
        /// the largest signed high byte, and through A2 it stores 1 + the largest unsigned low
        /// byte, of the 16-bit field at +0x16 of each node's +0xe8 record. There is no stack frame,
        /// so nothing is saved.
        /// </summary>
        public static unsafe void sub_002506F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002506f8, ctx, ram))
                return;

            // Both outputs start at 1, which acts as a floor. A node whose computed value is 1 or
            // less never changes them.
            ctx->SetU64(V0, 0 + 1);
            ctx->SetU64(A3, ctx->GetU64(A0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(A2), ctx->GetU32(V0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(A1), ctx->GetU32(V0));
            // On return, A0 holds the last comparison result rather than the argument.
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0x140));
            if (ctx->GetU64(V0) != 0)
            {
                ctx->SetU64(A3, ctx->GetU64(V0));
            }
            // With no starting node, both outputs stay at 1.
            if (ctx->GetU64(A3) != 0)
            {
                ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A3) + 0xe8));
                while (true)
                {
                    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A1)));
                    ctx->SetZ32(V0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V1) + 0x16));
                    // Worked example: halfword 0x0203 gives high byte 2, stored as 3, and low byte
                    // 3, stored as 4. Halfword 0xFF05 gives high byte -1, which becomes 0 and
                    // loses to the floor of 1, and low byte 5, which becomes 6.
                    ctx->SetS32(V0, (int)ctx->GetU32(V0) << 16);
                    ctx->SetS32(V1, (int)ctx->GetU32(V0) >>> 16);
                    // The arithmetic shift keeps the sign, so a high byte of 0x80 or above counts
                    // as negative. The low byte is masked to 0..255 and is always non-negative.
                    ctx->SetS32(V0, ctx->GetS32(V0) >> 24);
                    ctx->SetU64(V1, ctx->GetU64(V1) & 255);
                    ctx->SetS32(V0, ctx->GetS32(V0) + 1);
                    // This is a signed comparison against the value currently stored through A1.
                    // The update happens only when the new candidate is strictly larger.
                    ctx->SetU64(A0, (ulong)((ctx->GetS64(A0) < ctx->GetS64(V0)) ? 1 : 0));
                    bool keepLow = ctx->GetU64(A0) == 0;
                    ctx->SetS32(V1, ctx->GetS32(V1) + 1);
                    if (!keepLow)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(A1), ctx->GetU32(V0));
                    }
                    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2)));
                    ctx->SetU64(V0, (ulong)((ctx->GetS64(V0) < ctx->GetS64(V1)) ? 1 : 0));
                    if (ctx->GetU64(V0) != 0)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(A2), ctx->GetU32(V1));
                    }
                    // The first node's +0xe8 record is loaded before the loop and each later
                    // node's at the bottom. Both loads must stay in step with this link read.
                    ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A3) + 0x13c));
                    if (ctx->GetU64(A3) == 0)
                    {
                        break;
                    }
                    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A3) + 0xe8));
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Returns in V0 the first node, starting at A0 and following +0x13c, whose +0xe8 pointer
        /// is non-null and whose signed 16-bit field at +0x3a is greater than zero. It returns 0
        /// when none matches or A0 is zero.
        /// </summary>
        public static unsafe void sub_00250770(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00250770, ctx, ram))
                return;

            if (ctx->GetU64(A0) != 0)
            {
                // lw $v0,0xe8($a0)           ; CPU load
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0xe8));
                while (true)
                {
                    if (ctx->GetU64(V0) == 0)
                    {
                        // lw $a0,0x13c($a0)          ; CPU load
                        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0x13c));
                    }
                    else
                    {
                        // lh $v0,0x3a($v0)           ; CPU load
                        ctx->SetS32(V0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V0) + 0x3A));
                        // The test is signed, so a raw value of 0xFFFF reads as -1 and the node is
                        // skipped just like one holding 0.
                        if (!(ctx->GetS64(V0) > 0))
                        {
                            // lw $a0,0x13c($a0)          ; CPU load
                            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0x13c));
                        }
                        else
                        {
                            // addu $v0,$a0,$zero         ; CPU add/sub
                            ctx->SetU64(V0, ctx->GetU64(A0) + ctx->GetU64(0));
                            // The match is returned directly. This routine builds no stack frame,
                            // so there is nothing to restore.
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
                            return;
                        }
                    }
                    if (ctx->GetU64(A0) == 0)
                    {
                        break;
                    }
                    // lw $v0,0xe8($a0)           ; CPU load
                    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0xe8));
                }
            }
            // addu $v0,$zero,$zero       ; CPU add/sub
            ctx->SetU64(V0, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Forwards to sub_002010F8 with A0 unchanged, A1 cut to its sign-extended low 16 bits, A2
        /// = A0 + 20, a fixed 32-bit value in A3, and T0 = 3. For example, A1 = 0x0001FFFF becomes
        /// -1.
        /// </summary>
        public static unsafe void sub_002507B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002507b0, ctx, ram))
                return;

            // 002507b0	addiu $sp,$sp,-0x10        ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + -16);
            // 002507b4	sll $a1,$a1,0x10           ; CPU shift
            ctx->SetS32(A1, (int)ctx->GetU32(A1) << 16);
            // 002507b8	lui $a3,0xebd8             ; CPU write
            ctx->SetS32(A3, -338165760);
            // 002507bc	sd $ra,0x0($sp)            ; store to memory
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
            // 002507c0	sra $a1,$a1,0x10           ; CPU shift
            ctx->SetS32(A1, ctx->GetS32(A1) >> 16);
            // 002507c4	addiu $a2,$a0,0x14         ; CPU add/sub
            ctx->SetS32(A2, ctx->GetS32(A0) + 20);
            // 002507c8	ori $a3,$a3,0xcab4         ; CPU logic
            ctx->SetU64(A3, ctx->GetU64(A3) | 51892);
            // 002507cc	jal 0x002010f8
            ctx->SetU64(RA, 0x002507d4);
            // 002507d0	addiu $t0,$zero,0x3        ; CPU add/sub
            ctx->SetS32(T0, 3);
            // T0 is set in the delay slot, so all five argument registers are ready before this
            // call.
            sub_002010F8(ctx, ram); // jal 0x002010f8
            // 002507d4	ld $ra,0x0($sp)            ; CPU load
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
            // 002507d8	jr $ra                     ; jr $ra
            // 002507dc	addiu $sp,$sp,0x10         ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Returns the word at +0x48, sign-extended into V0.
        /// </summary>
        public static unsafe void sub_00250800(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00250800, ctx, ram))
                return;

            // 00250800	lw $v0,0x48($a0)           ; CPU load
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0x48));
            // 00250804	jr $ra                     ; jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Stores A1 into the field at +0x48. A non-null old value that differs from A1 is first
        /// passed to sub_004525B8, and a non-null new value is afterwards passed to sub_00452638.
        /// </summary>
        public static unsafe void sub_00250808(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00250808, ctx, ram))
                return;

            // 00250808	addiu $sp,$sp,-0x30        ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + -48);
            // 0025080c	sq $s0,0x20($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x20, ctx->GetVec(S0));
            // 00250810	sq $s1,0x10($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x10, ctx->GetVec(S1));
            // 00250814	sd $ra,0x0($sp)            ; store to memory
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
            // 00250818	addu $s1,$a0,$zero         ; CPU add/sub
            ctx->SetU64(S1, ctx->GetU64(A0) + ctx->GetU64(0));
            // 0025081c	lw $a0,0x48($s1)           ; CPU load
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 0x48));
            // 00250820	beq $a0,$zero,0x00250838   ; CPU branch
            // 00250824	addu $s0,$a1,$zero         ; CPU add/sub
            ctx->SetU64(S0, ctx->GetU64(A1) + ctx->GetU64(0));
            // 00250828	beq $a0,$s0,0x00250838     ; CPU branch
            if (!(ctx->GetU64(A0) == ctx->GetU64(0)) && !(ctx->GetU64(A0) == ctx->GetU64(S0)))
            {
                // 00250830	jal 0x004525b8
                ctx->SetU64(RA, 0x00250838);
                // At this point the field at +0x48 still holds the old value. A0 is that old value
                // and A1 is still the new one.
                sub_004525B8(ctx, ram); // jal 0x004525b8
            }
            // 00250838	beq $s0,$zero,0x00250848   ; CPU branch
            // 0025083c	sw $s0,0x48($s1)           ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x48, ctx->GetU32(S0));
            // The store comes before this call, so sub_00452638 already sees the new value in the
            // field. This call runs even when the new value equals the old one.
            if (ctx->GetU64(S0) != 0) // beq $s0,$zero,0x00250848
            {
                // 00250840	jal 0x00452638
                ctx->SetU64(RA, 0x00250848);
                // 00250844	addu $a0,$s0,$zero         ; CPU add/sub
                ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(0));
                sub_00452638(ctx, ram); // jal 0x00452638
            }
            // 00250848	lq $s0,0x20($sp)           ; CPU load
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x20));
            // 0025084c	lq $s1,0x10($sp)           ; CPU load
            ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x10));
            // 00250850	ld $ra,0x0($sp)            ; CPU load
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
            // 00250854	jr $ra                     ; jr $ra
            // 00250858	addiu $sp,$sp,0x30         ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Initialises the record at A0 and returns its address in V0. S1 is the record, S0 =
        /// record + 4, and S2 = record + 8.
        /// </summary>
        public static unsafe void sub_00250860(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00250860, ctx, ram))
                return;

            // 00250860	addiu $sp,$sp,-0x50        ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + -80);
            // 00250864	lui $v0,0x4c               ; CPU write
            ctx->SetS32(V0, 4980736);
            // 00250868	sq $s1,0x30($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x30, ctx->GetVec(S1));
            // 0025086c	addiu $v0,$v0,-0x3d68      ; CPU add/sub
            ctx->SetS32(V0, ctx->GetS32(V0) + -15720);
            // 00250870	addu $s1,$a0,$zero         ; CPU add/sub
            ctx->SetU64(S1, ctx->GetU64(A0) + ctx->GetU64(0));
            // 00250874	sq $s0,0x40($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x40, ctx->GetVec(S0));
            // 00250878	sq $s2,0x20($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x20, ctx->GetVec(S2));
            // 0025087c	addiu $a2,$zero,0x10       ; CPU add/sub
            ctx->SetS32(A2, 16);
            // 00250880	sd $ra,0x10($sp)           ; store to memory
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 0x10, ctx->GetU64(RA));
            // 00250884	addiu $s2,$s1,0x8          ; CPU add/sub
            ctx->SetS32(S2, ctx->GetS32(S1) + 8);
            // 00250888	sw $zero,0x0($s1)          ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1), ctx->GetU32(0));
            // 0025088c	addu $a0,$s2,$zero         ; CPU add/sub
            ctx->SetU64(A0, ctx->GetU64(S2) + ctx->GetU64(0));
            // 00250890	sb $zero,0x4($s1)          ; store to memory
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(S1) + 0x4, (byte)ctx->GetU32(0));
            // 00250894	addu $a1,$zero,$zero       ; CPU add/sub
            ctx->SetU64(A1, ctx->GetU64(0) + ctx->GetU64(0));
            // 00250898	sw $v0,0x3c($s1)           ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x3c, ctx->GetU32(V0));
            // 0025089c	jal 0x0047c480             ; jal 0x0047c480
            ctx->SetU64(RA, 0x002508a4);
            // 002508a0	addiu $s0,$s1,0x4          ; CPU add/sub
            ctx->SetS32(S0, ctx->GetS32(S1) + 4);
            // This receives (record + 8, 0, 16). Afterwards the words at record + 8 and record +
            // 0xc are set to record + 8. For example, with the record at 0x1000, the value 0x1008
            // is written to both 0x1008 and 0x100c.
            sub_0047C480(ctx, ram); // jal 0x0047c480
            // 002508a4	sw $zero,0xc($s0)          ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0xc, ctx->GetU32(0));
            // 002508a8	addu $a0,$s0,$zero         ; CPU add/sub
            ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(0));
            // 002508ac	sw $s2,0x4($s0)            ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0x4, ctx->GetU32(S2));
            // 002508b0	sw $s2,0x8($s0)            ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0x8, ctx->GetU32(S2));
            // 002508b4	sb $zero,0x10($s0)         ; store to memory
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(S0) + 0x10, (byte)ctx->GetU32(0));
            // 002508b8	sw $zero,0x14($s0)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0x14, ctx->GetU32(0));
            // 002508bc	sw $zero,0x20($s1)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x20, ctx->GetU32(0));
            // 002508c0	sw $zero,0x24($s1)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x24, ctx->GetU32(0));
            // 002508c4	sw $zero,0x28($s1)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x28, ctx->GetU32(0));
            // 002508c8	sw $zero,0x2c($s1)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x2c, ctx->GetU32(0));
            // 002508cc	sw $zero,0x30($s1)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x30, ctx->GetU32(0));
            // 002508d0	sw $zero,0x34($s1)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x34, ctx->GetU32(0));
            // 002508d4	sw $zero,0x38($s1)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 0x38, ctx->GetU32(0));
            // 002508d8	jal 0x00258180             ; jal 0x00258180
            ctx->SetU64(RA, 0x002508e0);
            // 002508dc	lw $a1,0xc($s0)            ; CPU load
            ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 0xc));
            // A1 was loaded in the delay slot from record + 0x10, which was zeroed just before, so
            // this call always receives 0 as its second argument.
            sub_00258180(ctx, ram); // jal 0x00258180
            // 002508e0	sw $s2,0x8($s0)            ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0x8, ctx->GetU32(S2));
            // 002508e4	addiu $a0,$zero,0x334      ; CPU add/sub
            ctx->SetS32(A0, 820);
            // 002508e8	sw $s2,0x4($s0)            ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0x4, ctx->GetU32(S2));
            // 002508ec	sw $zero,0x14($s0)         ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0x14, ctx->GetU32(0));
            // 002508f0	sw $zero,0xc($s0)          ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0xc, ctx->GetU32(0));
            // 002508f4	jal 0x003c03b0             ; jal 0x003c03b0
            ctx->SetU64(RA, 0x002508fc);
            // 002508f8	sb $zero,0x10($s0)         ; store to memory
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(S0) + 0x10, (byte)ctx->GetU32(0));
            // The sub-record fields are written again after sub_00258180, so they hold the same
            // values as before the call whatever that callee changed.
            sub_003C03B0(ctx, ram); // jal 0x003c03b0
            // 002508fc	addu $a0,$v0,$zero         ; CPU add/sub
            ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(0));
            // 00250900	jal 0x0012a6b8             ; jal 0x0012a6b8
            ctx->SetU64(RA, 0x00250908);
            // 00250904	addu $a1,$zero,$zero       ; CPU add/sub
            ctx->SetU64(A1, ctx->GetU64(0) + ctx->GetU64(0));
            // The result of sub_0012A6B8 becomes the word at +0, which the reset and set routines
            // below call through via its table at +0x330.
            sub_0012A6B8(ctx, ram); // jal 0x0012a6b8
            // 00250908	sw $v0,0x0($s1)            ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1), ctx->GetU32(V0));
            // 0025090c	addu $v0,$s1,$zero         ; CPU add/sub
            ctx->SetU64(V0, ctx->GetU64(S1) + ctx->GetU64(0));
            // 00250910	lq $s0,0x40($sp)           ; CPU load
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x40));
            // 00250914	lq $s1,0x30($sp)           ; CPU load
            ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x30));
            // 00250918	lq $s2,0x20($sp)           ; CPU load
            ctx->SetVec(S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x20));
            // 0025091c	ld $ra,0x10($sp)           ; CPU load
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 0x10));
            // 00250920	jr $ra                     ; jr $ra
            // 00250924	addiu $sp,$sp,0x50         ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Resets the record at A0. It writes the same fixed value to +0x3c as the initialiser and
        /// releases the object at +0 through its table. If bit 0 of A1 is set, it finally passes
        /// the record to sub_003C0480.
        /// </summary>
        public static unsafe void sub_00250928(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00250928, ctx, ram))
                return;

            // 00250928	addiu $sp,$sp,-0x30        ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + -48);
            // 0025092c	lui $v0,0x4c               ; CPU write
            ctx->SetS32(V0, 4980736);
            // 00250930	sq $s0,0x20($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x20, ctx->GetVec(S0));
            // 00250934	addiu $v0,$v0,-0x3d68      ; CPU add/sub
            ctx->SetS32(V0, ctx->GetS32(V0) + -15720);
            // 00250938	sq $s1,0x10($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x10, ctx->GetVec(S1));
            // 0025093c	addu $s0,$a0,$zero         ; CPU add/sub
            ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(0));
            // 00250940	sd $ra,0x0($sp)            ; store to memory
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
            // 00250944	sw $v0,0x3c($s0)           ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0x3c, ctx->GetU32(V0));
            // 00250948	lw $a2,0x0($s0)            ; CPU load
            ctx->SetS32(A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0)));
            // 0025094c	beq $a2,$zero,0x0025096c   ; CPU branch
            // 00250950	addu $s1,$a1,$zero         ; CPU add/sub
            ctx->SetU64(S1, ctx->GetU64(A1) + ctx->GetU64(0));
            // A null word at +0 skips the table call. The table at +0x330 holds a signed 16-bit
            // offset at +8, added to the object pointer, and a function address at +0xc. The call
            // is made with A1 = 3.
            if (!(ctx->GetU64(A2) == ctx->GetU64(0))) // beq $a2,$zero,0x0025096c
            {
                // 00250954	lw $v0,0x330($a2)          ; CPU load
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2) + 0x330));
                // 00250958	addiu $a1,$zero,0x3        ; CPU add/sub
                ctx->SetS32(A1, 3);
                // 0025095c	lh $a0,0x8($v0)            ; CPU load
                ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V0) + 0x8));
                // 00250960	lw $v1,0xc($v0)            ; CPU load
                ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0) + 0xc));
                // 00250964	jalr $ra,$v1               ; jalr $ra,$v1
                // 00250968	addu $a0,$a2,$a0           ; CPU add/sub
                ctx->SetS32(A0, ctx->GetS32(A2) + ctx->GetS32(A0));
                var jumpTarget = ctx->GetU32(V1);
                ctx->SetU64(RA, 0x0025096c);
                RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
            }
            // 0025096c	sw $zero,0x0($s0)          ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0), ctx->GetU32(0));
            // 00250970	addiu $a0,$s0,0x4          ; CPU add/sub
            ctx->SetS32(A0, ctx->GetS32(S0) + 4);
            // 00250974	jal 0x00258180             ; jal 0x00258180
            ctx->SetU64(RA, 0x0025097c);
            // 00250978	lw $a1,0xc($a0)            ; CPU load
            ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 0xc));
            // The word at +0 is cleared before this call. This call gets A0 = record + 4 and A1 =
            // the word at record + 0x10.
            sub_00258180(ctx, ram); // jal 0x00258180
            // 0025097c	andi $v0,$s1,0x1           ; CPU logic
            ctx->SetU64(V0, ctx->GetU64(S1) & 1);
            // 00250980	beq $v0,$zero,0x00250990   ; CPU branch
            if (!(ctx->GetU64(V0) == ctx->GetU64(0))) // beq $v0,$zero,0x00250990
            {
                // 00250988	jal 0x003c0480             ; jal 0x003c0480
                ctx->SetU64(RA, 0x00250990);
                // 0025098c	addu $a0,$s0,$zero         ; CPU add/sub
                ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(0));
                sub_003C0480(ctx, ram); // jal 0x003c0480
            }
            // 00250990	lq $s0,0x20($sp)           ; CPU load
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x20));
            // 00250994	lq $s1,0x10($sp)           ; CPU load
            ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x10));
            // 00250998	ld $ra,0x0($sp)            ; CPU load
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
            // 0025099c	jr $ra                     ; jr $ra
            // 002509a0	addiu $sp,$sp,0x30         ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Replaces the word at +0 with A1. A non-null old value first gets its table call with A1
        /// = 3. There is no equality check, so storing the current value again still runs that call
        /// on it.
        /// </summary>
        public static unsafe void sub_002509A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002509a8, ctx, ram))
                return;

            // 002509a8	addiu $sp,$sp,-0x30        ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + -48);
            // 002509ac	sq $s0,0x20($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x20, ctx->GetVec(S0));
            // 002509b0	sq $s1,0x10($sp)           ; store to memory
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 0x10, ctx->GetVec(S1));
            // 002509b4	addu $s0,$a0,$zero         ; CPU add/sub
            ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(0));
            // 002509b8	sd $ra,0x0($sp)            ; store to memory
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
            // 002509bc	lw $a2,0x0($s0)            ; CPU load
            ctx->SetS32(A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0)));
            // 002509c0	beq $a2,$zero,0x002509e0   ; CPU branch
            // 002509c4	addu $s1,$a1,$zero         ; CPU add/sub
            ctx->SetU64(S1, ctx->GetU64(A1) + ctx->GetU64(0));
            // A1 was copied into S1 in the delay slot, because A1 is overwritten with 3 for the
            // table call.
            if (!(ctx->GetU64(A2) == ctx->GetU64(0))) // beq $a2,$zero,0x002509e0
            {
                // 002509c8	lw $v0,0x330($a2)          ; CPU load
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2) + 0x330));
                // 002509cc	addiu $a1,$zero,0x3        ; CPU add/sub
                ctx->SetS32(A1, 3);
                // 002509d0	lh $a0,0x8($v0)            ; CPU load
                ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V0) + 0x8));
                // 002509d4	lw $v1,0xc($v0)            ; CPU load
                ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0) + 0xc));
                // 002509d8	jalr $ra,$v1               ; jalr $ra,$v1
                // 002509dc	addu $a0,$a2,$a0           ; CPU add/sub
                ctx->SetS32(A0, ctx->GetS32(A2) + ctx->GetS32(A0));
                var jumpTarget = ctx->GetU32(V1);
                ctx->SetU64(RA, 0x002509e0);
                RuntimeDispatcher.CallIndirect(jumpTarget, ctx, ram);
            }
            // 002509e0	sw $s1,0x0($s0)            ; store to memory
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0), ctx->GetU32(S1));
            // 002509e4	lq $s0,0x20($sp)           ; CPU load
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x20));
            // 002509e8	lq $s1,0x10($sp)           ; CPU load
            ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 0x10));
            // 002509ec	ld $ra,0x0($sp)            ; CPU load
            ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
            // 002509f0	jr $ra                     ; jr $ra
            // 002509f4	addiu $sp,$sp,0x30         ; CPU add/sub
            ctx->SetS32(SP, ctx->GetS32(SP) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }

        /// <summary>
        /// Returns the word at +0, sign-extended into V0.
        /// </summary>
        public static unsafe void sub_002509F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002509f8, ctx, ram))
                return;

            // 002509f8	lw $v0,0x0($a0)            ; CPU load
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0)));
            // 002509fc	jr $ra                     ; jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
            return;
        }
    }
}
