using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Replays one routine. $a0 is the object and is kept in $s0. $a1 is the receiver and is kept
    /// in $s1. Register 0 always reads as zero, so comparisons against it are zero tests.
    /// </summary>
    public static unsafe void sub_0017F378(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled this address, the body is skipped. Nothing
        // has been pushed yet, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x0017F378, ctx, ram)) return;
        // 64-byte frame: $s0 at 0x30, $s1 at 0x20, $s2 at 0x10, $ra at 0x0. The saved registers
        // use 128-bit stores so their upper halves survive too.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $sp, $sp, -0x40
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48 /* 0x30*/, ctx->GetVec(16)); // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32 /* 0x20*/, ctx->GetVec(17)); // sq $s1, 0x20($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16 /* 0x10*/, ctx->GetVec(18)); // sq $s2, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $ra, 0x0($sp)
        // A zero word at 0x17C skips all work and goes straight to the restore.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 380)); // lw $v0, 0x17c($s0)
        bool comparisonResult = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s1, $a1, $zero
        if (!comparisonResult)
        {
            // The callback address is at 0x48 and its argument at 0x44. With no callback, $v0 is
            // forced to 0, which counts the same as a callback that returned 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72 /* 0x48*/)); // lw $v0, 0x48($s0)
            comparisonResult = ctx->GetU64(2) == ctx->GetU64(0);
            if (comparisonResult)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
            }
            else
            {
                uint calleeTarget0 = ctx->GetU32(2);
                // $ra must hold the resume address before the call because the callee returns
                // through it.
                ctx->SetU64(31, 0x17F3B0ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68 /* 0x44*/)); // lw $a0, 0x44($s0)
                RuntimeDispatcher.CallIndirect(calleeTarget0, ctx, ram);
            }
            comparisonResult = ctx->GetU64(2) != ctx->GetU64(0);
            // The rest runs only when the result in $v0 is zero.
            if (!comparisonResult)
            {
                // Stays true unless the target at 0x80 is non-null, has a nonzero word at 0x18 and
                // has bit 1 set in word 0. In that case the default is skipped even when the
                // target is already linked.
                bool selectDefaultTarget = true;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128 /* 0x80*/)); // lw $a1, 0x80($s0)
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24 /* 0x18*/)); // lw $v0, 0x18($a1)
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0 /* 0x0*/)); // lw $v0, 0x0($a1)
                        // Shift then mask tests bit 1. For example, 6 becomes 3 and then 1. The
                        // sign from the arithmetic shift is lost in the mask.
                        ctx->SetS32(2, ctx->GetS32(2) >> 1); // sra $v0, $v0, 1
                        ctx->SetU64(2, ctx->GetU64(2) & 1); // andi $v0, $v0, 0x1
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            selectDefaultTarget = false;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180 /* 0xb4*/)); // lw $v0, 0xb4($s1)
                            comparisonResult = ctx->GetU64(2) == ctx->GetU64(5);
                            // Read before the branch. It later chooses the 0xE0/0xE4 pair or the
                            // 0xF0/0xF4 pair.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 884 /* 0x374*/)); // lw $v1, 0x374($s0)
                            if (!comparisonResult)
                            {
                                // The links at 0xAC and 0xB4 are set exclusively, and the default
                                // path reverses this, so at most one is left nonzero.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172 /* 0xac*/, ctx->GetU32(0)); // sw $zero, 0xac($s1)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180 /* 0xb4*/, ctx->GetU32(5)); // sw $a1, 0xb4($s1)
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44 /* 0x2c*/)); // lw $a2, 0x2c($a1)
                                comparisonResult = ctx->GetU64(6) == ctx->GetU64(0);
                                // $a1 is overwritten only after 0x2C has been read through it.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24 /* 0x18*/)); // lw $a1, 0x18($a1)
                                if (!comparisonResult)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24 /* 0x18*/)); // lw $a2, 0x18($a2)
                                }
                                else
                                {
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
                                }
                                comparisonResult = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152 /* 0x98*/)); // lw $a3, 0x98($s1)
                                if (!comparisonResult)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96 /* 0x60*/)); // lw $v0, 0x60($a3)
                                    // Each pair holds a signed halfword added to $a3 to form $a0,
                                    // and a word that is the call target. For example, 0xFFF0 adds
                                    // -16.
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224 /* 0xe0*/)); // lh $a0, 0xe0($v0)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228 /* 0xe4*/)); // lw $v1, 0xe4($v0)
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96 /* 0x60*/)); // lw $v0, 0x60($a3)
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240 /* 0xf0*/)); // lh $a0, 0xf0($v0)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244 /* 0xf4*/)); // lw $v1, 0xf4($v0)
                                }
                                uint calleeTarget1 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x17F43Cul);
                                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $a0, $a3, $a0
                                RuntimeDispatcher.CallIndirect(calleeTarget1, ctx, ram);
                            }
                        }
                    }
                }
                if (selectDefaultTarget)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172 /* 0xac*/)); // lw $v0, 0xac($s1)
                    // The default target is the object address plus 0x90. For example, 0x200000
                    // gives 0x200090. If 0xAC already points there, no notification is sent.
                    ctx->SetS32(3, ctx->GetS32(16) + 144); // addiu $v1, $s0, 0x90
                    comparisonResult = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // addu $a1, $v1, $zero
                    if (!comparisonResult)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180 /* 0xb4*/, ctx->GetU32(0)); // sw $zero, 0xb4($s1)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172 /* 0xac*/, ctx->GetU32(3)); // sw $v1, 0xac($s1)
                        ctx->SetS32(6, 1); // addiu $a2, $zero, 1
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152 /* 0x98*/)); // lw $a3, 0x98($s1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96 /* 0x60*/)); // lw $v0, 0x60($a3)
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240 /* 0xf0*/)); // lh $a0, 0xf0($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244 /* 0xf4*/)); // lw $v1, 0xf4($v0)
                        uint calleeTarget2 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x17F474ul);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $a0, $a3, $a0
                        RuntimeDispatcher.CallIndirect(calleeTarget2, ctx, ram);
                    }
                }
                // The count is read before $s0 is replaced by the list base, because both reads go
                // through the old $s0.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376 /* 0x178*/)); // lw $s2, 0x178($s0)
                comparisonResult = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372 /* 0x174*/)); // lw $s0, 0x174($s0)
                // The loop is a do-while, so a zero count must skip it here. Otherwise it would
                // run with the count going negative.
                if (!comparisonResult)
                {
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8 /* 0x8*/)); // lw $v0, 0x8($s0)
                        // An entry with bit 0 or bit 11 set is skipped. Every path still
                        // decrements the count exactly once.
                        ctx->SetU64(2, ctx->GetU64(2) & 2049); // andi $v0, $v0, 0x801
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + -1); // addiu $s2, $s2, -0x1
                        }
                        else
                        {
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2 /* 0x2*/)); // lhu $v0, 0x2($s0)
                            ctx->SetU64(2, ctx->GetU64(2) & 8); // andi $v0, $v0, 0x8
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(18, ctx->GetS32(18) + -1); // addiu $s2, $s2, -0x1
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4 /* 0x4*/)); // lw $v1, 0x4($s0)
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152 /* 0x98*/)); // lw $a1, 0x98($s1)
                                // Stores the entry's pointer at 0xA8 with bit 0 set. For example,
                                // 0x1234560 becomes 0x1234561.
                                ctx->SetU64(2, ctx->GetU64(3) | 1); // ori $v0, $v1, 0x1
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168 /* 0xa8*/, ctx->GetU32(2)); // sw $v0, 0xa8($s1)
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20 /* 0x14*/)); // lw $a0, 0x14($v1)
                                comparisonResult = ctx->GetU64(4) != ctx->GetU64(0);
                                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // addu $a2, $a0, $zero
                                // If word 0x14 is zero, $a2 falls back to word 0x14 of the object
                                // at 0x18, or to 0 when that object pointer is null.
                                if (!comparisonResult)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24 /* 0x18*/)); // lw $v0, 0x18($v1)
                                    comparisonResult = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
                                    if (!comparisonResult)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20 /* 0x14*/)); // lw $a2, 0x14($v0)
                                    }
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 76 /* 0x4c*/)); // lw $v0, 0x4c($a2)
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24 /* 0x18*/)); // lh $a0, 0x18($v0)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28 /* 0x1c*/)); // lw $v1, 0x1c($v0)
                                uint calleeTarget5 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x17F4E0ul);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $a0, $a2, $a0
                                RuntimeDispatcher.CallIndirect(calleeTarget5, ctx, ram);
                                // $a2 is reloaded because the call may change argument registers.
                                // $s0, $s1 and $s2 are preserved across calls, which keeps the
                                // loop state intact.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152 /* 0x98*/)); // lw $a2, 0x98($s1)
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12 /* 0xc*/)); // lw $a1, 0xc($s0)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96 /* 0x60*/)); // lw $v0, 0x60($a2)
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192 /* 0xc0*/)); // lh $a0, 0xc0($v0)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196 /* 0xc4*/)); // lw $v1, 0xc4($v0)
                                uint calleeTarget6 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x17F4FCul);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $a0, $a2, $a0
                                RuntimeDispatcher.CallIndirect(calleeTarget6, ctx, ram);
                                ctx->SetS32(18, ctx->GetS32(18) + -1); // addiu $s2, $s2, -0x1
                            }
                        }
                        // The test is taken before advancing. Entries are 16 bytes apart, so a
                        // count of 3 at 0x300000 visits 0x300000, 0x300010 and 0x300020.
                        comparisonResult = ctx->GetU64(18) != ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(16) + 16); // addiu $s0, $s0, 0x10
                    } while (comparisonResult);
                }
            }
        }
        // Restores from the same offsets the saves used, then returns through the restored $ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48 /* 0x30*/)); // lq $s0, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32 /* 0x20*/)); // lq $s1, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16 /* 0x10*/)); // lq $s2, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $sp, $sp, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
