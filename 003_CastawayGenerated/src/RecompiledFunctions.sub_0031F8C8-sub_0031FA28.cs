using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0031F8C8(CpuContext* ctx, byte* ram)
        {
            // A true result from the dispatcher means this entry was handled elsewhere, so return
            // before the stack pointer or any register is touched.
            if (RuntimeDispatcher.CheckEntry(0x0031F8C8u, ctx, ram)) return;
            // The frame is 176 bytes. The save offsets below (96 to 160) must match the restores
            // at the end exactly.
            ctx->SetS32(29, ctx->GetS32(29) + -176); /* addiu $sp, $sp, -176 */
            ctx->SetS32(2, 5308416); /* lui $v0, 81 */
            // Saved registers are stored as full 128-bit quadwords so their upper halves survive
            // the calls. The restores use lq at the same offsets.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18)); /* sq $s2, 128($sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16)); /* sq $s0, 160($sp) */
            // An "or" with $zero is a register move, written here as an add of register 0, which
            // always reads zero.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); /* or $s2, $a0, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17)); /* sq $s1, 144($sp) */
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); /* or $s0, $a2, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19)); /* sq $s3, 112($sp) */
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); /* or $s1, $a1, $zero */
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); /* or $a0, $sp, $zero */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31)); /* sd $ra, 96($sp) */
            // $ra is set before each call so the callee's OnReturn resumes at the matching
            // address.
            ctx->SetU64(31, 0x0031F8FCu);
            // This load sits in the call's delay slot, so it runs before sub_00248AC0. lui put 81
            // << 16 = 5308416 in $v0, so the address is 5308416 - 22880.
            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22880)))); /* lw $s3, -22880($v0) */
            sub_00248AC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); /* or $a0, $s1, $zero */
            // The word at sp+80 is the result slot. It stays 0 unless sub_0031FA28 finds an entry
            // and stores into it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0)); /* sw $zero, 80($sp) */
            ctx->SetU64(31, 0x0031F90Cu);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a1, $s0, $zero */
            sub_001E2E40(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); /* or $v1, $v0, $zero */
            // Each constant is loaded before the next test, so $v1 is compared in turn against 3,
            // 5, 6, 15 and 23. $a0 becomes 1 on any hit.
            ctx->SetS32(2, 3); /* addiu $v0, $zero, 3 */
            bool matched = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); /* or $a0, $zero, $zero */
            if (!matched)
            {
                ctx->SetS32(2, 5); /* addiu $v0, $zero, 5 */
                matched = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 6); /* addiu $v0, $zero, 6 */
                if (!matched)
                {
                    matched = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 15); /* addiu $v0, $zero, 15 */
                    if (!matched)
                    {
                        matched = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 23); /* addiu $v0, $zero, 23 */
                        if (!matched) matched = ctx->GetU64(3) == ctx->GetU64(2);
                    }
                }
            }
            if (matched) ctx->SetS32(4, 1); /* addiu $a0, $zero, 1 */
            // $a0 is reused as the hit flag and is then overwritten by the delay-slot move from
            // $s2.
            bool flagSet = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); /* or $a0, $s2, $zero */
            bool skipSearch = false;
            if (!flagSet)
            {
                // With no hit, only code 22 still reaches the search (22 ^ 22 = 0). Any other code
                // skips it with $v0 = 16.
                ctx->SetU64(2, ctx->GetU64(3) ^ 22); /* xori $v0, $v1, 22 */
                skipSearch = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 16); /* addiu $v0, $zero, 16 */
                if (!skipSearch) ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); /* or $a0, $s2, $zero */
            }
            bool found = false;
            if (!skipSearch)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a1, $s0, $zero */
                ctx->SetS32(6, ctx->GetS32(29) + 80); /* addiu $a2, $sp, 80 */
                ctx->SetU64(31, 0x0031F96Cu);
                // Passing $a3 = 0 stops sub_0031FA28 from calling its notify routine.
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); /* or $a3, $zero, $zero */
                sub_0031FA28(ctx, ram);
                // A nonzero return means an entry matched and the search filled the word at sp+80.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80))); /* lw $s0, 80($sp) */
                    found = true;
                }
                else
                {
                    // Both miss paths leave $v0 = 16 here, which the next test relies on.
                    ctx->SetS32(2, 16); /* addiu $v0, $zero, 16 */
                }
            }
            if (!found)
            {
                bool skipUpdate = false;
                // $s0 still holds the caller's $a2, so the update block runs only when it is 16 or
                // 32.
                bool isSixteen = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, 32); /* addiu $v0, $zero, 32 */
                if (!isSixteen)
                {
                    skipUpdate = !(ctx->GetU64(16) == ctx->GetU64(2));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a1, $s0, $zero */
                }
                if (!skipUpdate)
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); /* or $a0, $s3, $zero */
                    ctx->SetU64(31, 0x0031F994u);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); /* or $a1, $s2, $zero */
                    sub_001E4390(ctx, ram);
                    // The work below runs only when sub_001E4390 returns 255.
                    ctx->SetS32(3, 255); /* addiu $v1, $zero, 255 */
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a1, $s0, $zero */
                    }
                    else
                    {
                        ctx->SetS32(3, 3); /* addiu $v1, $zero, 3 */
                        // $a1 stays 4 when $s0 is 16 (16 ^ 16 = 0). For 32, 32 ^ 16 = 48 is
                        // nonzero, so $a1 becomes 3.
                        ctx->SetU64(2, ctx->GetU64(16) ^ 16); /* xori $v0, $s0, 16 */
                        ctx->SetS32(5, 4); /* addiu $a1, $zero, 4 */
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); /* or $a0, $s1, $zero */
                        ctx->SetU64(31, 0x0031F9B8u);
                        if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(3)); /* or $a1, $v1, $zero */
                        sub_001E3090(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0)); /* or $a2, $v0, $zero */
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); /* or $a0, $s3, $zero */
                        ctx->SetU64(31, 0x0031F9C8u);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); /* or $a1, $s2, $zero */
                        sub_001E4480(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a1, $s0, $zero */
                    }
                }
                ctx->SetU64(31, 0x0031F9D4u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); /* or $a0, $s1, $zero */
                sub_001E2F80(ctx, ram);
                // $s0 now points at a local buffer at sp+16. That buffer is passed to both
                // sub_001E2AF0 and sub_001C5910.
                ctx->SetS32(16, ctx->GetS32(29) + 16); /* addiu $s0, $sp, 16 */
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); /* or $a1, $s1, $zero */
                ctx->SetU64(31, 0x0031F9E4u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a0, $s0, $zero */
                sub_001E2AF0(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a2, $s0, $zero */
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); /* or $a0, $s3, $zero */
                ctx->SetU64(31, 0x0031F9F4u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); /* or $a1, $s2, $zero */
                sub_001C5910(ctx, ram);
                // $s0 is reloaded from the result slot, which was zeroed earlier.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80))); /* lw $s0, 80($sp) */
            }
            // The same stack area at sp that was passed to sub_00248AC0 on entry is passed back
            // here with 2 as the second argument.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); /* or $a0, $sp, $zero */
            ctx->SetU64(31, 0x0031FA04u);
            ctx->SetS32(5, 2); /* addiu $a1, $zero, 2 */
            sub_00248BE0(ctx, ram);
            // The result must move to $v0 before $s0 is restored from the frame.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); /* or $v0, $s0, $zero */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); /* lq $s0, 160($sp) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); /* lq $s1, 144($sp) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); /* lq $s2, 128($sp) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); /* lq $s3, 112($sp) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96)); /* ld $ra, 96($sp) */
            ctx->SetS32(29, ctx->GetS32(29) + 176); /* addiu $sp, $sp, 176 */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Searches a list for an entry. $a1 ($s6) is passed to sub_001E30E0, $a2 ($s7) points at
        /// an output word, and a nonzero $a3 ($s8) requests notification. Returns 1 on a match,
        /// otherwise 0.
        /// </summary>
        public static unsafe void sub_0031FA28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0031FA28u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -192); /* addiu $sp, $sp, -192 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22)); /* sq $s6, 80($sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23)); /* sq $s7, 64($sp) */
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0)); /* or $s6, $a1, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21)); /* sq $s5, 96($sp) */
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0)); /* or $s7, $a2, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30)); /* sq $s8, 48($sp) */
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0)); /* or $a1, $a0, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16)); /* sq $s0, 176($sp) */
            ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0)); /* or $s8, $a3, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17)); /* sq $s1, 160($sp) */
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); /* or $a0, $sp, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18)); /* sq $s2, 144($sp) */
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); /* or $a2, $zero, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19)); /* sq $s3, 128($sp) */
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); /* or $s5, $zero, $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20)); /* sq $s4, 112($sp) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31)); /* sd $ra, 32($sp) */
            ctx->SetU64(31, 0x0031FA78u);
            // The output word is zeroed first, so callers see 0 when nothing matches.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0)); /* sw $zero, 0($s7) */
            // The iterator state lives at sp. The word at sp+4 is the current entry, and zero
            // means the end.
            sub_00254C50(ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4))); /* lw $v0, 4($sp) */
            bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // The word at sp+16 is the return value and defaults to 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0)); /* sw $zero, 16($sp) */
            if (!isEmpty)
            {
                ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4))); /* lw $s3, 4($sp) */
                bool hasNext;
                // The body runs at least once because an empty list was already ruled out.
                do
                {
                    ctx->SetS32(3, 8); /* addiu $v1, $zero, 8 */
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232))); /* lw $v0, 232($s3) */
                    // Only entries whose signed halfword at +18 (through the pointer at +232)
                    // equals 8 are tested. The rest are stepped over.
                    ctx->SetS32(18, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18))); /* lh $s2, 18($v0) */
                    bool isKindEight = ctx->GetU64(18) == ctx->GetU64(3);
                    ctx->SetS32(16, ctx->GetS32(19) + 132); /* addiu $s0, $s3, 132 */
                    if (isKindEight)
                    {
                        ctx->SetS32(5, 13); /* addiu $a1, $zero, 13 */
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a0, $s0, $zero */
                        ctx->SetU64(31, 0x0031FAACu);
                        // $s4 = 2 is kept for the comparison further down.
                        ctx->SetS32(20, 2); /* addiu $s4, $zero, 2 */
                        sub_00215868(ctx, ram);
                        ctx->SetS32(5, 1); /* addiu $a1, $zero, 1 */
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* or $a0, $s0, $zero */
                        ctx->SetU64(31, 0x0031FABCu);
                        // This delay-slot load reads through the pointer returned by the first
                        // sub_00215868 call, before the second call replaces $v0.
                        ctx->SetS32(17, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))); /* lh $s1, 0($v0) */
                        sub_00215868(ctx, ram);
                        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))); /* lh $a1, 0($v0) */
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); /* or $a0, $s6, $zero */
                        // a1 = ((8 - h) & 7) >> 1, always in 0..3. For example, h = 3 gives 5 >> 1
                        // = 2, and h = 9 gives (-1 & 7) >> 1 = 3.
                        ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(5)); /* subu $a1, $s2, $a1 */
                        ctx->SetU64(5, ctx->GetU64(5) & 7); /* andi $a1, $a1, 7 */
                        ctx->SetU64(31, 0x0031FAD4u);
                        ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) >> 1))); /* srl $a1, $a1, 1 */
                        sub_001E30E0(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); /* or $v1, $v0, $zero */
                        ctx->SetS32(2, 1); /* addiu $v0, $zero, 1 */
                        // Match rules: result 1 needs bit 8 of $s1, result 8 needs bit 4, result 2
                        // needs bit 1, and result 4 needs bit 2. The first match ends the loop
                        // with $s5 = entry.
                        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetU64(17) & 8); /* andi $v0, $s1, 8 */
                        if (isOne && !(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0)); /* or $s5, $s3, $zero */
                            break;
                        }
                        bool isSame = ctx->GetU64(3) == ctx->GetU64(18);
                        ctx->SetU64(2, ctx->GetU64(17) & 4); /* andi $v0, $s1, 4 */
                        if (isSame && !(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0)); /* or $s5, $s3, $zero */
                            break;
                        }
                        bool isTwo = ctx->GetU64(3) == ctx->GetU64(20);
                        ctx->SetS32(2, 4); /* addiu $v0, $zero, 4 */
                        if (isTwo)
                        {
                            ctx->SetU64(2, ctx->GetU64(17) & 1); /* andi $v0, $s1, 1 */
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0)); /* or $s5, $s3, $zero */
                                break;
                            }
                            // $v0 was overwritten by the mask, so 4 is reloaded for the next
                            // comparison.
                            ctx->SetS32(2, 4); /* addiu $v0, $zero, 4 */
                        }
                        bool isFour = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetU64(17) & 2); /* andi $v0, $s1, 2 */
                        if (isFour && !(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0)); /* or $s5, $s3, $zero */
                            break;
                        }
                    }
                    ctx->SetU64(31, 0x0031FB34u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); /* or $a0, $sp, $zero */
                    // Advances the iterator. The next entry, or zero, appears at sp+4.
                    sub_00220208(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4))); /* lw $v1, 4($sp) */
                    hasNext = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4))); /* lw $s3, 4($sp) */
                } while (hasNext);
            }
            bool notFound = ctx->GetU64(21) == ctx->GetU64(0);
            // On a miss this loads the 0 stored at sp+16 as the return value.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16))); /* lw $v0, 16($sp) */
            if (!notFound)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 232))); /* lw $v0, 232($s5) */
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28))); /* lw $v1, 28($v0) */
                bool noNotify = ctx->GetU64(30) == ctx->GetU64(0);
                // On a match, the output receives the word at +28 of the object that the entry's
                // field at +232 points to.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(3)); /* sw $v1, 0($s7) */
                if (!noNotify)
                {
                    ctx->SetS32(2, 5308416); /* lui $v0, 81 */
                    ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 192))); /* lh $a1, 192($s5) */
                    ctx->SetU64(31, 0x0031FB68u);
                    // The base is 81 << 16 = 5308416, offset by -22908. The entry's signed
                    // halfword at +192 is passed alongside it.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22908)))); /* lw $a0, -22908($v0) */
                    sub_00221E70(ctx, ram);
                }
                ctx->SetS32(2, 1); /* addiu $v0, $zero, 1 */
                // The 1 is stored and read back through the stack slot, matching the miss path
                // that loads its result from there.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2)); /* sw $v0, 16($sp) */
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16))); /* lw $v0, 16($sp) */
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176)); /* lq $s0, 176($sp) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); /* lq $s1, 160($sp) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); /* lq $s2, 144($sp) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); /* lq $s3, 128($sp) */
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); /* lq $s4, 112($sp) */
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); /* lq $s5, 96($sp) */
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); /* lq $s6, 80($sp) */
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); /* lq $s7, 64($sp) */
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); /* lq $s8, 48($sp) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)); /* ld $ra, 32($sp) */
            ctx->SetS32(29, ctx->GetS32(29) + 192); /* addiu $sp, $sp, 192 */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
