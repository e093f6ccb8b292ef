using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// This consumes the request at $a0. A zero word at +4 makes the call do nothing. Otherwise the
    /// object at +0 is released if it is in the chain, sub_003457E8 is called with mode 2, 1 or 0
    /// picked from pairs of sub_00177F18 lookups, and +4 is cleared on every mode path.
    /// </summary>
    public static void sub_00325B60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the whole body, including the stack adjustment,
        // is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00325B60u, ctx, ram)) return;
        // ADDIU: $sp = $sp + -64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // SQ: [$sp+16] = $s2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // SQ: [$sp+48] = $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // ADDU: $s2 = $a0 + $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // SQ: [$sp+32] = $s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // SD: [$sp+0] = $ra
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // LW: $v0 = [$s2+4]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
        // BEQ: if $v0 == $zero
        bool cond_3235cc = ctx->GetU64(2) == ctx->GetU64(0);
        // LQ: $s0 = [$sp+48]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // $s0 is reloaded here for the early-out path. The other path overwrites $s0 and reloads
        // it again at L_commonret.
        if (!cond_3235cc) {
            // LW: $a1 = [$s2+0]
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            // BEQ: if $a1 == $zero
            bool cond_3230b8 = ctx->GetU64(5) == ctx->GetU64(0);
            // LUI: $s0 = 81
            ctx->SetS32(16, unchecked((int)0x00510000u));
            if (!cond_3230b8) {
                // LUI: $v0 = 81
                ctx->SetS32(2, unchecked((int)0x00510000u));
                // ADDU: $a0 = $zero + $zero
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // LW: $v1 = [$v0-22908]
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u)));
                // ADDU: $t0 = $v0 + $zero
                ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                // ADDU: $a2 = $a1 + $zero
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                // ADDIU: $a3 = $zero + 1
                ctx->SetS32(7, 0 + 1);
                // LW: $v1 = [$v1+40]
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u)));
                // XOR: $v0 = $v1 ^ $a2
                ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(6));
                // This walks the chain whose head is the word at +40 of the object stored at
                // 0x50A684 (0x510000 - 22908), following the link at +184. $a0 becomes 1 once a
                // node equals the object taken from +0. A node's match is recorded before its link
                // is tested for null, so the last node still counts. The walk stops at the first
                // match or a null link.
                do {
                    // LW: $v1 = [$v1+184]
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 184u)));
                    // BEQ: if $v1 == $zero
                    bool cond_3230e8 = ctx->GetU64(3) == ctx->GetU64(0);
                    // MOVZ: if $v0 == $zero then $a0 = $a3
                    if (ctx->GetU64(2) == 0ul) {
                        ctx->SetU64(4, ctx->GetU64(7));
                    }
                    if (cond_3230e8) break;
                    // BEQ: if $a0 == $zero
                    bool cond_3230d0 = ctx->GetU64(4) == ctx->GetU64(0);
                    // XOR: $v0 = $v1 ^ $a2
                    ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (!cond_3230d0) break;
                } while (true);
                // BEQ: if $a0 == $zero
                bool cond_303350 = ctx->GetU64(4) == ctx->GetU64(0);
                // LW: $a0 = [$t0-22908]
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294944388u)));
                // Only an object found in the chain is released. The slot at +0 is cleared before
                // sub_00221E70 runs, with $a0 = the word at 0x50A684 and $a1 = the object's signed
                // halfword at +192. An object missing from the chain stays in the slot.
                if (!cond_303350) {
                    // LH: $a1 = [$a1+192]
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 192u)));
                    // JAL sub_00221E70
                    ctx->SetU64(31, 0x00325BDCul);
                    // SW: [$s2+0] = $zero
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                    sub_00221E70(ctx, ram);
                }
            }
            // ADDIU: $v0 = $s0 + 19376
            ctx->SetS32(2, ctx->GetS32(16) + 19376);
            // JAL sub_00177FC8
            ctx->SetU64(31, 0x00325BE8ul);
            // LW: $s1 = [$v0+208]
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 208u)));
            // $s1 is read from 0x514C80 (0x510000 + 19376 + 208) before this call. It sits in a
            // saved register so it still holds that value when sub_003457E8 runs after the
            // lookups.
            sub_00177FC8(ctx, ram);
            // ADDU: $a0 = $v0 + $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // ADDU: $a1 = $zero + $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // JAL sub_00177F18
            ctx->SetU64(31, 0x00325BF8ul);
            // ADDIU: $a2 = $zero + -1
            ctx->SetS32(6, 0 + -1);
            // This is the lookup with $a2 = -1. A zero result skips the second lookup and leaves
            // $v0 = 0, so mode 2 is not chosen.
            sub_00177F18(ctx, ram);
            // ADDU: $s0 = $v0 + $zero
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // BEQ: if $s0 == $zero
            bool cond_303dcc = ctx->GetU64(16) == ctx->GetU64(0);
            // ADDU: $v0 = $zero + $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_303dcc) {
                // JAL sub_00177FC8
                ctx->SetU64(31, 0x00325C0Cul);
                sub_00177FC8(ctx, ram);
                // ADDU: $a0 = $v0 + $zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // ADDU: $a1 = $zero + $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // JAL sub_00177F18
                ctx->SetU64(31, 0x00325C1Cul);
                // ADDIU: $a2 = $zero + 1
                ctx->SetS32(6, 0 + 1);
                // Mode 2 needs a nonzero -1 lookup and a +1 lookup returning the same value. SLTIU
                // turns the XOR into 1 when they are equal and 0 otherwise.
                sub_00177F18(ctx, ram);
                // XOR: $v0 = $s0 ^ $v0
                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                // SLTIU: $v0 = $v0 < 1
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
            }
            // BEQ: if $v0 == $zero
            bool cond_303dd4 = ctx->GetU64(2) == ctx->GetU64(0);
            // ADDU: $a0 = $s1 + $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!cond_303dd4) {
                // JAL sub_003457E8
                ctx->SetU64(31, 0x00325C34ul);
                // ADDIU: $a1 = $zero + 2
                ctx->SetS32(5, 0 + 2);
                sub_003457E8(ctx, ram);
                int tmp = 1;
                // SW: [$s2+4] = $zero
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
                // tmp is fixed at 1, so this jump is always taken, and the store above still runs
                // before it. The later mode calls never follow mode 2.
                if (tmp != 0) {
                    goto L_commonret;
                }
            }
            // JAL sub_00177FC8
            ctx->SetU64(31, 0x00325C44ul);
            sub_00177FC8(ctx, ram);
            // ADDU: $a0 = $v0 + $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // ADDU: $a1 = $zero + $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // JAL sub_00177F18
            ctx->SetU64(31, 0x00325C54ul);
            // ADDIU: $a2 = $zero + -1
            ctx->SetS32(6, 0 + -1);
            // The same test repeats here, comparing $a2 = -1 with $a2 = 0, and a match picks mode
            // 1.
            sub_00177F18(ctx, ram);
            // ADDU: $s0 = $v0 + $zero
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // BEQ: if $s0 == $zero
            bool cond_303e14 = ctx->GetU64(16) == ctx->GetU64(0);
            // ADDU: $v0 = $zero + $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_303e14) {
                // JAL sub_00177FC8
                ctx->SetU64(31, 0x00325C68ul);
                sub_00177FC8(ctx, ram);
                // ADDU: $a0 = $v0 + $zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // ADDU: $a1 = $zero + $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // JAL sub_00177F18
                ctx->SetU64(31, 0x00325C78ul);
                // ADDU: $a2 = $zero + $zero
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00177F18(ctx, ram);
                // XOR: $v0 = $s0 ^ $v0
                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                // SLTIU: $v0 = $v0 < 1
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
            }
            // BEQ: if $v0 == $zero
            bool cond_303e3c = ctx->GetU64(2) == ctx->GetU64(0);
            // ADDU: $a0 = $s1 + $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!cond_303e3c) {
                // JAL sub_003457E8
                ctx->SetU64(31, 0x00325C90ul);
                // ADDIU: $a1 = $zero + 1
                ctx->SetS32(5, 0 + 1);
                sub_003457E8(ctx, ram);
                int tmp = 1;
                // SW: [$s2+4] = $zero
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
                // tmp is always 1, so mode 0 is skipped after mode 1.
                if (tmp != 0) {
                    goto L_commonret;
                }
            }
            // JAL sub_003457E8
            ctx->SetU64(31, 0x00325CA0ul);
            // ADDU: $a1 = $zero + $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Neither pair matched, so mode 0 is used.
            sub_003457E8(ctx, ram);
            // SW: [$s2+4] = $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
