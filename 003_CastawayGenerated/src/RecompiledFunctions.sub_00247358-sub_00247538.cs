/*
 * Works on a table of eight 24-byte slots that starts 16 bytes into the structure passed in $a0; a
 * slot's first word being zero is treated as the slot being empty. sub_00247358 writes a constant
 * at $a0+12 and walks the slots from last to first, passing each nonzero second word to
 * sub_003C0540. It then hands its own two arguments to sub_001DF988. sub_00247420 removes every
 * slot whose first word equals $a1, shifting later slots down. sub_002474F8 counts the leading
 * nonzero slots, and sub_00247538 returns a slot's first word by index; both return in $v0.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions from MIPS CPU.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function: sub_00247358
    /// Address: 0x00247358
    /// </summary>
    public static unsafe void sub_00247358(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this function's own address in decimal; when it returns true the
        // body is skipped and no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(2388824u, ctx, ram)) { return; }
        // A 96-byte frame holds $s0-$s4 as full 128-bit values at offsets 16-80 and $ra at offset
        // 0; each is restored from the same offset before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // The constant is built in two steps, the upper half here and -16544 added below, then
        // stored at $a0+12 ahead of the branch, so every path writes it.
        ctx->SetS32(2, 0x004C0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -16544);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // $s2 keeps the structure and $s4 the second argument across the calls, because both are
        // passed on to sub_001DF988 at the end.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(18) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool bcond = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
        if (bcond)
        {
            // $s1 starts at the table end, $a0+208, and drops by 24 each pass; the walk stops when
            // it equals $s3 ($a0+16), which makes exactly eight passes.
            ctx->SetS32(17, ctx->GetS32(18) + 208);
            bool bcond_1 = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bcond_1)
            {
                // $s0 starts at $a0+188, the second word of slot 7 (which begins at $a0+184), so
                // the slots are visited from last to first.
                ctx->SetS32(16, ctx->GetS32(18) + 212);
                ctx->SetS32(16, ctx->GetS32(16) + -24);
                bool bcond_3;
                do
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    bool bcond_2 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(17, ctx->GetS32(17) + -24);
                    if (bcond_2)
                    {
                        // This steps $v1 by 4 from the word at $s0 until it is no longer below the
                        // word at $s0+4; it reads and writes no memory, and $a0 is reloaded right
                        // after.
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        do
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                        } while (true);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // A zero second word is skipped, and a nonzero one is passed to sub_003C0540
                    // in $a0. For example, pass 1 reads $a0+188 and pass 8 reads $a0+20.
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        // $ra is set to a guest address inside this function, so the callee
                        // returns to this point.
                        ctx->SetU64(31, 2388972ul);
                        sub_003C0540(ctx, ram);
                    }
                    bcond_3 = ctx->GetU64(19) != ctx->GetU64(17);
                    ctx->SetS32(16, ctx->GetS32(16) + -24);
                } while (bcond_3);
            }
        }
        // Both original arguments go unchanged to sub_001DF988, which therefore runs after the
        // word at +12 is written and every slot has been visited.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2388992ul);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001DF988(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function: sub_00247420
    /// Address: 0x00247420
    /// </summary>
    public static unsafe void sub_00247420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2389024u, ctx, ram)) { return; }
        // A 128-byte frame saves $s0-$s6 and $ra; $s5 holds the structure and $s6 the value whose
        // slots are removed.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu $s4, $zero, $zero
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        bool bcond_2;
        do
        {
            // daddu $s3, $zero, $zero
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // daddiu $s2, $s5, 44
            ctx->SetS32(18, ctx->GetS32(21) + 44);
            // daddiu $s1, $s5, 20
            ctx->SetS32(17, ctx->GetS32(21) + 20);
            // daddiu $s0, $s5, 16
            ctx->SetS32(16, ctx->GetS32(21) + 16);
            bool bcond_1;
            do
            {
                // Until this pass finds a match, each slot's first word is compared with $s6 and
                // non-matching slots are left alone; once a match is found, no later slot is
                // compared, and each is only shifted.
                bool bcond = ctx->GetU64(20) != ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 7L ? 1 : 0));
                bool skipSlot = false;
                if (!bcond)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (ctx->GetU64(2) == ctx->GetU64(22))
                    {
                        // The matching slot is cleared first; unless it is slot 7, the shift below
                        // overwrites it with the next slot.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        ctx->SetS32(20, 1);
                    }
                    skipSlot = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 7L ? 1 : 0));
                }
                if (!skipSlot)
                {
                    // Slots 0-6 take over the next slot: its first word is copied, sub_001741F0
                    // gets the +4 addresses of this slot and the next, and the word at +20 is
                    // copied from +44.
                    bool bcond_d = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!bcond_d)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 2389148ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        sub_001741F0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
                    }
                    else
                    {
                        // Slot 7 has no successor, so its first word is zeroed, leaving a free
                        // slot at the end after each removal.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    }
                }
                // addiu $s3, $s3, 1
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                // addiu $s2, $s2, 24
                ctx->SetS32(18, ctx->GetS32(18) + 24);
                // addiu $s1, $s1, 24
                ctx->SetS32(17, ctx->GetS32(17) + 24);
                // slti $v0, $s3, 8
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 8L ? 1 : 0));
                bcond_1 = ctx->GetU64(2) != ctx->GetU64(0);
                // addiu $s0, $s0, 24
                ctx->SetS32(16, ctx->GetS32(16) + 24);
            } while (bcond_1);
            // Because a pass stops comparing after its first hit, duplicates need further passes.
            // With $s6 = A and first words A,B,A,C, pass 1 gives B,A,C; pass 2 gives B,C; pass 3
            // finds nothing and ends the loop.
            bcond_2 = ctx->GetU64(20) != ctx->GetU64(0);
            // daddu $s4, $zero, $zero
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        } while (bcond_2);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function: sub_002474F8
    /// Address: 0x002474F8
    /// </summary>
    public static unsafe void sub_002474F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2389240u, ctx, ram)) { return; }
        // lw $v0, 16($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        // daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero first word in slot 0 leaves the count at 0; otherwise the loop goes on to check
        // slots 1 onward.
        bool bcond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(4) + 16);
        if (!bcond)
        {
            ctx->SetS32(4, ctx->GetS32(4) + 208);
            ctx->SetS32(3, ctx->GetS32(3) + 24);
            bool bcond_2;
            do
            {
                // $a1 is incremented before the end test, so a zero at slot k returns k, and eight
                // nonzero slots return 8 once $v1 reaches $a0+208; the count is then returned
                // sign-extended from 16 bits.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                bool bcond_1 = ctx->GetU64(2) == ctx->GetU64(0);
                // daddiu $a1, $a1, 1
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                if (bcond_1) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bcond_2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 24);
            } while (bcond_2);
        }
        // sll $v0, $a1, 16
        ctx->SetS32(2, (int)ctx->GetU32(5) << 16);
        // sra $v0, $v0, 16
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Recompiled function: sub_00247538
    /// Address: 0x00247538
    /// </summary>
    public static unsafe void sub_00247538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2389304u, ctx, ram)) { return; }
        // $t0 keeps the structure because $a0 is reused as the step counter, and $a1 is cut to a
        // signed 16-bit index.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        // sll $a1, $a1, 16
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16u));
        // sra $a1, $a1, 16
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        // daddu $a0, $zero, $zero
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The result $a2 starts at 0 and stays 0 whenever slot 0's first word is zero, whatever
        // index is asked for.
        bool bcond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcond)
        {
            // Index 0 returns slot 0's first word directly.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                bool exhausted = false;
                bool bcond_2;
                do
                {
                    // Slots 1-7 are read at $t0+16+24*$v1, and $a0 counts the reads; slot $a1's
                    // first word is returned only if it and every earlier slot are nonzero. For
                    // $a1=2, slot 1 is read, then slot 2 at $t0+64, and that word is returned. An
                    // index of 8 or more stops at $v1=8 and returns 0.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 8L ? 1 : 0));
                    bool bcond_1 = ctx->GetU64(2) == ctx->GetU64(0);
                    // daddiu $a0, $a0, 1
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    if (bcond_1) { exhausted = true; break; }
                    // addiu $v0, $zero, 24
                    ctx->SetS32(2, 24);
                    // The product is also written to LO and HI, as the mult instruction does.
                    long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(7, (int)product);
                    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(8));
                    // lw $v0, 16($v0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { exhausted = true; break; }
                    bcond_2 = ctx->GetU64(4) != ctx->GetU64(5);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                } while (bcond_2);
                if (!exhausted)
                {
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
