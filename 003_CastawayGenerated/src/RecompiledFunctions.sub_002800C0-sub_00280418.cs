/*
 * Routines that run on an emulated MIPS CPU: each method reads and writes guest registers through
 * ctx ($29 stack pointer, $31 return address, $4–$7 arguments, $2 result, $0 zero) and guest
 * memory through ram, then hands $31 to RuntimeDispatcher.OnReturn. The central structure arrives
 * in $4, and its words at +140 and +144 hold a pair of values: sub_00280180 sets the pair,
 * sub_002801F0 clamps it to bounds stored at +156 to +168 and records it, sub_00280308 passes it
 * on, and sub_002802E0 reads it back. A separate global word at 0x492F3C is filled on demand by
 * sub_002800F0 and cleared by sub_00280138 after a call through a table. Non-leaf routines spill
 * callee-saved registers and $31 to the stack and restore them before returning, so $29 ends where
 * it began.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated PS2 EE MIPS → C# transpilation.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_002800C0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own guest address (2621632 is 0x2800C0). When it
        // returns true the body is skipped, and every function here opens the same way.
        if (RuntimeDispatcher.CheckEntry(2621632, ctx, ram)) return;
        // Opens a 16-byte frame. Only $31 is saved, because the one nested call would overwrite
        // it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu $29, $29, $fff0
        // $2 is built in two steps: 0x4C0000 plus -2192 gives 0x4BF770 (4980736 - 2192 = 4978544).
        ctx->SetS32(2, 4980736);  // lui $2, $4c
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, $0($29)
        ctx->SetS32(2, ctx->GetS32(2) + -2192);  // addiu $2, $2, $f770
        // Only bit 0 of the second argument decides whether the extra call runs; all other bits
        // are discarded.
        ctx->SetU64(5, ctx->GetU64(5) & 1);  // andi $5, $5, $1
        {
            // The condition is captured before the store below, which follows the branch-delay
            // rule: the write of 0x4BF770 into $4+132 happens on both paths.
            bool condition = ctx->GetU64(5) == ctx->GetU64(0);  // beq $5, $0
        // delay slot
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(2));  // sw $2, $84($4)
        // When bit 0 was set, sub_003C0480 runs with $4 still pointing at the same object and $5
        // equal to 1.
        if (!condition)
        {
            ctx->SetU64(31, 2621668);  // jal 0x3c0480
            sub_003C0480(ctx, ram);  // func_003C0480 (.text)  ret=0x2800e4
        
        }
        }
        // $31 is restored before the frame is popped, so OnReturn receives the caller's address
        // rather than the one set for the nested call.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, $0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu $29, $29, $10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in $2 the word kept at 0x490000 + 0x2F3C, building it on first use. When that word
    /// is zero, sub_003C03B0 is called with 548, its result is passed to sub_00278BF0, and that
    /// second result is stored back into the global.
    /// </summary>
    public static unsafe void sub_002800F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2621680, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $29, $29, $ffe0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sq $16, $10($29)
        // $16 holds the upper half of the global's address so that it survives both calls; it is
        // callee-saved, which is why it is spilled with sq above.
        ctx->SetS32(16, 4784128);  // lui $16, $49
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, $0($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12092));  // lw $2, $2f3c($16)
        {
            // A nonzero global goes straight to the epilogue with $2 already holding it. Repeated
            // calls therefore do no further work until sub_00280138 clears the word.
            bool condition = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
        if (!condition)
        {
            // The argument 548 is placed in $4 in the hoisted delay slot, before the call, because
            // the callee reads $4 on entry.
            ctx->SetU64(31, 2621716);  // jal 0x3c03b0
                          // --- delay slot (hoisted) ---
            ctx->SetS32(4, 548);  // addiu $4, $0, $224
                          // --- end delay slot ---
            sub_003C03B0(ctx, ram);  // func_003C03B0 (.text)  ret=0x280114
            // The result of sub_003C03B0 becomes the only argument of sub_00278BF0.
            ctx->SetU64(31, 2621724);  // jal 0x278bf0
                          // --- delay slot (hoisted) ---
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $4, $2, $0
                          // --- end delay slot ---
            sub_00278BF0(ctx, ram);  // func_00278BF0 (.text)  ret=0x28011c
            // Storing and then reloading leaves $2 equal to the saved global, just as on the
            // nonzero path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12092, ctx->GetU32(2));  // sw $2, $2f3c($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12092));  // lw $2, $2f3c($16)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $16, $10($29)
        
        }
        else
        {
            // This is the same restore as in the other branch; $16 must be put back on each path
            // before the shared epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $16, $10($29)
        }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, $0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $29, $29, $20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the global built by sub_002800F0. If the global is nonzero, the function whose
    /// address sits at +12 of the table named by the object's word at +132 is called. That word at
    /// +132 is the one sub_002800C0 sets to 0x4BF770. The call gets $4 = object plus the signed
    /// halfword at table+8 and $5 = 3, and afterwards the global is zeroed so that the next
    /// sub_002800F0 call rebuilds it. If the global is zero, nothing is called.
    /// </summary>
    public static unsafe void sub_00280138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2621752, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $29, $29, $ffe0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sq $16, $10($29)
        ctx->SetS32(16, 4784128);  // lui $16, $49
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, $0($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12092));  // lw $6, $2f3c($16)
        {
            bool condition = ctx->GetU64(6) == ctx->GetU64(0);  // beq $6, $0
        // delay slot
        ctx->SetS32(5, 3);  // addiu $5, $0, $3
        // $5 = 3 was set in the delay slot, so it is assigned on both paths even though only this
        // path uses it.
        if (!condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));  // lw $2, $84($6)
            // lh sign-extends, so a negative halfword moves $4 below the object address; for
            // example, -16 gives object - 16.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));  // lh $4, $8($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));  // lw $3, $c($2)
            // The target is captured from $3 before $4 is adjusted, so the call goes to the
            // address read from table+12.
            uint fn = ctx->GetU32(3);
            ctx->SetU64(31, 2621800);  // jalr $31, $3
            // This delay-slot add runs before the indirect call, so the callee sees the adjusted
            // $4.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));  // addu $4, $6, $4
            RuntimeDispatcher.CallIndirect(fn, ctx, ram);  // jalr
            // The zeroing happens after the call returns and uses $16, which the callee must
            // preserve under the calling convention.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12092, ctx->GetU32(0));  // sw $0, $2f3c($16)
        
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $16, $10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, $0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $29, $29, $20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the pair at +140/+144 of the object in $4 to $5/$6 and returns the result of
    /// sub_002801F0. If either value differs from the stored one, both values are written,
    /// sub_002801F0 clamps them, and sub_00280308 receives the clamped pair. If both already match,
    /// only sub_002801F0 runs and sub_00280308 is skipped.
    /// </summary>
    public static unsafe void sub_00280180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2621824, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $29, $29, $ffe0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sq $16, $10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, $0($29)
        // $16 keeps the object across calls, because sub_002801F0 overwrites $4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or $16, $4, $0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));  // lw $2, $8c($16)
        {
            bool condition = !(ctx->GetU64(2) == ctx->GetU64(5));  // bne $2, $5
        if (condition)
        {
            // Only +140 is written here. The word at +144 is written in the delay slot of the
            // shared call below, which both mismatch paths reach.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(5));  // sw $5, $8c($16)
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));  // lw $2, $90($16)
            bool condition2 = !(ctx->GetU64(2) == ctx->GetU64(6));  // bne $2, $6
            if (condition2)
            {
                // Rewrites +140 with the value it already holds, so this path and the previous one
                // reach identical state.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(5));  // sw $5, $8c($16)
            }
            else
            {
                // Both values already match: $4 still holds the object, and the result of
                // sub_002801F0 is returned directly, without calling sub_00280308.
                ctx->SetU64(31, 2621872);  // jal 0x2801f0
                sub_002801F0(ctx, ram);  // func_002801F0 (.text)  ret=0x2801b0
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $16, $10($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, $0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $29, $29, $20
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
        ctx->SetU64(31, 2621892);  // jal 0x2801f0
        // This store of $6 into +144 sits in the jal delay slot, so it completes before
        // sub_002801F0 reads the pair.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(6));  // sw $6, $90($16)
        sub_002801F0(ctx, ram);  // func_002801F0 (.text)  ret=0x2801c4
        // $4 is reloaded from $16 because sub_002801F0 leaves bound values in $4.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));  // lw $5, $8c($4)
        // The clamp result is kept in callee-saved $16 so that it survives sub_00280308 and
        // becomes this function's return value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // or $16, $2, $0
        ctx->SetU64(31, 2621912);  // jal 0x280308
        // $5 and $6 are read again from the object instead of reusing the arguments, so
        // sub_00280308 gets the values after clamping.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));  // lw $6, $90($4)
        sub_00280308(ctx, ram);  // func_00280308 (.text)  ret=0x2801d8
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // or $2, $16, $0
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $16, $10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, $0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $29, $29, $20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine that clamps the pair at +140/+144 of the object in $4 into the ranges [+156,
    /// +160] and [+164, +168] and records the outcome at +148/+152. It returns 0 when the word at
    /// +180 is zero, when the pair equals the recorded one, or when both values already lie inside
    /// their ranges (the record is then updated). Otherwise it clamps, records the clamped pair and
    /// returns 1. All comparisons are signed.
    /// </summary>
    public static unsafe void sub_002801F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2621936, ctx, ram)) return;
        // $5 holds the object because $4 is reused below for the upper bound at +160.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));  // or $5, $4, $0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 180));  // lw $2, $b4($5)
        bool changed = false;
        // A zero at +180 disables the routine entirely: nothing is written and 0 is returned.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne $2, $0
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148));  // lw $2, $94($5)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140));  // lw $6, $8c($5)
            // On either mismatch, $2 is loaded with the lower bound at +156, ready for the first
            // comparison after the join.
            if (!(ctx->GetU64(6) == ctx->GetU64(2)))  // bne $6, $2
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 156));  // lw $2, $9c($5)
                changed = true;
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 144));  // lw $3, $90($5)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 152));  // lw $2, $98($5)
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))  // bne $3, $2
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 156));  // lw $2, $9c($5)
                    changed = true;
                }
            }
        }
        // Arriving here with nothing changed means +140 equals +148 and +144 equals +152, so no
        // writes are made.
        if (!changed)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or $2, $0, $0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // $6 still holds the value at +140, and $2 becomes 1 when that value is below the lower
        // bound at +156.
        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));  // slt $2, $6, $2
        bool condition = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
        // delay slot
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 160));  // lw $4, $a0($5)
        // stored records that +140 was already lowered to the upper bound, which skips the second
        // upper-bound check below.
        bool stored = false;
        // The delay-slot load puts the upper bound from +160 into $4 on both paths.
        if (!condition)
        {
            // Above the upper bound: with a range of 0..100 and +140 = 120, the value 100 is
            // stored into +140.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(6) ? 1 : 0));  // slt $2, $4, $6
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 140, ctx->GetU32(4));  // sw $4, $8c($5)
                stored = true;
            }
            else
            {
                // The value at +140 is in range, so the value at +144 is tested against +164 and
                // +168.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 144));  // lw $3, $90($5)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 164));  // lw $2, $a4($5)
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));  // slt $2, $3, $2
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // +144 is below its lower bound, so $2 is reloaded from +140 for the shared
                    // checks below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140));  // lw $2, $8c($5)
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 168));  // lw $2, $a8($5)
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));  // slt $2, $2, $3
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140));  // lw $2, $8c($5)
                    }
                    else
                    {
                        // Both values lie inside their ranges: the pair is recorded unchanged at
                        // +148/+152 and 0 is returned without clamping.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 152, ctx->GetU32(3));  // sw $3, $98($5)
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or $2, $0, $0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 148, ctx->GetU32(6));  // sw $6, $94($5)
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
            }
        }
        else
        {
            // Below the lower bound: $2 takes the current value so that the upper-bound test still
            // runs before the lower bound is applied.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140));  // lw $2, $8c($5)
        }
        if (!stored)
        {
            // Lowers +140 to the upper bound when the earlier branch has not already done so.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));  // slt $2, $4, $2
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 140, ctx->GetU32(4));  // sw $4, $8c($5)
            }
        }
        // The lower bound for +140 is applied after the upper bound, so when +156 exceeds +160 the
        // result ends at +156.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140));  // lw $2, $8c($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 156));  // lw $3, $9c($5)
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));  // slt $2, $2, $3
        // delay slot
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 140, ctx->GetU32(3));  // sw $3, $8c($5)
        
        }
        // The value at +144 gets the same treatment: first capped at +168, then raised to +164, so
        // +164 wins when that range is inverted.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 144));  // lw $2, $90($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 168));  // lw $3, $a8($5)
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));  // slt $2, $3, $2
        // delay slot
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 144, ctx->GetU32(3));  // sw $3, $90($5)
        
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 144));  // lw $2, $90($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 164));  // lw $3, $a4($5)
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));  // slt $2, $2, $3
        // delay slot
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 144, ctx->GetU32(3));  // sw $3, $90($5)
        
        }
        // Returns 1 and records the clamped pair as the reference for the next change test. For
        // example, with a range of 0..50 and +144 = -5, both +144 and +152 end at 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140));  // lw $4, $8c($5)
        ctx->SetS32(2, 1);  // addiu $2, $0, $1
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 144));  // lw $3, $90($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 148, ctx->GetU32(4));  // sw $4, $94($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 152, ctx->GetU32(3));  // sw $3, $98($5)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf getter: copies the word at +140 of the object in $4 to the address in $5, and the word
    /// at +144 to the address in $6. $2 is not touched.
    /// </summary>
    public static unsafe void sub_002802E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2622176, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));  // lw $2, $8c($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));  // sw $2, $0($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));  // lw $3, $90($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));  // sw $3, $0($6)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes two values in $5/$6 (sub_00280180 passes the clamped pair); $4 on entry is overwritten
    /// unused. sub_003D6990 is called once per value, with stack buffers at sp+0 and sp+16 as first
    /// argument and the address 0x4BF980 as second. Both buffer addresses are then copied as an
    /// 8-byte array to sp+32 and passed in $9 to sub_00344AE0, together with the word from
    /// 0x514E9C, the address 0x4C0988, zeros in $6/$7 and 2 in $8.
    /// </summary>
    public static unsafe void sub_00280308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2622216, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);  // addiu $29, $29, $ff70
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));  // sq $16, $80($29)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or $4, $29, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));  // sq $18, $60($29)
        ctx->SetS32(16, 4980736);  // lui $16, $4c
        // $18 keeps the second value across the first call, since $6 is needed there for the first
        // value.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // or $18, $6, $0
        // 0x4C0000 - 1664 gives 0x4BF980, which $16 keeps for both calls.
        ctx->SetS32(16, ctx->GetS32(16) + -1664);  // addiu $16, $16, $f980
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));  // or $6, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));  // sq $17, $70($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));  // sd $31, $50($29)
        ctx->SetU64(31, 2622264);  // jal 0x3d6990
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // or $5, $16, $0
        sub_003D6990(ctx, ram);  // func_003D6990 (.text)  ret=0x280338
        // The second buffer starts 16 bytes above the first.
        ctx->SetS32(17, ctx->GetS32(29) + 16);  // addiu $17, $29, $10
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // or $5, $16, $0
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));  // or $6, $18, $0
        ctx->SetU64(31, 2622284);  // jal 0x3d6990
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $0
        sub_003D6990(ctx, ram);  // func_003D6990 (.text)  ret=0x28034c
        ctx->SetS32(2, 5308416);  // lui $2, $51
        // Builds an 8-byte pair at sp+64: the low word holds the first buffer's address and the
        // high word holds the second's.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(17));  // sw $17, $44($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(29));  // sw $29, $40($29)
        ctx->SetS32(5, 4980736);  // lui $5, $4c
        // 0x510000 + 20124 gives 0x514E9C; the word loaded from there becomes the first argument
        // of sub_00344AE0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124));  // lw $4, $4e9c($2)
        ctx->SetS32(5, ctx->GetS32(5) + 2440);  // addiu $5, $5, $988
        // Each ldl/ldr pair performs one 64-bit load that needs no alignment, and each sdl/sdr
        // pair performs one such store. The two-address pair is copied from sp+64 to sp+48 and
        // then to sp+32.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);  // ldl $2, $47($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);  // ldr $2, $40($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);  // sdl $2, $37($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);  // sdr $2, $30($29)
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // or $6, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // or $7, $0, $0
        ctx->SetS32(8, 2);  // addiu $8, $0, $2
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 55);  // ldl $10, $37($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 48);  // ldr $10, $30($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 39);  // sdl $10, $27($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 32);  // sdr $10, $20($29)
        ctx->SetU64(31, 2622360);  // jal 0x344ae0
        // $9 is set to point at the copy at sp+32 in the delay slot of the call.
        ctx->SetS32(9, ctx->GetS32(29) + 32);  // addiu $9, $29, $20
        sub_00344AE0(ctx, ram);  // func_00344AE0 (.text)  ret=0x280398
        // $2 is left as sub_00344AE0 returned it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq $16, $80($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $17, $70($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lq $18, $60($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));  // ld $31, $50($29)
        ctx->SetS32(29, ctx->GetS32(29) + 144);  // addiu $29, $29, $90
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002790C8 with the object, $5 = 1, the word at the address given in $5, and the
    /// caller's $6 moved to $7, then writes the result back through that address. Next it reads an
    /// index at +184 and loads the word at +192 + 12 × index (index 2 reads +216), which it passes
    /// to sub_00280480. Finally it calls sub_00280538 with $5 = 0 and returns that call's $2.
    /// </summary>
    public static unsafe void sub_002803B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2622384, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu $29, $29, $ffd0
        // $6 is moved to $7 first because $6 is reloaded from the caller's address before the
        // call.
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));  // or $7, $6, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sq $16, $20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sq $17, $10($29)
        // $16 and $17 keep the object and the caller's address across the three calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or $16, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, $0($29)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // or $17, $5, $0
        ctx->SetS32(5, 1);  // addiu $5, $0, $1
        ctx->SetU64(31, 2622424);  // jal 0x2790c8
        // Delay-slot load: the current value at the caller's address becomes the third argument.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $6, $0($17)
        sub_002790C8(ctx, ram);  // func_002790C8 (.text)  ret=0x2803d8
        // The result replaces the value at that address, so the caller sees the update through its
        // pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));  // sw $2, $0($17)
        ctx->SetS32(3, 12);  // addiu $3, $0, $c
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));  // lw $2, $b8($16)
        {
            // Only the low 32 bits of index × 12 are used as the offset; HI and LO are also set,
            // as mult does.
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(5, (int)product);  // mult $5, $2, $3
        } ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(16));  // addu $2, $5, $16
        ctx->SetU64(31, 2622456);  // jal 0x280480
        // Delay-slot load of the word at +192 within the 12-byte entry selected above, passed as
        // the second argument.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192));  // lw $5, $c0($2)
        sub_00280480(ctx, ram);  // func_00280480 (.text)  ret=0x2803f8
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
        ctx->SetU64(31, 2622468);  // jal 0x280538
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // or $5, $0, $0
        // The $2 left by sub_00280538 is not changed afterwards and is what the caller receives.
        sub_00280538(ctx, ram);  // func_00280538 (.text)  ret=0x280404
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $16, $20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $17, $10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, $0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu $29, $29, $30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same sequence as sub_002803B0, except that sub_002790C8 gets 0 in $5 instead of 1.
    /// </summary>
    public static unsafe void sub_00280418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2622488, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu $29, $29, $ffd0
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));  // or $7, $6, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sq $16, $20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sq $17, $10($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or $16, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, $0($29)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // or $17, $5, $0
        // This zero is the only difference from sub_002803B0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // or $5, $0, $0
        ctx->SetU64(31, 2622528);  // jal 0x2790c8
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $6, $0($17)
        sub_002790C8(ctx, ram);  // func_002790C8 (.text)  ret=0x280440
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));  // sw $2, $0($17)
        ctx->SetS32(3, 12);  // addiu $3, $0, $c
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));  // lw $2, $b8($16)
        {
            // For example, index 3 gives offset 36, so the word at +228 is read.
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(5, (int)product);  // mult $5, $2, $3
        } ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(16));  // addu $2, $5, $16
        ctx->SetU64(31, 2622560);  // jal 0x280480
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192));  // lw $5, $c0($2)
        sub_00280480(ctx, ram);  // func_00280480 (.text)  ret=0x280460
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
        ctx->SetU64(31, 2622572);  // jal 0x280538
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // or $5, $0, $0
        sub_00280538(ctx, ram);  // func_00280538 (.text)  ret=0x28046c
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $16, $20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $17, $10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, $0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu $29, $29, $30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