// Only the nonzero-request path reaches this label, and it has changed $s0, so $s0 is restored
// again.
L_commonret:
            // LQ: $s0 = [$sp+48]
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        // LQ: $s1 = [$sp+32]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // LQ: $s2 = [$sp+16]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // LD: $ra = [$sp+0]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // JR $ra
        // ADDIU: $sp = $sp + 64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control returns through the dispatcher with the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// This resolves an object for the slot at $a0 via a nonzero sub_00177F18(..., 0, -1), a handle
    /// from sub_00254590 with 1988, an entry from sub_002215D0 and an object from sub_00255750. It
    /// turns the object's position into two cells, builds a request record on the stack and calls
    /// the object's two handlers. The slot gets the object after both handlers have run, gets zero
    /// when the first handler returns zero, and is left untouched on every earlier exit.
    /// </summary>
    public static void sub_00325CC0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the body and the 160-byte frame are skipped.
        if (RuntimeDispatcher.CheckEntry(0x00325CC0u, ctx, ram)) return;
        // ADDIU: $sp = $sp + -160
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // SQ: [$sp+96] = $s3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        // SQ: [$sp+128] = $s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // ADDU: $s3 = $a0 + $zero
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // SQ: [$sp+112] = $s2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // SQ: [$sp+144] = $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // SQ: [$sp+80] = $s4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // SD: [$sp+64] = $ra
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // JAL sub_00177FC8
        ctx->SetU64(31, 0x00325CE8ul);
        // ADDU: $s2 = $zero + $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00177FC8(ctx, ram);
        // ADDU: $a0 = $v0 + $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // ADDU: $a1 = $zero + $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // JAL sub_00177F18
        ctx->SetU64(31, 0x00325CF8ul);
        // ADDIU: $a2 = $zero + -1
        ctx->SetS32(6, 0 + -1);
        // A zero result leaves the slot unwritten. $s1 keeps the result only for sub_00177530 and
        // is later reused as the origin base.
        sub_00177F18(ctx, ram);
        // ADDU: $s1 = $v0 + $zero
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // BEQ: if $s1 == $zero
        bool cond_327b0c = ctx->GetU64(17) == ctx->GetU64(0);
        // LUI: $v0 = 81
        ctx->SetS32(2, unchecked((int)0x00510000u));
        if (!cond_327b0c) {
            // ADDIU: $a1 = $zero + 1988
            ctx->SetS32(5, 0 + 1988);
            // JAL sub_00254590
            ctx->SetU64(31, 0x00325D10ul);
            // LW: $a0 = [$v0-22884]
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
            // $a0 is the word at 0x50A69C, because 4294944412 is -22884 as an unsigned 32-bit
            // offset and the add wraps to a subtraction from 0x510000.
            sub_00254590(ctx, ram);
            // ADDU: $a1 = $v0 + $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // BEQ: if $a1 == $zero
            bool cond_327950 = ctx->GetU64(5) == ctx->GetU64(0);
            // LUI: $v0 = 81
            ctx->SetS32(2, unchecked((int)0x00510000u));
            if (!cond_327950) {
                // ADDU: $a2 = $zero + $zero
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // JAL sub_002215D0
                ctx->SetU64(31, 0x00325D28ul);
                // LW: $a0 = [$v0-22908]
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u)));
                sub_002215D0(ctx, ram);
                // ADDU: $s2 = $v0 + $zero
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // BEQ: if $s2 == $zero
            bool cond_327980 = ctx->GetU64(18) == ctx->GetU64(0);
            // LUI: $v0 = 81
            ctx->SetS32(2, unchecked((int)0x00510000u));
            if (!cond_327980) {
                // ADDU: $a1 = $s2 + $zero
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // LW: $a0 = [$v0-22908]
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u)));
                // JAL sub_00255750
                ctx->SetU64(31, 0x00325D44ul);
                // ADDU: $s4 = $v0 + $zero
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // $s4 keeps 0x510000 across the calls so the release path can read the word at
                // 0x50A684 again after the first handler.
                sub_00255750(ctx, ram);
                // ADDU: $s0 = $v0 + $zero
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // BEQ: if $s0 == $zero
                bool cond_3179a8 = ctx->GetU64(16) == ctx->GetU64(0);
                // LUI: $v0 = 73
                ctx->SetS32(2, unchecked((int)0x00490000u));
                // The word at 0x492060 (0x490000 + 8288) decides where the position comes from.
                // When it is nonzero, the record at that word + 208 is used, unless its float at
                // +8 is -1.0 (0xBF800000), which ends the call with the slot unwritten. When it is
                // zero, sub_00177530 is asked with the first lookup result.
                if (!cond_3179a8) {
                    // LW: $v0 = [$v0+8288]
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8288u)));
                    // BEQ: if $v0 == $zero
                    bool cond_327a48 = ctx->GetU64(2) == ctx->GetU64(0);
                    // ADDIU: $v1 = $v0 + 208
                    ctx->SetS32(3, ctx->GetS32(2) + 208);
                    if (!cond_327a48) {
                        // LUI: $at = 0xBF80
                        ctx->SetS32(1, unchecked((int)0xBF800000u));
                        // MTC1: $f1 = $at
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        // LWC1: $f0 = [$v1+8]
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        // C.EQ.S: $f0 == $f1
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition) {
                            // LQ: $s0 = [$sp+144]
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                            // $s0 is already restored on this path, so the jump lands past the
                            // common $s0 reload.
                            goto L_restoreS1;
                        }
                    } else {
                        // JAL sub_00177530
                        ctx->SetU64(31, 0x00325D88ul);
                        // ADDU: $a0 = $s1 + $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00177530(ctx, ram);
                        // ADDU: $v1 = $v0 + $zero
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    // BEQ: if $v1 == $zero
                    bool cond_327b0c_v1 = ctx->GetU64(3) == ctx->GetU64(0);
                    // LUI: $v0 = 81
                    ctx->SetS32(2, unchecked((int)0x00510000u));
                    // The position floats at +4 and +0 are taken relative to the origin floats at
                    // 0x514D30 + 352 and + 348. The +4 difference becomes $a1 and the +0
                    // difference becomes $a2.
                    if (!cond_327b0c_v1) {
                        // LWC1: $f1 = [$v1+4]
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        // ADDIU: $s1 = $v0 + 19760
                        ctx->SetS32(17, ctx->GetS32(2) + 19760);
                        // LWC1: $f3 = [$v1+0]
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // LWC1: $f0 = [$s1+352]
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 352u));
                        // LWC1: $f2 = [$s1+348]
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348u));
                        // SUB.S: $f1 = $f1 - $f0
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                        // LUI: $at = 0x3F00
                        ctx->SetS32(1, 0x3F000000);
                        // MTC1: $f4 = $at
                        ctx->SetFpuBits(4, ctx->GetU32(1));
                        // SUB.S: $f3 = $f3 - $f2
                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
                        // CVT.W.S: $f0 = $f1
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                        // MFC1: $a1 = $f0
                        ctx->SetS32(5, (int)ctx->GetFpuBits(0));
                        // CVT.W.S: $f0 = $f3
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                        // MFC1: $a2 = $f0
                        ctx->SetS32(6, (int)ctx->GetFpuBits(0));
                        // MTC1: $f0 = $a1
                        ctx->SetFpuBits(0, ctx->GetU32(5));
                        // CVT.S.W: $f0 = $f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // SUB.S: $f1 = $f1 - $f0
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                        // C.LE.S: $f4 <= $f1
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[1]);
                        // Each difference is converted to an integer, and the remainder left after
                        // that conversion is compared with 0.5 (0x3F000000). At 0.5 or more the
                        // cell goes up by one. For 3.7, if the conversion gives 3, the remainder
                        // 0.7 makes the cell 4, while 3.2 stays 3. A negative remainder never adds
                        // one.
                        if (ctx->Cop1Condition) {
                            // ADDIU: $a1 = $a1 + 1
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                        }
                        // MTC1: $f0 = $a2
                        ctx->SetFpuBits(0, ctx->GetU32(6));
                        // CVT.S.W: $f0 = $f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // SUB.S: $f0 = $f3 - $f0
                        ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                        // C.LE.S: $f4 <= $f0
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]);
                        if (ctx->Cop1Condition) {
                            // ADDIU: $a2 = $a2 + 1
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                        }
                        // JAL sub_00175800
                        ctx->SetU64(31, 0x00325E10ul);
                        // ADDU: $a0 = $sp + $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // sub_00175800 gets the cells in $a1/$a2 and the buffer at $sp. The
                        // request record that follows spans $sp+16 to $sp+51, below the saved $ra
                        // at $sp+64. Its words are +16 = 1, +20..27 = the first 8 bytes of the
                        // buffer, +28 = 1, +32 = -1, +36 = 1, +40 = 0, +44 = 0 and +48 = 0. The
                        // word at +40 is written as 1 first and cleared just before the call.
                        // $sp+20 is only 4-byte aligned, so the 8-byte copy goes through the
                        // left/right load and store pairs.
                        sub_00175800(ctx, ram);
                        // SW: [$sp+16] = $zero
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                        // ADDIU: $v1 = $sp + 16
                        ctx->SetS32(3, ctx->GetS32(29) + 16);
                        // ADDIU: $a0 = $zero + 1
                        ctx->SetS32(4, 0 + 1);
                        // ADDIU: $v0 = $zero + -1
                        ctx->SetS32(2, 0 + -1);
                        // SW: [$v1+16] = $v0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
                        // ADDU: $a1 = $v1 + $zero
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                        // SW: [$v1+20] = $a0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(4));
                        // ADDU: $a2 = $sp + $zero
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        // SW: [$v1+24] = $a0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU32(4));
                        // SW: [$sp+44] = $zero
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(0));
                        // SW: [$sp+48] = $zero
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                        // SW: [$sp+16] = $a0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
                        // LDL: $v0 = [$sp+7]
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                        // LDR: $v0 = [$sp+0]
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        // SDL: [$sp+27] = $v0
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 27u);
                        // SDR: [$sp+20] = $v0
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 20u);
                        // ADDIU: $v0 = $zero + 1
                        ctx->SetS32(2, 0 + 1);
                        // SW: [$sp+28] = $v0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                        // SW: [$v1+20] = $a0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(4));
                        // LW: $a0 = [$s1+372]
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372u)));
                        // JAL sub_002139D8
                        ctx->SetU64(31, 0x00325E68ul);
                        // SW: [$sp+40] = $zero
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
                        // sub_002139D8 gets the word at 0x514D30 + 372, the record at $sp+16 and
                        // the buffer at $sp.
                        sub_002139D8(ctx, ram);
                        // A zero result snaps the buffer words at $sp and $sp+4 to the middle of
                        // their 16-unit step by clearing the low four bits and setting bit 3, so
                        // 37 becomes 40 and 48 becomes 56. The record already holds its copy from
                        // before the call, so only the buffer changes. $v1 is reloaded from the
                        // object's +80 in both branches because the call may change it.
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            // LW: $v1 = [$s0+80]
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
                        } else {
                            // LW: $v0 = [$sp+0]
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                            // ADDIU: $a0 = $zero + -16
                            ctx->SetS32(4, 0 + -16);
                            // LW: $v1 = [$sp+4]
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                            // AND: $v0 = $v0 & $a0
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                            // AND: $v1 = $v1 & $a0
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                            // ORI: $v0 = $v0 | 8
                            ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                            // ORI: $v1 = $v1 | 8
                            ctx->SetU64(3, ctx->GetU64(3) | 8ul);
                            // SW: [$sp+0] = $v0
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            // SW: [$sp+4] = $v1
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                            // LW: $v1 = [$s0+80]
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
                        }
                        // ADDU: $a1 = $sp + $zero
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // ADDIU: $a2 = $zero + 1
                        ctx->SetS32(6, 0 + 1);
                        // ADDU: $a3 = $zero + $zero
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // LH: $a0 = [$v1+304]
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304u)));
                        // ADDU: $t0 = $zero + $zero
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        // LW: $v0 = [$v1+308]
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u)));
                        // The handler table pointer is at the object's +80. Each entry is a signed
                        // 16-bit amount added to the object pointer to form $a0, followed by a
                        // code address. The first entry is at +304/+308 and the second at
                        // +312/+316. Both handlers get $a1 = the buffer at $sp, $a2 = 1, $a3 = 0
                        // and $t0 = 0.
                        uint firstTarget = ctx->GetU32(2);
                        // JALR $v0
                        ctx->SetU64(31, 0x00325EB8ul);
                        // ADDU: $a0 = $s0 + $a0
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                        // A zero return from the first handler releases the sub_002215D0 entry
                        // through sub_00221E70 with the word at 0x50A684. It clears the slot
                        // before that call and skips the second handler.
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            // LW: $v1 = [$s0+80]
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
                        } else {
                            // LW: $a0 = [$s4-22908]
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944388u)));
                            // JAL sub_00221E70
                            ctx->SetU64(31, 0x00325ECCul);
                            // ADDU: $a1 = $s2 + $zero
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00221E70(ctx, ram);
                            int tmp = 1;
                            // SW: [$s3+0] = $zero
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                            if (tmp != 0) {
                                // tmp is always 1, so the slot keeps the zero written just above.
                                goto L_commonret;
                            }
                        }
                        // ADDU: $a1 = $sp + $zero
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // ADDIU: $a2 = $zero + 1
                        ctx->SetS32(6, 0 + 1);
                        // ADDU: $a3 = $zero + $zero
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // LH: $a0 = [$v1+312]
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u)));
                        // ADDU: $t0 = $zero + $zero
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        // LW: $v0 = [$v1+316]
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u)));
                        uint secondTarget = ctx->GetU32(2);
                        // JALR $v0
                        ctx->SetU64(31, 0x00325EF4ul);
                        // ADDU: $a0 = $s0 + $a0
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        // The slot gets the object only after both handlers have run.
                        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                        // SW: [$s3+0] = $s0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(16));
                    }
                }
            }
        }
// Exits where a lookup, handle, entry or object came back zero land here with $s0 still to
// restore.
L_commonret:
        // LQ: $s0 = [$sp+144]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
L_restoreS1:
        // LQ: $s1 = [$sp+128]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // LQ: $s2 = [$sp+112]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // LQ: $s3 = [$sp+96]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // LQ: $s4 = [$sp+80]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // LD: $ra = [$sp+64]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        // JR $ra
        // ADDIU: $sp = $sp + 160
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
