/*
 * Two routines that work on an emulated MIPS register state (ctx) and guest memory (ram). Each
 * takes an object in $4 and a second pointer in $5, and does nothing past its prologue and
 * epilogue when the word at object+72 is zero. Both choose a handler with the same rule on
 * object+880 and object+896, then call it through a slot table whose entries pair a signed 16-bit
 * adjustment with a target word; the adjustment is added to a base pointer to form $4.
 * sub_00182AB8 builds a 60-byte block on its stack frame and hands it to sub_00182950. Depending
 * on whether the float at object+0 is below 1.0, it then either calls more table slots or walks a
 * linked list through sub_00115E60. sub_00182CB8 walks a counted array of 16-byte records and
 * makes two table calls for each record not flagged to be skipped.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_00182AB8 @ 0x182AB8
    public static void sub_00182AB8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry runs before any guest state changes, and a true result returns at once. That
        // path must skip the epilogue, which would otherwise add 160 to $29 with no matching
        // subtract. The 160-byte frame holds $16–$20 as 128-bit quadwords at $sp+144 down to
        // $sp+80 and $31 as a doubleword at $sp+64. The area from $sp+0 to $sp+59 is left for the
        // argument block built below. $17 copies the object from $4 before the word at object+72
        // is read through it.
        if (RuntimeDispatcher.CheckEntry(0x00182AB8u, ctx, ram)) return;
        // addiu $sp,$sp,-0x0000000a0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        // sq $16,0x00000090($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(16));
        // sq $17,0x00000080($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(17));
        // sq $18,0x00000070($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(18));
        // daddu $17,$4,$0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $19,0x00000060($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(19));
        // sq $20,0x00000050($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(20));
        // sd $31,0x00000040($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31));
        // lw $2,0x00000048($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 72u));
        {
            // beq $2,$0,0x00183598
            bool condbd_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // daddu $16,$5,$0
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // Reached only when the word at object+72 is nonzero; otherwise control drops straight
            // to the epilogue. $16 = $5 was set in the delay slot, so it holds the second argument
            // on both paths. The float at object+0 goes into $f0 and is compared with 1.0, whose
            // bits 0x3F800000 are built by lui in $1 and moved to $f1.
            if (!condbd_1)
            {
                // lwc1 $f0,0x00000000($17)
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                // lui $1,0x3f80
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                // c.lt.s $f0,$f1
                (*ctx).Cop1Condition = Ps2Float.CompareLt(ref (*ctx).F[0], ref (*ctx).F[1]);
                // $20 becomes a 0/1 flag: it is set to 1 and cleared only when the compare is
                // false. For example, 0.5 gives $20 = 1, while 1.0 or 2.0 gives $20 = 0. The code
                // then fills all fifteen words from $sp+0 to $sp+56. It stores 0x2000 at +4, the
                // 1.0 bits at +36, the constant 0x00182FB8 built by lui/addiu at +40, 4 at +56,
                // object+28 at +20 and the object itself at +32, and writes zero everywhere else.
                // $18 and $19 both hold object+28.
                bool cond_5 = (*ctx).Cop1Condition;
                // addiu $20,$0,0x00000001
                (*ctx).SetS32(20, 1);
                // bc1t 0x00183418
                if (!cond_5)
                {
                    // daddu $20,$0,$0
                    (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
                // lui $2,0x0018
                (*ctx).SetS32(2, 1572864);
                // addiu $18,$17,0x0000001c
                (*ctx).SetS32(18, (*ctx).GetS32(17) + 28);
                // addiu $2,$2,0x00002fb8
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 12216);
                // addiu $3,$0,0x00002000
                (*ctx).SetS32(3, 8192);
                // addiu $4,$0,0x00000004
                (*ctx).SetS32(4, 4);
                // daddu $19,$18,$0
                (*ctx).SetU64(19, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // sw $3,0x00000004($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
                // swc1 $f1,0x00000024($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetFpuBits(1));
                // sw $4,0x00000038($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 56u, (*ctx).GetU32(4));
                // sw $2,0x00000028($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40u, (*ctx).GetU32(2));
                // sw $0,0x00000000($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                // sw $0,0x00000008($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
                // sw $0,0x0000000c($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetU32(0));
                // sw $0,0x00000010($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));
                // sw $0,0x00000018($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetU32(0));
                // sw $0,0x0000001c($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 28u, (*ctx).GetU32(0));
                // sw $0,0x0000002c($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 44u, (*ctx).GetU32(0));
                // sw $0,0x00000030($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(0));
                // sw $0,0x00000034($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetU32(0));
                // sw $18,0x00000014($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(18));
                {
                    // beq $20,$0,0x00183470
                    bool condbd_2 = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                    // sw $17,0x00000020($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(17));
                    // condbd_2 is the beq test, so this block runs only when $20 is nonzero,
                    // meaning the float at offset 0 is below 1.0. The store to +32 sits
                    // in the delay slot and happens on both paths. After the selected handler,
                    // slot 368 is always called with $5 = $18 + 52 (object + 80), then slot 616
                    // with $f12 = float at offset 0.
                    if (!condbd_2)
                    {
                        // lw $2,0x00000370($17)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 880u));
                        // lw $3,0x00000024($2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 36u));
                        // beq $3,$0,0x001834d0
                        bool condbd_4 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                        // Taken when the word at +36 of the object that object+880 points to is
                        // zero. Slot 240 of the table whose address is the word at $16+96 is
                        // called with $5 = object+576 and $6 = 1. Each slot is a signed halfword
                        // followed four bytes later by the target word. The sign-extended halfword
                        // is added to $16 to give $4: a halfword of -8 with $16 = 0x1000 passes
                        // 0xFF8. $31 is loaded with a return address before every CallIndirect.
                        if (condbd_4)
                        {
                            // lw $2,0x00000060($16)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                            // addiu $5,$17,0x00000240
                            (*ctx).SetS32(5, (*ctx).GetS32(17) + 576);
                            // addiu $6,$0,0x00000001
                            (*ctx).SetS32(6, 1);
                            // lh $4,0x000000f0($2)
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                            // lw $3,0x000000f4($2)
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                            // addu $2,$3,$0
                            uint target_1 = (*ctx).GetU32(3);
                            // addu $4,$4,$16
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                            // lui $31,0x0018
                            (*ctx).SetU64(31, 1584080ul);
                            // jalr $2
                            RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
                            // nop (delay)
                            // lw $2,0x00000060($16)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                        }
                        else
                        {
                            // lw $6,0x000002ec($17)
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 748u));
                            // beq $6,$0,0x001834bc
                            bool condbd_7 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                            // lw $5,0x000002d8($17)
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 728u));
                            // $5 gets the word at object+728 in the delay slot, so it is set on
                            // both sub-paths. $6 becomes the word at +24 of the object that
                            // object+748 points to when that pointer is nonzero, and 0 otherwise,
                            // so a null pointer is passed on as zero instead of being read
                            // through.
                            if (!condbd_7)
                            {
                                // lw $6,0x00000018($6)
                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));
                            }
                            else
                            {
                                // daddu $6,$0,$0
                                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            }
                            // lw $2,0x00000380($17)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 896u));
                            // beq $2,$0,0x00183520
                            bool condbd_8 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            // lw $2,0x00000060($16)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                            // A nonzero word at object+896 selects slot 224 (halfword at +224,
                            // target at +228), and zero selects slot 240, the same slot the other
                            // branch calls. The table pointer in $2 was reloaded from $16+96 in
                            // this test's delay slot, so both choices index through it. $5 and $6
                            // from above reach the handler without further change.
                            if (!condbd_8)
                            {
                                // lh $4,0x000000e0($2)
                                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224u));
                                // lw $3,0x000000e4($2)
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228u));
                            }
                            else
                            {
                                // lh $4,0x000000f0($2)
                                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                                // lw $3,0x000000f4($2)
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                            }
                            // addu $2,$3,$0
                            uint target_2 = (*ctx).GetU32(3);
                            // addu $4,$4,$16
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                            // lui $31,0x0018
                            (*ctx).SetU64(31, 1584048ul);
                            // jalr $2
                            RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
                            // nop (delay)
                            // lw $2,0x00000060($16)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                        }
                        // addiu $5,$18,0x00000034
                        (*ctx).SetS32(5, (*ctx).GetS32(18) + 52);
                        // lh $4,0x00000170($2)
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 368u));
                        // lw $3,0x00000174($2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 372u));
                        // addu $2,$3,$0
                        uint target_3 = (*ctx).GetU32(3);
                        // addu $4,$4,$16
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                        // lui $31,0x0018
                        (*ctx).SetU64(31, 1584104ul);
                        // jalr $2
                        RuntimeDispatcher.CallIndirect(target_3, ctx, ram);
                        // nop (delay)
                        // lw $2,0x00000060($16)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                        // lwc1 $f12,0x00000000($17)
                        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                        // lh $4,0x00000268($2)
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 616u));
                        // lw $3,0x0000026c($2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 620u));
                        // addu $2,$3,$0
                        uint target_4 = (*ctx).GetU32(3);
                        // addu $4,$4,$16
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                        // lui $31,0x0018
                        (*ctx).SetU64(31, 1584128ul);
                        // jalr $2
                        RuntimeDispatcher.CallIndirect(target_4, ctx, ram);
                        // nop (delay)
                    }
                    // daddu $4,$17,$0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // daddu $5,$16,$0
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // daddu $6,$29,$0
                    (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // daddu $7,$20,$0
                    (*ctx).SetU64(7, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    // lui $31,0x0018
                    (*ctx).SetU64(31, 1584152ul);
                    // daddu $8,$19,$0
                    (*ctx).SetU64(8, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    // jal 0x00182950
                    sub_00182950(ctx, ram);
                    // nop (delay)
                    // bne $20,$0,0x001834f0
                    bool condbd_16 = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                    // This runs on the opposite condition to the handler block above. It re-reads the
                    // float at offset 0 after sub_00182950, since that call may have changed it.
                    // When the value is not exactly 1.0, slot 616 is called again; $f12 still
                    // holds the 1.0 loaded for the compare, so that is its argument.
                    if (condbd_16)
                    {
                        // lwc1 $f0,0x00000000($17)
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                        // lui $1,0x3f80
                        (*ctx).SetS32(1, 1065353216);
                        (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                        // c.eq.s $f0,$f12
                        (*ctx).Cop1Condition = Ps2Float.CompareEq(ref (*ctx).F[0], ref (*ctx).F[12]);
                        // bc1f 0x001834dc
                        if (!(*ctx).Cop1Condition)
                        {
                            // lw $2,0x00000060($16)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                            // lh $4,0x00000268($2)
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 616u));
                            // lw $3,0x0000026c($2)
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 620u));
                            // addu $2,$3,$0
                            uint target_5 = (*ctx).GetU32(3);
                            // addu $4,$4,$16
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(16));
                            // lui $31,0x0018
                            (*ctx).SetU64(31, 1584212ul);
                            // jalr $2
                            RuntimeDispatcher.CallIndirect(target_5, ctx, ram);
                            // nop (delay)
                        }
                        // lw $4,0x000003a8($17)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 936u));
                        // beq $4,$0,0x001834ec
                        bool condbd_17 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                        // daddu $16,$4,$0
                        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                        // Reached when $20 is 0. Before this, sub_00182950 was called for either
                        // flag value with $4 = object, $5 = $16, $6 = $sp (the 60-byte block), $7
                        // = $20 and $8 = object+28 from $19. The word at object+936 heads a list.
                        // $16 takes it in the delay slot and so no longer holds the second
                        // argument, which nothing reads again before the epilogue restores $16. A
                        // zero head skips the walk entirely.
                        if (!condbd_17)
                        {
                            // lw $4,0x00000000($16)
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                            // Each pass calls sub_00115E60 with $4 = the node's first word, $5 =
                            // object+704, $6 = object+640, $7 = object+28, $f12 = 0.0 and $f13 =
                            // 1.0, then follows the next pointer at node+8. The argument registers
                            // are rebuilt on every pass, so nothing relies on them surviving the
                            // call. Example: head A with A+8 = B and B+8 = 0 makes two calls, the
                            // first with A's first word and the second with B's.
                            while (true)
                            {
                                // addiu $5,$17,0x000002c0
                                (*ctx).SetS32(5, (*ctx).GetS32(17) + 704);
                                // mtc1 $0,$f12
                                (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                                // addiu $6,$17,0x00000280
                                (*ctx).SetS32(6, (*ctx).GetS32(17) + 640);
                                // lui $1,0x3f80
                                (*ctx).SetS32(1, 1065353216);
                                (*ctx).SetFpuBits(13, (*ctx).GetU32(1));
                                // lui $31,0x0018
                                (*ctx).SetU64(31, 1584268ul);
                                // daddu $7,$19,$0
                                (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                // jal 0x00115e60
                                sub_00115E60(ctx, ram);
                                // nop (delay)
                                // lw $16,0x00000008($16)
                                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                                // beq $16,$0,0x00183498
                                if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                                {
                                    // A zero next pointer ends the walk. $4 is loaded from a node
                                    // only after the node is known to be nonzero, so the walk
                                    // never reads through a null link.
                                    break;
                                }
                                // lw $4,0x00000000($16)
                                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                            }
                        }
                    }
                }
            }
        }
        // lq $16,0x00000090($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        // lq $17,0x00000080($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        // lq $18,0x00000070($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        // lq $19,0x00000060($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        // lq $20,0x00000050($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        // ld $31,0x00000040($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        // jr $31
        // addiu $29,$29,0x000000a0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        // All six saved registers are reloaded and $29 is raised by 160 before this call, so the
        // caller gets $16–$20 and the stack pointer back as they were on entry. OnReturn is given
        // the return address read back from $sp+64.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // sub_00182CB8 @ 0x182CB8
    public static void sub_00182CB8(CpuContext* ctx, byte* ram)
    {
        // This routine uses the same entry guard as sub_00182AB8. The frame is 64 bytes: $31 is
        // stored as a doubleword at $sp+0 and $18, $17, $16 as quadwords at +16, +32 and +48, and
        // nothing else is stored on it. $16 takes the object from $4 before the word at object+72
        // is read, and $18 takes the second argument from $5 in the delay slot.
        if (RuntimeDispatcher.CheckEntry(0x00182CB8u, ctx, ram)) return;
        // addiu $sp,$sp,-0x0000040
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // sq $16,0x00000030($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        // sq $18,0x00000010($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        // daddu $16,$4,$0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $17,0x00000020($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        // sd $31,0x00000000($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // lw $2,0x00000048($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 72u));
        {
            // beq $2,$0,0x00183944
            bool condbd_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // daddu $18,$5,$0
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // A nonzero word at object+72 gates all work, as in sub_00182AB8. The handler is
            // chosen by the same rule on the word at +36 of the object pointed to by object+880.
            // Here, though, the slot table and the $4 base come from the object whose pointer is
            // stored at $18+152, not from $18 itself.
            if (!condbd_1)
            {
                // lw $2,0x00000370($16)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 880u));
                // lw $3,0x00000024($2)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 36u));
                // beq $3,$0,0x001838a4
                bool condbd_3 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                // Slot 240 of the table at (word at $18+152)+96 is called with $5 = object+576, $6
                // = 1, and $4 = that base plus the slot's sign-extended halfword. Afterwards $17
                // is loaded with the count at object+68. Both branches end with this same load, so
                // the loop below sees the count whichever handler ran.
                if (condbd_3)
                {
                    // lw $7,0x00000098($18)
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152u));
                    // addiu $5,$16,0x00000240
                    (*ctx).SetS32(5, (*ctx).GetS32(16) + 576);
                    // addiu $6,$0,0x00000001
                    (*ctx).SetS32(6, 1);
                    // lw $2,0x00000060($7)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                    // lh $4,0x000000f0($2)
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                    // lw $3,0x000000f4($2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                    // addu $2,$3,$0
                    uint target_1 = (*ctx).GetU32(3);
                    // addu $4,$4,$7
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(7));
                    // lui $31,0x0018
                    (*ctx).SetU64(31, 1584472ul);
                    // jalr $2
                    RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
                    // nop (delay)
                    // lw $17,0x00000044($16)
                    (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 68u));
                }
                else
                {
                    // lw $6,0x000002ec($16)
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 748u));
                    // beq $6,$0,0x00183890
                    bool condbd_6 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    // lw $5,0x000002d8($16)
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 728u));
                    // $5 gets the word at object+728 in the delay slot and is set on both
                    // sub-paths. $6 becomes the word at +24 of the object that object+748 points
                    // to, or 0 when that pointer is null.
                    if (!condbd_6)
                    {
                        // lw $6,0x00000018($6)
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));
                    }
                    else
                    {
                        // daddu $6,$0,$0
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    // lw $2,0x00000380($16)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 896u));
                    // beq $2,$0,0x001838f4
                    bool condbd_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    // lw $7,0x00000098($18)
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152u));
                    // A nonzero word at object+896 picks slot 224, and zero picks slot 240. $7,
                    // the base read from $18+152, was loaded in the delay slot of this test, so
                    // both sub-paths read their table through it and add it to the halfword.
                    if (!condbd_7)
                    {
                        // lw $2,0x00000060($7)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                        // lh $4,0x000000e0($2)
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224u));
                        // lw $3,0x000000e4($2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228u));
                    }
                    else
                    {
                        // lw $2,0x00000060($7)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                        // lh $4,0x000000f0($2)
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                        // lw $3,0x000000f4($2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                    }
                    // addu $2,$3,$0
                    uint target_2 = (*ctx).GetU32(3);
                    // addu $4,$4,$7
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(7));
                    // lui $31,0x0018
                    (*ctx).SetU64(31, 1584436ul);
                    // jalr $2
                    RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
                    // nop (delay)
                    // lw $17,0x00000044($16)
                    (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 68u));
                }
                // beq $17,$0,0x00183944
                bool condbd_14 = !((*ctx).GetU64(17) == (*ctx).GetU64(0));
                // lw $16,0x00000040($16)
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 64u));
                // Entered only when the count in $17 is nonzero. $16 was loaded from object+64 in
                // the delay slot and points at the first of an array of 16-byte records. Skipping
                // on a zero count matters because the do-while body would otherwise run once,
                // leave $17 at -1, and keep going.
                if (condbd_14)
                {
                    // condbd_loop holds the bne result taken before the delay-slot step advances
                    // $16 by 16. As a result, the pointer moves on to the next record on every
                    // pass, including the last one.
                    bool condbd_loop;
                    // Every pass decrements $17 exactly once, whichever of the three paths it
                    // takes, so the loop visits exactly as many records as the count from
                    // object+68. Example: a count of 3 with the array at 0x2000 visits 0x2000,
                    // 0x2010 and 0x2020, then stops with $17 = 0 and $16 = 0x2030.
                    do
                    {
                        // lw $2,0x00000008($16)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                        // andi $2,$2,0x00000801
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 2049ul);
                        // bne $2,$0,0x00183978
                        bool condbd_20 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        // A record whose word at +8 has bit 0 or bit 11 set (mask 0x801) is
                        // skipped, and only the count drops. Example: 0x001 or 0x800 skips, 0x802
                        // masks to 0x800 and skips, and 0x002 masks to 0 and goes on to the next
                        // test.
                        if (condbd_20)
                        {
                            // addiu $17,$17,0xffffffffffffffff
                            (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                        }
                        else
                        {
                            // lhu $2,0x00000002($16)
                            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 2u));
                            // andi $2,$2,0x00000008
                            (*ctx).SetU64(2, (*ctx).GetU64(2) & 8ul);
                            // bne $2,$0,0x001839c4
                            bool condbd_22 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            // Second skip test: bit 3 (mask 8) of the halfword at record+2. lhu
                            // zero-extends the halfword, so only that single bit decides the
                            // outcome, whatever the halfword's sign. A record that passes both
                            // tests has its word at +4 taken as $3. That word, with bit 0 set, is
                            // stored at $18+168, and $5 is set to the base from $18+152 for the
                            // first call.
                            if (condbd_22)
                            {
                                // addiu $17,$17,0xffffffffffffffff
                                (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                            }
                            else
                            {
                                // lw $3,0x00000004($16)
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                                // lw $5,0x00000098($18)
                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152u));
                                // ori $2,$3,0x00000001
                                (*ctx).SetU64(2, (*ctx).GetU64(3) | 1ul);
                                // sw $2,0x000000a8($18)
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 168u, (*ctx).GetU32(2));
                                // lw $4,0x00000014($3)
                                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                                // bne $4,$0,0x001839f4
                                bool condbd_24 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                                // daddu $6,$4,$0
                                (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                                // Runs only when the word at $3+20 is zero. $6 was cleared in the
                                // delay slot and is then replaced by the word at +20 of the object
                                // at $3+24, if that pointer is nonzero. So $6 ends as the word at
                                // $3+20, otherwise that object's word at +20, otherwise 0.
                                if (!condbd_24)
                                {
                                    // lw $2,0x00000018($3)
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24u));
                                    // beq $2,$0,0x001839f8
                                    bool condbd_25 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                    // daddu $6,$0,$0
                                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    // Whatever $6 ends as, it is both the base added to the
                                    // halfword of slot 24 in the table whose address is the word
                                    // at $6+76, and the pointer to that table. The second call
                                    // reloads $6 from $18+152 and uses slot 192 of the table at
                                    // $6+96, with $5 = the word at record+12. The count drops only
                                    // after both calls return.
                                    if (!condbd_25)
                                    {
                                        // lw $6,0x00000014($2)
                                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
                                    }
                                }
                                // lw $2,0x0000004c($6)
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 76u));
                                // lh $4,0x00000018($2)
                                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 24u));
                                // lw $3,0x0000001c($2)
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28u));
                                // addu $2,$3,$0
                                uint target_3 = (*ctx).GetU32(3);
                                // addu $4,$4,$6
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(6));
                                // lui $31,0x0018
                                (*ctx).SetU64(31, 1584584ul);
                                // jalr $2
                                RuntimeDispatcher.CallIndirect(target_3, ctx, ram);
                                // nop (delay)
                                // lw $6,0x00000098($18)
                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152u));
                                // lw $5,0x0000000c($16)
                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                                // lw $2,0x00000060($6)
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 96u));
                                // lh $4,0x000000c0($2)
                                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192u));
                                // lw $3,0x000000c4($2)
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196u));
                                // addu $2,$3,$0
                                uint target_4 = (*ctx).GetU32(3);
                                // addu $4,$4,$6
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(6));
                                // lui $31,0x0018
                                (*ctx).SetU64(31, 1584612ul);
                                // jalr $2
                                RuntimeDispatcher.CallIndirect(target_4, ctx, ram);
                                // nop (delay)
                                // addiu $17,$17,0xffffffffffffffff
                                (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                            }
                        }
                        // bne $17,$0,0x00183954
                        condbd_loop = !((*ctx).GetU64(17) == (*ctx).GetU64(0));
                        // delay slot
                        // addiu $16,$16,0x00000010
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 16);
                    }
                    while (condbd_loop);
                }
            }
        }
        // lq $16,0x00000030($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // lq $17,0x00000020($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // lq $18,0x00000010($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // ld $31,0x00000000($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // jr $31
        // addiu $29,$29,0x00000040
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // The three saved quadwords and $31 are reloaded and $29 moves back up by 64 before
        // OnReturn. $16, $17 and $18, used here as object and record pointer, count, and second
        // argument, therefore reach the caller as they were on entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
