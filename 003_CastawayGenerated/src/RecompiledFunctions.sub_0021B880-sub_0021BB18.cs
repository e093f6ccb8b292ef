using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Each function matches its original MIPS address.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in $v0 the entry that follows $a1 in object $a0's 256-slot table at offset 84, or
    /// the first entry when $a1 is 0. Returns 0 once no entries remain. Chains within a slot link
    /// through offset 212. The cursor {slot base, index, current} is built at sp+16 or sp+32 and
    /// copied to sp+0.
    /// </summary>
    public static unsafe void sub_0021B880(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and no
        // register changes here.
        if (RuntimeDispatcher.CheckEntry(0x21B880, ctx, ram)) return;

        // 021B880: addiu $sp, $sp, -144
        ctx->SetS32(29, ctx->GetS32(29) + (int)-144);

        // 021B884: daddu $v0, $a1, $zero
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));

        // 021B888: sq $s0, 128($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)128, ctx->GetVec(16));

        // 021B88C: sq $s1, 112($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)112, ctx->GetVec(17));

        // 021B890: daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // 021B894: sq $s2, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)96, ctx->GetVec(18));

        // 021B898: sq $s3, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)80, ctx->GetVec(19));

        // 021B89C: beq $v0, $zero, 0x0021B980
        var t_021B89C = ctx->GetU64(2) == ctx->GetU64(0);

        // 021B8A0: sd $ra, 64($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(int)64, ctx->GetU64(31));
        // Set when 021B944 has already restored $s0 and left the result in $v0, so the shared tail
        // at the end is skipped.
        var t_restored = false;
        // This is the next-entry path. sub_001D9E90 hashes the given entry and the low 8 bits pick
        // its slot, so the index stays within 0..255. For example, 0x1A3 gives slot 163, read at
        // obj+84+652 = obj+736.
        if (!t_021B89C)
        {
            // 021B8A4: jal 0x001D9E90
            ctx->SetU64(31, 0x21B8ACu);
            // Set from the jal delay slot. The callee must see the given entry in $a0 before it
            // runs.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            // 021B8AC: addiu $v1, $s0, 84
            ctx->SetS32(3, ctx->GetS32(16) + (int)84);

            // 021B8B0: andi $a0, $v0, 0xFF
            ctx->SetU64(4, ctx->GetU64(2) & 255UL);

            // 021B8B4: sw $v1, 16($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)16, ctx->GetU32(3));

            // 021B8B8: sll $a1, $a0, 2
            ctx->SetS32(5, (int)(ctx->GetU32(4)) << (int)2);

            // 021B8BC: sw $a0, 20($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)20, ctx->GetU32(4));

            // 021B8C0: addu $v1, $v1, $a1
            ctx->SetS32(3, ctx->GetS32(3) + (int)ctx->GetS32(5));

            // 021B8C4: sw $v0, 48($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)48, ctx->GetU32(2));

            // 021B8C8: addiu $s3, $sp, 16
            ctx->SetS32(19, ctx->GetS32(29) + (int)16);

            // 021B8CC: addiu $s2, $sp, 48
            ctx->SetS32(18, ctx->GetS32(29) + (int)48);

            // 021B8D0: lw $s1, 0($v1)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)0));

            // 021B8D4: sw $zero, 24($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)24, ctx->GetU32(0));
            // Walks the slot's chain for the first entry whose sub_001D9E90 value equals the full
            // value kept at sp+48, not only its low 8 bits. A match becomes the cursor's current
            // entry at sp+24.
            while (true)
            {
                // 021B8D8: beq $s1, $zero, 0x0021B8FC
                var t_021B8D8 = ctx->GetU64(17) == ctx->GetU64(0);

                // 021B8DC: addiu $v0, $zero, 256
                ctx->SetS32(2, (int)(short)(256));
                // At the chain end the index word becomes 256, which marks the table exhausted.
                // The scan below then stops at once and 0 is returned.
                if (t_021B8D8)
                {
                    // 021B8FC: sw $v0, 4($s3)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)(int)4, ctx->GetU32(2));
                    break;
                }
                // 021B8E0: lw $s0, 0($s2)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)0));

                // 021B8E4: jal 0x001D9E90
                ctx->SetU64(31, 0x21B8ECu);
                // The delay slot passes the chain entry under test. $s0 was loaded first because
                // the call may overwrite $v0.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001D9E90(ctx, ram);

                // 021B8EC: bnel $v0, $s0, 0x0021B8D8
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    // 021B8F4: b 0x0021B900
                    // 021B8F8: sw $s1, 24($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)24, ctx->GetU32(17));
                    break;
                }
                // 021B8F0: lw $s1, 212($s1)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)212));
            }
            // 021B900: ldl $v0, 23($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)23);

            // 021B904: ldr $v0, 16($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)16);

            // 021B908: lw $v1, 24($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)24));

            // 021B90C: sdl $v0, 7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)7);

            // 021B910: sdr $v0, 0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));

            // 021B914: sw $v1, 8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)8, ctx->GetU32(3));

            // 021B918: lw $v0, 8($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)8));

            // 021B91C: beq $v0, $zero, 0x0021B948
            var t_021B91C = ctx->GetU64(2) == ctx->GetU64(0);

            // 021B920: daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // This step moves to the entry after the match. If that entry's 212 link is 0, the
            // index is bumped so the scan resumes at the next slot. For example, a chain ending in
            // slot 5 resumes at slot 6.
            if (!t_021B91C)
            {
                // 021B924: lw $v0, 212($v0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)212));

                // 021B928: bne $v0, $zero, 0x0021B93C
                var t_021B928 = !(ctx->GetU64(2) == ctx->GetU64(0));

                // 021B92C: sw $v0, 8($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)8, ctx->GetU32(2));
                if (!t_021B928)
                {
                    // 021B930: lw $v0, 4($sp)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)4));

                    // 021B934: addiu $v0, $v0, 1
                    ctx->SetS32(2, ctx->GetS32(2) + (int)(short)(1));

                    // 021B938: sw $v0, 4($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)4, ctx->GetU32(2));
                }
                // 021B93C: lw $v0, 8($sp)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)8));

                // 021B940: bne $v0, $zero, 0x0021B9F0
                var t_021B940 = !(ctx->GetU64(2) == ctx->GetU64(0));

                // 021B944: lq $s0, 128($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)128));
                // A non-zero link is returned directly through $v0, which already holds it.
                t_restored = t_021B940;
            }
            // Scans forward from the cursor index. The first non-zero slot becomes current and is
            // returned; reaching index 256 returns 0.
            if (!t_restored)
            {
                // 021B948: b 0x0021B958
                // 021B94C: lw $v1, 4($a0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)4));
                // Each pass reads base + index*4. For example, index 3 reads base+12, which is
                // obj+96.
                while (true)
                {
                    // 021B958: slti $v0, $v1, 256
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256L ? 1 : 0));

                    // 021B95C: beq $v0, $zero, 0x0021B9E8
                    var t_021B95C = ctx->GetU64(2) == ctx->GetU64(0);

                    // 021B960: sll $v1, $v1, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(3)) << (int)2);
                    // The shift ran before this exit test because it sat in the branch delay slot.
                    // As a result, $v1 also leaves as index*4 on this path.
                    if (t_021B95C) break;

                    // 021B964: lw $v0, 0($a0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)0));

                    // 021B968: addu $v0, $v0, $v1
                    ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetS32(3));

                    // 021B96C: lw $v0, 0($v0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)0));

                    // 021B970: beql $v0, $zero, 0x0021B950
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // 021B978: b 0x0021B9E8
                        // 021B97C: sw $v0, 8($a0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)(int)8, ctx->GetU32(2));
                        // The slot value is stored as current in the sp+0 cursor. The tail then
                        // returns it from sp+8.
                        break;
                    }
                    // 021B974: lw $v0, 4($a0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)4));

                    // 021B950: addiu $v1, $v0, 1
                    ctx->SetS32(3, ctx->GetS32(2) + (int)(short)(1));

                    // 021B954: sw $v1, 4($a0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)(int)4, ctx->GetU32(3));
                }
            }
        }
        else
        {
            // 021B980: lw $v1, 84($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)84));

            // 021B984: addiu $v0, $s0, 84
            ctx->SetS32(2, ctx->GetS32(16) + (int)(short)(84));

            // 021B988: sw $v0, 32($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)32, ctx->GetU32(2));

            // 021B98C: sw $zero, 40($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)40, ctx->GetU32(0));

            // 021B990: beq $v1, $zero, 0x0021B9A0
            var t_021B990 = ctx->GetU64(3) == ctx->GetU64(0);

            // 021B994: sw $zero, 36($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)36, ctx->GetU32(0));
            // First-entry path. Slot 0 is taken directly when non-zero; otherwise slots 1..255 are
            // scanned.
            if (!t_021B990)
            {
                // 021B998: b 0x0021B9D0
                // 021B99C: sw $v1, 40($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)40, ctx->GetU32(3));
            }
            else
            {
                // 021B9A0: lw $v0, 36($sp)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)36));
                // The index is stored before the bound check, so the cursor ends at 256 when every
                // slot is empty. That leaves 0 as current, and 0 is returned.
                while (true)
                {
                    // 021B9A4: addiu $v1, $v0, 1
                    ctx->SetS32(3, ctx->GetS32(2) + (int)(short)(1));

                    // 021B9A8: slti $v0, $v1, 256
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256L ? 1 : 0));

                    // 021B9AC: beq $v0, $zero, 0x0021B9D0
                    var t_021B9AC = ctx->GetU64(2) == ctx->GetU64(0);

                    // 021B9B0: sw $v1, 36($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)36, ctx->GetU32(3));
                    if (t_021B9AC) break;

                    // 021B9B4: lw $v0, 32($sp)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)32));

                    // 021B9B8: sll $v1, $v1, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(3)) << (int)2);

                    // 021B9BC: addu $v0, $v0, $v1
                    ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetS32(3));

                    // 021B9C0: lw $v0, 0($v0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)0));

                    // 021B9C4: beql $v0, $zero, 0x0021B9A4
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // 021B9CC: sw $v0, 40($sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)40, ctx->GetU32(2));
                        // The loop ends with the cursor's current set to the first occupied slot.
                        break;
                    }
                    // 021B9C8: lw $v0, 36($sp)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)36));
                }
            }
            // 021B9D0: ldl $v0, 39($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)39);

            // 021B9D4: ldr $v0, 32($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)32);

            // 021B9D8: lw $v1, 40($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)40));

            // 021B9DC: sdl $v0, 7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)7);

            // 021B9E0: sdr $v0, 0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));

            // 021B9E4: sw $v1, 8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)8, ctx->GetU32(3));
        }
        // Shared tail for every path that did not return early. It returns the cursor's current
        // entry, or 0.
        if (!t_restored)
        {
            // 021B9E8: lw $v0, 8($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)8));

            // 021B9EC: lq $s0, 128($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)128));
        }
        // 021B9F0: lq $s1, 112($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)112));

        // 021B9F4: lq $s2, 96($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)96));

        // 021B9F8: lq $s3, 80($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)80));

        // 021B9FC: ld $ra, 64($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(int)64));

        // 021BA00: jr $ra
        // 021BA04: addiu $sp, $sp, 144
        ctx->SetS32(29, ctx->GetS32(29) + (int)144);
        // Called only after $sp is back to its entry value, with $ra reloaded from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Searches object $a0's entries, in sub_0021B880 order, for one that sub_001D9E30 accepts
    /// against record $a1. The entry's halfword at [56]+20 must also equal the record's. The first
    /// pass wants a non-zero halfword at +126. The second pass wants +22 and +112 both 0. Returns
    /// the entry in $v0, or 0 when none matches.
    /// </summary>
    public static unsafe void sub_0021BA08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x21BA08, ctx, ram)) return;

        // 021BA08: addiu $sp, $sp, -96
        ctx->SetS32(29, ctx->GetS32(29) + (int)-96);

        // 021BA0C: sq $s2, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)48, ctx->GetVec(18));

        // 021BA10: sq $s3, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)32, ctx->GetVec(19));

        // 021BA14: daddu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));

        // 021BA18: sq $s0, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)80, ctx->GetVec(16));

        // 021BA1C: sq $s1, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)64, ctx->GetVec(17));

        // 021BA20: sq $s4, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)16, ctx->GetVec(20));

        // 021BA24: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(int)0, ctx->GetU64(31));

        // 021BA28: lw $v0, 56($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)56));

        // 021BA2C: lh $s1, 20($v0)
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)20));

        // 021BA30: beq $s1, $zero, 0x0021BA98
        var t_021BA30 = ctx->GetU64(17) == ctx->GetU64(0);

        // 021BA34: daddu $s3, $a0, $zero
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        var t_found = false;
        if (!t_021BA30)
        {
            // 021BA38: b 0x0021BA6C
            // 021BA3C: daddu $s0, $zero, $zero
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // The lh loads sign-extend both sides the same way, so a 0xFFFF field matches a key of
            // -1 in the 64-bit comparison.
            while (true)
            {
                // 021BA6C: daddu $a1, $s0, $zero
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

                // 021BA70: jal 0x0021B880
                ctx->SetU64(31, 0x21BA78u);
                // The object comes from $s3 on each call. Passing the previous result in $a1,
                // starting from 0, makes each call yield the next entry until it returns 0.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0021B880(ctx, ram);
                // 021BA78: daddu $s0, $v0, $zero
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                // 021BA7C: bne $s0, $zero, 0x0021BA40
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;

                // 021BA80: daddu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                // 021BA40: jal 0x001D9E30
                ctx->SetU64(31, 0x21BA48u);
                // The candidate entry is already in $a0 and the record goes in $a1.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001D9E30(ctx, ram);

                // 021BA48: beq $v0, $zero, 0x0021BA70
                if (ctx->GetU64(2) == ctx->GetU64(0)) continue;

                // 021BA50: lw $v1, 56($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)56));

                // 021BA54: lh $v0, 20($v1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)20));

                // 021BA58: bne $v0, $s1, 0x0021BA70
                if (!(ctx->GetU64(2) == ctx->GetU64(17))) continue;

                // 021BA60: lh $v0, 126($v1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)126));

                // 021BA64: bne $v0, $zero, 0x0021BAF4
                var t_021BA64 = !(ctx->GetU64(2) == ctx->GetU64(0));

                // 021BA68: daddu $v0, $s0, $zero
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // The entry is already in $v0 from the delay slot, and t_found keeps the zeroing
                // below from replacing it.
                if (t_021BA64)
                {
                    t_found = true;
                    break;
                }
            }
            // The second pass rereads the key from the record instead of reusing $s1, so it sees
            // the record's value as it is after the first pass.
            if (!t_found)
            {
                // 021BA84: lw $v0, 56($s2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)56));

                // 021BA88: daddu $s0, $zero, $zero
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

                // 021BA8C: lh $s1, 20($v0)
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)20));

                // 021BA90: bne $s1, $zero, 0x0021BAD8
                var t_021BA90 = !(ctx->GetU64(17) == ctx->GetU64(0));

                // 021BA94: daddu $s4, $zero, $zero
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                // The second pass runs only when the reread key is non-zero. $s4 stays 0 and is
                // the value the +22 halfword must equal.
                if (t_021BA90)
                {
                    while (true)
                    {
                        // 021BAD8: daddu $a1, $s0, $zero
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

                        // 021BADC: jal 0x0021B880
                        ctx->SetU64(31, 0x21BAE4u);
                        // The object comes from $s3 on each call. The walk restarts from the first
                        // entry because $s0 was cleared.
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_0021B880(ctx, ram);
                        // 021BAE4: daddu $s0, $v0, $zero
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                        // 021BAE8: bne $s0, $zero, 0x0021BAA0
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;

                        // 021BAEC: daddu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        // 021BAA0: jal 0x001D9E30
                        ctx->SetU64(31, 0x21BAA8u);
                        // Only entries that sub_001D9E30 accepts reach the field checks below.
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001D9E30(ctx, ram);

                        // 021BAA8: beq $v0, $zero, 0x0021BADC
                        if (ctx->GetU64(2) == ctx->GetU64(0)) continue;

                        // 021BAB0: lw $v1, 56($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)56));

                        // 021BAB4: lh $v0, 20($v1)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)20));

                        // 021BAB8: bne $v0, $s1, 0x0021BADC
                        if (!(ctx->GetU64(2) == ctx->GetU64(17))) continue;

                        // 021BAC0: lh $v0, 22($v1)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)22));

                        // 021BAC4: bne $v0, $s4, 0x0021BADC
                        if (!(ctx->GetU64(2) == ctx->GetU64(20))) continue;

                        // 021BACC: lh $v0, 112($v1)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)112));

                        // 021BAD0: beq $v0, $zero, 0x0021BAF4
                        var t_021BAD0 = ctx->GetU64(2) == ctx->GetU64(0);

                        // 021BAD4: daddu $v0, $s0, $zero
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        // The +112 halfword must be 0 here, the opposite of the non-zero +126 test
                        // in the first pass.
                        if (t_021BAD0)
                        {
                            t_found = true;
                            break;
                        }
                    }
                }
            }
        }
        // Reached only when neither pass found an entry, so the routine returns 0.
        if (!t_found)
        {
            // 021BAF0: daddu $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 021BAF4: lq $s0, 80($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)80));

        // 021BAF8: lq $s1, 64($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)64));

        // 021BAFC: lq $s2, 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)48));

        // 021BB00: lq $s3, 32($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)32));

        // 021BB04: lq $s4, 16($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)16));

        // 021BB08: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(int)0));

        // 021BB0C: jr $ra
        // 021BB10: addiu $sp, $sp, 96
        ctx->SetS32(29, ctx->GetS32(29) + (int)96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_0021BB18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x21BB18, ctx, ram)) return;

        // 021BB18: addiu $sp, $sp, 112
        ctx->SetS32(29, ctx->GetS32(29) + (int)112);
        // The call continues at the following address and nothing runs here after it returns, so
        // sub_0021BB20 finishes this routine.
        sub_0021BB20(ctx, ram);
    }
}
