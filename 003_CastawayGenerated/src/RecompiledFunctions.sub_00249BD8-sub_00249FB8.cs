using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
// sub_00249BD8 @ 0x00249BD8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249BD8(CpuContext* ctx, byte* ram)
    {
        // Linear search of the entry array held at [$r4+12] for the key in $r5, using
        // sub_0047C808, where a zero result is a match. It returns the float at offset 0 of the
        // matching 8-byte entry in $f0. The default passed in $f12 is returned when the holder is
        // 0 or no entry matches.
        if (RuntimeDispatcher.CheckEntry(0x00249BD8u, ctx, ram)) return;
        // 00249BD8: addiu        $r29, $r29, 0xffb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-80));
        // 00249BDC: sq           $r17, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17u));
        // 00249BE0: sq           $r18, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18u));
        // 00249BE4: addu         $r17, $r4, $r0
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // 00249BE8: swc1         $f20, 0x40($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20u));
        // 00249BEC: addu         $r18, $r5, $r0
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // 00249BF0: sq           $r16, 0x30($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16u));
        // 00249BF4: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31u));
        // 00249BFC: lw           $r2, 0xc($r17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
        // 00249C04: mov.s        $f20, $f12
        ctx->SetFpuBits(20u, ctx->GetFpuBits(12));
        // 00249C08: beq          $r2, $r0, L_00249C9C
        bool t0 = ctx->GetU64(2) == ctx->GetU64(0);
        bool found = false;
        if (!t0) {
            // 00249C0C: lw           $r16, 0x0($r2)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            // The end pointer is rebuilt from [$r17+12] and its count word on every pass rather
            // than kept from the first.
            while (true)
            {
                // 00249C2C: lw           $r3, 0x0($r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                // 00249C30: beql         $r3, $r0, L_00249C64
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    // A null array counts as zero entries, so end equals begin and the loop stops
                    // at once.
                    ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                } else {
                    // The entry count is stored in the word just before the first entry, and the
                    // offset 4294967292u wraps to -4 in 32-bit addition. With a count of 3 and
                    // entries at 0x1000, end is 0x1000 + 3 * 8 = 0x1018.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));
                }
                // 00249C3C: lw           $r2, 0x0($r2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
                // 00249C40: sll          $r3, $r3, 3
                ctx->SetS32(3, (int)(uint)((uint)(uint)(uint)((uint)ctx->GetU32(3) << 3)));
                // 00249C44: addu         $r2, $r2, $r3
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                // 00249C48: bne          $r16, $r2, L_00249C10
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                // 00249C4C: lw           $r4, 0x4($r16)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                // 00249C10: jal          0x0047C808
                ctx->SetU64(31, 2399256ul);
                // 00249C14: addu         $r5, $r18, $r0
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                // $r5 is set after the return address because on MIPS the instruction after jal
                // runs before the call, and the compare must see the key.
                sub_0047C808(ctx, ram);
                // 00249C18: beq          $r2, $r0, L_00249C94
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    // 00249C94: lwc1         $f0, 0x0($r16)
                    ctx->SetFpuBits(0u, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    found = true;
                    break;
                }
                // 00249C1C: addiu        $r16, $r16, 0x8
                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)8));
                // 00249C28: lw           $r2, 0xc($r17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
            }
        }
        // $f20 keeps the caller's $f12 across the compare calls, so it is the result for both the
        // empty-holder and the not-found exits.
        if (!found) {
            // 00249C50: mov.s        $f0, $f20
            ctx->SetFpuBits(0u, ctx->GetFpuBits(20u));
        }
        // 00249C58: lq           $r16, 0x30($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        // 00249C5C: lq           $r17, 0x20($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // 00249C64: lq           $r18, 0x10($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00249C68: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249C70: lwc1         $f20, 0x40($r29)
        ctx->SetFpuBits(20u, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64u)));
        // 00249C74: jr           $r31
        // 00249C78: addiu        $r29, $r29, 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)80));
        // OnReturn receives the reloaded $r31, so the restores above must stay ahead of it. The
        // +80 undoes the -80 at entry.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249C70 @ 0x00249C70
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249C70(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in $r2 when sub_00249DB8 finds the key from $r5 in the sorted array held at
        // [$r4+12]. It returns 0 otherwise, including when the holder is 0.
        if (RuntimeDispatcher.CheckEntry(0x00249C70u, ctx, ram)) return;
        // 00249C70: addiu        $r29, $r29, 0xfff0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 00249C74: addu         $r6, $r5, $r0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // 00249C78: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // 00249C7C: lw           $r4, 0xc($r4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
        bool b0 = ctx->GetU64(4) == ctx->GetU64(0);
        // 00249C80: daddu        $r2, $r0, $r0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (!b0) {
            // 00249C84: lw           $r4, 0x0($r4)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
            // 00249C88: addu         $r2, $r4, $r0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // A null array gives count 0, so end equals begin and the search range is empty.
            bool b1 = ctx->GetU64(4) == ctx->GetU64(0);
            // 00249C8C: daddu        $r5, $r0, $r0
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (!b1) {
                // 00249C90: lw           $r5, -0x4($r4)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4294967292u)));
            }
            // 00249C94: sll          $r5, $r5, 3
            ctx->SetS32(5, (int)(uint)((uint)(uint)(uint)((uint)ctx->GetU32(5) << 3)));
            // 00249C98: jal          0x00249DB8
            ctx->SetU64(31, 2399400ul);
            // 00249C9C: addu         $r5, $r2, $r5
            ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
            // Arguments are begin in $r4, end = begin + count * 8 in $r5, and the key copied to
            // $r6 at entry. The entry address that comes back is folded to 1 or 0 by the sltu
            // below.
            sub_00249DB8(ctx, ram);
            // 00249CA0: sltu         $r2, $r0, $r2
            ctx->SetU64(2, (ulong)((ulong)((uint)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0))));
        }
        // 00249CA4: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249CA8: jr           $r31
        // 00249CAC: addiu        $r29, $r29, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249CB8 @ 0x00249CB8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249CB8(CpuContext* ctx, byte* ram)
    {
        // Passes the global word at 0x00510000 - 0x5964 = 0x0050A69C to sub_0021D8E8. The result
        // goes on, with $r4 and the sign-extended low half of $r6, to sub_00249D48, whose status
        // is returned. Only on status 0 are sub_0025C630 and sub_0025C638 called on $r4 + 4.
        if (RuntimeDispatcher.CheckEntry(0x00249CB8u, ctx, ram)) return;
        // 00249CB8: addiu        $r29, $r29, 0xffb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-80));
        // 00249CBC: lui          $r2, 0x51
        ctx->SetS32(2, (int)0x00510000);
        // 00249CC0: sq           $r16, 0x40($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16u));
        // 00249CC4: sll          $r6, $r6, 16
        ctx->SetS32(6, (int)(uint)((uint)(uint)(uint)((uint)ctx->GetU32(6) << 16)));
        // 00249CC8: sq           $r17, 0x30($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17u));
        // 00249CCC: addu         $r16, $r4, $r0
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // 00249CD0: sq           $r19, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19u));
        // 00249CD4: addu         $r17, $r5, $r0
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // 00249CD8: lw           $r4, -0x5964($r2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944412u)));
        // 00249CDC: sq           $r18, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18u));
        // 00249CE0: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // 00249CE4: jal          0x0021D8E8
        ctx->SetU64(31, 2399468ul);
        // 00249CE8: sra          $r19, $r6, 16
        ctx->SetS32(19, (int)(int)(((int)ctx->GetU32(6)) >> 16));
        // $r19 is filled in this call's delay slot. Shifting left 16 and then arithmetically right
        // 16 keeps the low half sign-extended, so 0x1FFFF becomes -1.
        sub_0021D8E8(ctx, ram);
        // 00249CEC: addu         $r5, $r2, $r0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        // 00249CF4: addu         $r4, $r16, $r0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        // 00249CF8: jal          0x00249D48
        ctx->SetU64(31, 2399484ul);
        // 00249CFC: addu         $r6, $r19, $r0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
        sub_00249D48(ctx, ram);
        // 00249D00: addu         $r18, $r2, $r0
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        // 00249D04: bne          $r18, $r0, L_00249D28
        bool b3 = !(ctx->GetU64(18) == ctx->GetU64(0));
        // 00249D08: addu         $r2, $r18, $r0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        // A nonzero status from sub_00249D48 is returned as is, and the two follow-up calls are
        // skipped.
        if (!b3) {
            // 00249D0C: addiu        $r16, $r16, 0x4
            ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)4));
            // 00249D10: addu         $r5, $r17, $r0
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            // 00249D14: jal          0x0025C630
            ctx->SetU64(31, 2399512ul);
            // 00249D18: addu         $r4, $r16, $r0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_0025C630(ctx, ram);
            // 00249D1C: addu         $r4, $r16, $r0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // 00249D20: jal          0x0025C638
            ctx->SetU64(31, 2399524ul);
            // 00249D24: andi         $r5, $r19, 0xffff
            ctx->SetS32(5, (int)(ctx->GetU32(19) & 65535u));
            // $r5 here is the zero-extended low half, so the -1 above is passed as 0xFFFF, while
            // sub_00249D48 received the sign-extended value.
            sub_0025C638(ctx, ram);
            // 00249D28: addu         $r2, $r18, $r0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        }
        // 00249D30: lq           $r16, 0x40($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        // 00249D34: lq           $r17, 0x30($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        // 00249D38: lq           $r18, 0x20($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // 00249D3C: lq           $r19, 0x10($r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00249D2C: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249D40: jr           $r31
        // 00249D44: addiu        $r29, $r29, 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249D48 @ 0x00249D48
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249D48(CpuContext* ctx, byte* ram)
    {
        // Stores the result of sub_00258098 over the entry array held at [[$r5+8]+48] into
        // [$r4+12] and returns 0. Offset +12 is the holder field that sub_00249BD8 and
        // sub_00249C70 read. When $r5 or [$r5+8] is 0, it returns -98 (0xFFFFFF9E) and writes
        // nothing.
        if (RuntimeDispatcher.CheckEntry(0x00249D48u, ctx, ram)) return;
        // 00249D48: addiu        $r29, $r29, 0xffe0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-32));
        // 00249D4C: sll          $r6, $r6, 16
        ctx->SetS32(6, (int)(uint)((uint)(uint)(uint)((uint)ctx->GetU32(6) << 16)));
        // 00249D50: sq           $r16, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16u));
        // 00249D54: sra          $r6, $r6, 16
        ctx->SetS32(6, (int)(int)(((int)ctx->GetU32(6)) >> 16));
        // 00249D58: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        bool b0 = ctx->GetU64(5) == ctx->GetU64(0);
        // 00249D5C: addu         $r16, $r4, $r0
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        if (b0) {
            // 00249DB4: addiu        $r2, $r0, -98
            ctx->SetS32(2, unchecked((int)0xffffff9e));
        } else {
            // 00249D64: lw           $r2, 0x8($r5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
            // 00249D6C: beq          $r2, $r0, L_00249DB4
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // 00249D70: addiu        $r2, $r0, -98
                ctx->SetS32(2, unchecked((int)0xffffff9e));
            } else {
                // 00249D74: lw           $r4, 0x30($r2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 48u)));
                // 00249D7C: addiu        $r2, $r2, 0x30
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)48));
                // 00249D84: beq          $r4, $r0, L_00249D8C
                bool t2 = ctx->GetU64(4) == ctx->GetU64(0);
                // 00249D80: daddu        $r5, $r0, $r0
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                // A null array gives count 0, so the range passed on is empty. The count word sits
                // at offset -4, as in the lookups above.
                if (!t2) {
                    // 00249D88: lw           $r5, -0x4($r4)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4294967292u)));
                }
                // 00249D8C: lw           $r2, 0x0($r2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
                // 00249D90: sll          $r5, $r5, 3
                ctx->SetS32(5, (int)(uint)((uint)(uint)(uint)((uint)ctx->GetU32(5) << 3)));
                // 00249D94: jal          0x00258098
                ctx->SetU64(31, 2399636ul);
                // 00249D98: addu         $r5, $r2, $r5
                ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                // $r4 is the array start read at +48, and $r5 is its end, start + count * 8.
                sub_00258098(ctx, ram);
                // 00249D9C: sw           $r2, 0xc($r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(2));
                // 00249DB0: daddu        $r2, $r0, $r0
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            }
        }
        // 00249DB8: lq           $r16, 0x10($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00249DBC: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249DC0: jr           $r31
        // 00249DC4: addiu        $r29, $r29, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249DB8 @ 0x00249DB8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00249DB8u, ctx, ram)) return;
        // 00249DB8: addiu        $r29, $r29, 0xffb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-80));
        // 00249DBC: sq           $r17, 0x30($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17u));
        // 00249DC0: sq           $r18, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18u));
        // 00249DC4: addu         $r17, $r4, $r0
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // 00249DC8: sq           $r19, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19u));
        // 00249DCC: addu         $r18, $r5, $r0
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // 00249DD0: sq           $r16, 0x40($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16u));
        // 00249DD4: addu         $r19, $r6, $r0
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        // 00249DD8: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // Binary search over 8-byte entries in [$r17, $r18), where $r17 is the first entry and
        // $r18 is one past the last. Each entry's key word sits at offset 4. The range must be
        // sorted so that a positive sub_0047C808(key, entry key) means the wanted entry lies above
        // mid. The matching entry address is returned in $r2, or 0 when there is no match.
        while (true)
        {
            // 00249DDC: subu         $r4, $r18, $r17
            ctx->SetS32(4, (int)(ctx->GetS32(18) - ctx->GetS32(17)));
            // 00249DE0: sra          $r3, $r4, 3
            ctx->SetS32(3, (int)(int)(((int)ctx->GetU32(4)) >> 3));
            // 00249DE4: blez         $r3, L_00249E50
            bool b5 = ctx->GetS64(3) <= 0L;
            // $r2 is cleared before the count test, so an empty or inverted range leaves with 0.
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (b5) break;
            // 00249DEC: daddiu       $r2, $r0, 0x1
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(long)(int)1)));
            // A single remaining entry is compared directly. The arguments are in the other order
            // there, which does not matter because only zero versus nonzero is tested.
            bool b10 = ctx->GetU64(3) == ctx->GetU64(2);
            if (b10) {
                // 00249F04: lw           $r4, 0x4($r17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
                // 00249F08: jal          0x0047C808
                ctx->SetU64(31, 2399748ul);
                // 00249F0C: addu         $r5, $r19, $r0
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                // A nonzero compare turns $r17 into 0, so this exit returns the entry on a match
                // and 0 otherwise.
                sub_0047C808(ctx, ram);
                // 00249F14: movn         $r17, $r0, $r2
                if (ctx->GetU64(2) != 0ul) ctx->SetU64(17, (ulong)(ctx->GetU64(0)));
                // 00249F18: addu         $r2, $r17, $r0
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                break;
            }
            // 00249F24: srl          $r2, $r4, 31
            ctx->SetS32(2, (int)(ctx->GetU32(4) >> 31));
            // 00249E14: addu         $r2, $r3, $r2
            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            // 00249E28: daddu        $r4, $r19, $r0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
            // 00249F90: sra          $r2, $r2, 1
            ctx->SetS32(2, (int)(int)(((int)ctx->GetU32(2)) >> 1));
            // 00249E2C: sll          $r2, $r2, 3
            ctx->SetS32(2, (int)(uint)((uint)(uint)(uint)((uint)ctx->GetU32(2) << 3)));
            // 00249E30: addu         $r16, $r17, $r2
            ctx->SetS32(16, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            // 00249E34: jal          0x0047C808
            ctx->SetU64(31, 2399788ul);
            // 00249E38: lw           $r5, 0x4($r16)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            // Mid is $r17 + (n / 2) * 8, with n the entry count. For a 40-byte range, n = 5 and
            // mid = $r17 + 16. The sign bit of the byte difference is added before halving, but it
            // is 0 here because n > 1.
            sub_0047C808(ctx, ram);
            // 00249E3C: addu         $r3, $r2, $r0
            ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            bool b6 = ctx->GetU64(3) == ctx->GetU64(0);
            // 00249E40: addu         $r2, $r16, $r0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // A zero compare ends the search with $r2 already holding the mid entry.
            if (b6) break;
            // 00249E44: bgtz         $r3, L_00249E48
            if (!(ctx->GetS64(3) > 0L)) {
                // $r18 is exclusive, so setting it to mid drops mid itself. The other branch
                // resumes one entry past mid.
                ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            } else {
                // 00249E48: addiu        $r17, $r16, 0x8
                ctx->SetS32(17, (int)(ctx->GetS32(16) + (int)8));
            }
        }
        // 00249E50: lq           $r16, 0x40($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        // 00249E54: lq           $r17, 0x30($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        // 00249E58: lq           $r18, 0x20($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // 00249E5C: lq           $r19, 0x10($r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00249E60: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249E68: jr           $r31
        // 00249E6C: addiu        $r29, $r29, 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249E68 @ 0x00249E68
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249E68(CpuContext* ctx, byte* ram)
    {
        // Calls sub_0025C5C8 with $r4 and $r5 + 4, then returns the incoming $r4 in $r2 whatever
        // the callee gave back. $r16 holds that value across the call.
        if (RuntimeDispatcher.CheckEntry(0x00249E68u, ctx, ram)) return;
        // 00249E68: addiu        $r29, $r29, 0xffe0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-32));
        // 00249E6C: addiu        $r5, $r5, 0x4
        ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)4));
        // 00249E70: sq           $r16, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16u));
        // 00249E74: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // 00249E78: jal          0x0025C5C8
        ctx->SetU64(31, 2399872ul);
        // 00249E7C: addu         $r16, $r4, $r0
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        sub_0025C5C8(ctx, ram);
        // 00249E84: addu         $r2, $r16, $r0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        // 00249E80: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249E88: lq           $r16, 0x10($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00249E8C: jr           $r31
        // 00249E90: addiu        $r29, $r29, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249E98 @ 0x00249E98
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249E98(CpuContext* ctx, byte* ram)
    {
        // Calls the function at offset 0x7c of the table at [$r4], with $r4 moved by the signed
        // halfword at table offset 0x78. $r6 is read from [$r5+4] before $r5 is replaced by [$r5].
        // The result becomes a flag: 0 gives 1 and anything else gives 0.
        if (RuntimeDispatcher.CheckEntry(0x00249E98u, ctx, ram)) return;
        // 00249E98: addiu        $r29, $r29, 0xfff0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 00249E9C: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // 00249EA0: lw           $r3, 0x0($r4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
        // 00249EA4: lh           $r6, 0x4($r5)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));
        // 00249EA8: lh           $r7, 0x78($r3)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 120u)));
        // 00249EAC: lw           $r2, 0x7c($r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 124u)));
        // 00249EB0: lw           $r5, 0x0($r5)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u)));
        // 00249EB4: jalr         $r2
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 2399932ul);
        // 00249EB8: addu         $r4, $r4, $r7
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(7)));
        // The pointer adjustment runs in the delay slot, so it is in place before the target
        // starts.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 00249EBC: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249EC0: sltiu        $r2, $r2, 0x1
        ctx->SetU64(2, (ulong)((ulong)((uint)(ctx->GetU64(2) < (ulong)(long)(int)1 ? 1 : 0))));
        // 00249EC4: jr           $r31
        // 00249EC8: addiu        $r29, $r29, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249ED0 @ 0x00249ED0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249ED0(CpuContext* ctx, byte* ram)
    {
        // Always yields 0 in $r2. No frame is set up because nothing is called.
        if (RuntimeDispatcher.CheckEntry(0x00249ED0u, ctx, ram)) return;
        // 00249ED0: jr           $r31
        // 00249ED4: daddu        $r2, $r0, $r0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249ED8 @ 0x00249ED8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249ED8(CpuContext* ctx, byte* ram)
    {
        // Stores $r4 into [$r6] and returns 1 only when $r6 is nonzero and $r5 equals 1 or
        // 0x2BEC8A06. Otherwise it returns 0 and writes nothing. Before the store it calls the
        // method at offset 0x14 of the table at [$r4], with $r4 moved by the signed halfword at
        // offset 0x10.
        if (RuntimeDispatcher.CheckEntry(0x00249ED8u, ctx, ram)) return;
        // 00249ED8: addiu        $r29, $r29, 0xffd0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-48));
        // 00249EDC: sq           $r16, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16u));
        // 00249EE0: sq           $r17, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17u));
        // 00249EE4: addu         $r16, $r4, $r0
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // 00249EE8: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // 00249EEC: addu         $r17, $r6, $r0
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        bool b14 = ctx->GetU64(17) == ctx->GetU64(0);
        // 00249EF0: daddu        $r2, $r0, $r0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        // A zero $r6 returns 0 before $r5 is looked at.
        if (!b14) {
            // 00249EF8: daddiu       $r2, $r0, 0x1
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(long)(int)1)));
            bool b16 = ctx->GetU64(5) == ctx->GetU64(2);
            // 0x2BEC0000 | 0x8A06 gives 0x2BEC8A06, and the comparison uses all 64 bits of $r5.
            if (!b16) {
                // 00249F74: lui          $r2, 0x2bec
                ctx->SetS32(2, (int)0x2bec0000);
                // 00249F78: ori          $r2, $r2, 0x8a06
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2) | 35334ul)));
                // 00249F80: bne          $r5, $r2, L_00249F48
                b16 = ctx->GetU64(5) == ctx->GetU64(2);
                if (!b16) {
                    // 00249F84: addu         $r2, $r0, $r0
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                }
            }
            if (b16) {
                // 00249F00: lw           $r3, 0x0($r16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                // 00249F88: lh           $r4, 0x10($r3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
                // 00249F8C: lw           $r2, 0x14($r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                // 00249F94: jalr         $r2
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 2400040ul);
                // 00249F98: addu         $r4, $r16, $r4
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                // After this call the unadjusted $r4 is stored, and $r2 is forced to 1 whatever
                // the call returned.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 00249FBC: sw           $r16, 0x0($r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(16));
                // 00249F98: daddiu       $r2, $r0, 0x1
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(long)(int)1)));
            }
        }
        // 00249FC8: lq           $r16, 0x20($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // 00249FCC: lq           $r17, 0x10($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00249FD0: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249FD4: jr           $r31
        // 00249FD8: addiu        $r29, $r29, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249F48 @ 0x00249F48
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249F48(CpuContext* ctx, byte* ram)
    {
        // Always yields 1 in $r2 and touches nothing else.
        if (RuntimeDispatcher.CheckEntry(0x00249F48u, ctx, ram)) return;
        // 00249F48: daddiu       $r2, $r0, 0x1
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(long)(int)1)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249F50 @ 0x00249F50
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249F50(CpuContext* ctx, byte* ram)
    {
        // Adds 1 to the 32-bit count at [$r4+16] and returns the new count in $r2. The add is
        // unchecked, so 0x7FFFFFFF wraps to 0x80000000.
        if (RuntimeDispatcher.CheckEntry(0x00249F50u, ctx, ram)) return;
        // 00249F50: lw           $r2, 0x10($r4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16u)));
        // 00249F54: addiu        $r2, $r2, 0x1
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)1));
        // 00249F58: jr           $r31
        // 00249F5C: sw           $r2, 0x10($r4)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249F60 @ 0x00249F60
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249F60(CpuContext* ctx, byte* ram)
    {
        // Subtracts 1 from the count at [$r4+16], stores it and returns the new count. When the
        // count reaches 0, it calls the method at offset 0x64 of the table at [$r4] with $r5 = 3
        // and $r4 moved by the signed halfword at offset 0x60, then returns 0.
        if (RuntimeDispatcher.CheckEntry(0x00249F60u, ctx, ram)) return;
        // 00249F60: addiu        $r29, $r29, 0xfff0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 00249F64: addu         $r6, $r4, $r0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // 00249F68: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // 00249F6C: lw           $r2, 0x10($r6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 16u)));
        // 00249F70: addiu        $r2, $r2, 0xffff
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)-1));
        // The new count is written back before the zero test, so it is stored on every path. A
        // count of 1 becomes 0 and takes the call, while a count of 0 becomes -1 and is returned
        // without it.
        bool b24 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 00249F74: sw           $r2, 0x10($r6)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 16u), ctx->GetU32(2));
        if (!b24) {
            // 00249F78: beq          $r6, $r0, L_00249FB0
            bool b25 = ctx->GetU64(6) == ctx->GetU64(0);
            // 00249F7C: daddiu       $r5, $r0, 0x3
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(long)(int)3)));
            if (!b25) {
                // 00249F80: lw           $r2, 0x0($r6)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u)));
                // 00249F84: lh           $r4, 0x60($r2)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 96u)));
                // 00249F88: lw           $r3, 0x64($r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 100u)));
                // 00249F8C: jalr         $r3
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 2400152ul);
                // 00249F90: addu         $r4, $r6, $r4
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                // $r6 keeps the incoming $r4 because $r4 has been overwritten with the halfword
                // offset. The adjusted pointer is built in the delay slot, before the target runs.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // 00249FB0: daddu        $r2, $r0, $r0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        // 00249FC8: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // 00249FCC: jr           $r31
        // 00249FD0: addiu        $r29, $r29, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
// sub_00249FB8 @ 0x00249FB8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00249FB8(CpuContext* ctx, byte* ram)
    {
        // Calls sub_001EA458 only when [$r4+8], [$r4] and the global word at 0x00510000 + 0x8F0 =
        // 0x005108F0 are all nonzero. The arguments are that global, 36, the caller's $r5, zeros
        // in $r7 to $r9, and 0.0 in $f12.
        if (RuntimeDispatcher.CheckEntry(0x00249FB8u, ctx, ram)) return;
        // 00249FB8: addiu        $r29, $r29, 0xfff0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 00249FBC: sd           $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31u));
        // 00249FC0: lw           $r2, 0x8($r4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
        bool b26 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00249FC8: ld           $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        if (!b26) {
            // 00249FD0: lw           $r2, 0x0($r4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
            bool b31 = ctx->GetU64(2) == ctx->GetU64(0);
            // 00249FD8: lui          $r2, 0x51
            ctx->SetS32(2, (int)0x00510000);
            if (!b31) {
                // 00249FDC: lw           $r4, 0x8f0($r2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 2288u)));
                bool b32 = ctx->GetU64(4) == ctx->GetU64(0);
                // 00249FE4: addu         $r6, $r5, $r0
                ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
                if (!b32) {
                    // 00249FE8: mtc1         $r0, $f12
                    ctx->SetFpuBits(12u, ctx->GetU32(0));
                    // 00249FEC: daddiu       $r5, $r0, 0x24
                    ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(long)(int)36)));
                    // 00249FF0: daddu        $r7, $r0, $r0
                    ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    // 00249FF4: daddu        $r8, $r0, $r0
                    ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    // 00249FF4: jal          0x001EA458
                    ctx->SetU64(31, 2400252ul);
                    // 00249FF8: daddu        $r9, $r0, $r0
                    ctx->SetU64(9, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_001EA458(ctx, ram);
                    // 00249FFC: ld           $r31, 0x0($r29)
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
                }
            }
        }
        // 0024A000: jr           $r31
        // 0024A004: addiu        $r29, $r29, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
}
