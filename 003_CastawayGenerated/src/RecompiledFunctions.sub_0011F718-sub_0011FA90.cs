namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

/// <summary>
/// Each method replays one routine against the emulated registers in ctx and the guest memory in
/// ram. A branch's delay-slot instruction is emitted before the branch takes effect. Conditions are
/// therefore captured into a local first, because the delay slot may overwrite a register the
/// condition reads.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled routine at 0x0011F718.</summary>
    public static void sub_0011F718(CpuContext* ctx, byte* ram) {
        // Clears the word at +0x1C8 of the object in $4 in every case. If bit 19 (mask 0x80000) of
        // the word at +0x6AC is clear, it only zeroes the byte at +0x667. Otherwise it passes that
        // byte to the calls below, then clears bit 19 and the byte. The 64-byte frame holds saved
        // $16, $17 and $31 plus two slots at sp+0 and sp+4.
        if (RuntimeDispatcher.CheckEntry(0x0011F718U, ctx, ram)) return;
        // 0x0011F718: addiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0x0011F71C: lui $3, 0x8
        ctx->SetS32(3, unchecked(524288));
        // 0x0011F720: sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0x0011F724: addiu $5, $0, -0x1
        ctx->SetS32(5, -1);
        // 0x0011F728: sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0x0011F72C: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0011F730: sd $31, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0x0011F734: lw $2, 0x6ac($16)
        ctx->SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        // 0x0011F738: sw $0, 0x4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // 0x0011F73C: and $2, $2, $3
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // 0x0011F740: beq $2, $0, 0x11f7d0
        var branchCond_0x0011F740 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x0011F744: sw $0, 0x1c8($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 456u, ctx->GetU32(0));
        // The store to +0x1C8 ran as the delay slot of the bit test, so it happens on both paths.
        if (!branchCond_0x0011F740) {
            // 0x0011F748: lbu $2, 0x667($16)
            ctx->SetZ32(2, ( uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
            // 0x0011F74C: movn $5, $2, $2
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0011F750: addiu $2, $0, -0x1
            ctx->SetS32(2, -1);
            // 0x0011F754: beq $5, $2, 0x11f7d4
            var branchCond_0x0011F754 = ctx->GetU64(5) == ctx->GetU64(2);
            // 0x0011F758: addiu $6, $29, 0x0
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // Only a nonzero byte replaces the -1 in $5, and a zero-extended byte can never equal
            // -1. So this skips the calls exactly when the byte is 0, and that path returns with
            // bit 19 still set.
            if (!branchCond_0x0011F754) {
                // 0x0011F75C: lw $4, 0x90($16)
                ctx->SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                // 0x0011F764: jal 0x1c0238
                ctx->SetU64(31, 0x0011F76CUL);
                // 0x0011F768: ori $7, $29, 0x4
                ctx->SetU64(7, ctx->GetU64(29) | 4UL);
                // Called with $4 = the word at +0x90, $5 = the byte, $6 = sp and $7 = sp+4, whose
                // slot was zeroed above. The ori yields sp+4 only because sp is 16-byte aligned,
                // which the sq saves already require.
                sub_001C0238(ctx, ram);
                // 0x0011F76C: lw $3, 0x0($29)
                ctx->SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // 0x0011F770: lui $2, 0x58
                ctx->SetS32(2, unchecked(5767168));
                // 0x0011F774: addiu $17, $2, 0x5560
                ctx->SetS32(17, ctx->GetS32(2) + 21856);
                // 0x0011F778: lw $5, 0x0($3)
                ctx->SetS32(5, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // 0x0011F77C: jal 0x40d9c0
                ctx->SetU64(31, 0x0011F784UL);
                // 0x0011F780: addu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // $4 = 0x585560 (0x580000 + 0x5560) and $5 = the word at the address held in the
                // sp+0 slot. $17 keeps 0x585560 across this call for the next one.
                sub_0040D9C0(ctx, ram);
                // 0x0011F784: beq $2, $0, 0x11f7a4
                var branchCond_0x0011F784 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0011F788: lw $2, 0x0($29)
                ctx->SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // Tests the captured result, not $2, because the delay slot has already reloaded
                // $2 with the pointer from sp+0.
                if (!branchCond_0x0011F784) {
                    // 0x0011F78C: addu $4, $17, $0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0x0011F790: addiu $6, $0, 0x1
                    ctx->SetS32(6, 1);
                    // 0x0011F794: jal 0x40dd78
                    ctx->SetU64(31, 0x0011F79CUL);
                    // 0x0011F798: lw $5, 0x0($2)
                    ctx->SetS32(5, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // Both arms pass the same $4, the same $5 reread through sp+0, and $6 = 1;
                    // only the callee differs. The word at +0x6AC is reread after the call rather
                    // than reusing the earlier copy. Only bit 19 is then cleared (mask
                    // 0xFFF7FFFF), and the byte at +0x667 is zeroed.
                    sub_0040DD78(ctx, ram);
                    // 0x0011F79C: b 0x11f7b8
                    // 0x0011F7A0: lw $3, 0x6ac($16)
                    ctx->SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                } else {
                    // 0x0011F7A4: addu $4, $17, $0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0x0011F7A8: addiu $6, $0, 0x1
                    ctx->SetS32(6, 1);
                    // 0x0011F7AC: jal 0x40de70
                    ctx->SetU64(31, 0x0011F7B4UL);
                    // 0x0011F7B0: lw $5, 0x0($2)
                    ctx->SetS32(5, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040DE70(ctx, ram);
                    // 0x0011F7B4: lw $3, 0x6ac($16)
                    ctx->SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                }
                // 0x0011F7B8: lui $2, 0xfff7
                ctx->SetS32(2, unchecked((int)4294377472u));
                // 0x0011F7BC: ori $2, $2, 0xffff
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                // 0x0011F7C0: sb $0, 0x667($16)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, ( byte)ctx->GetU32(0));
                // 0x0011F7C4: and $3, $3, $2
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // 0x0011F7C8: b 0x11f7d4
                // 0x0011F7CC: sw $3, 0x6ac($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
            }
        } else {
            // 0x0011F7D0: sb $0, 0x667($16)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, ( byte)ctx->GetU32(0));
        }
        // 0x0011F7D4: lq $16, 0x30($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x0011F7D8: lq $17, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0011F7DC: ld $31, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0011F7E0: jr $31
        // 0x0011F7E4: addiu $29, $29, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled routine at 0x0011F7E8.</summary>
    public static void sub_0011F7E8(CpuContext* ctx, byte* ram) {
        // Acts only when the word at +0x7B4 equals 1. It then wraps the float in $f12 into (-π, π]
        // and stores it at +0xC8. As IEEE-754 single bits, 0x40490FDB is π, 0x40C90FDB is 2π and
        // 0xC0490FDB is -π. Example: 7.0 becomes 7.0 - 6.2832 = 0.7168, and -4.0 becomes 2.2832.
        if (RuntimeDispatcher.CheckEntry(0x0011F7E8U, ctx, ram)) return;
        // 0x0011F7E8: lw $3, 0x7b4($4)
        ctx->SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1972u));
        // 0x0011F7EC: addiu $2, $0, 0x1
        ctx->SetS32(2, 1);
        // 0x0011F7F0: bne $3, $2
        if (ctx->GetU64(3) == ctx->GetU64(2)) {
            // lui $1, 0x4049
            ctx->SetS32(1, unchecked(1078525952));
            // ori $1, $1, 0xfdb
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            // mtc1 $1, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // c.lt.s $f0, $f12
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
            // bc1f
            var branchCond_0x0011F804 = !ctx->Cop1Condition;
            // swc1 $f12, 0xc8($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 200u, ctx->GetFpuBits(12));
            // Runs only when $f12 > π. The delay slot has already stored $f12 unchanged, and that
            // stays the result whenever it is not above π.
            if (!branchCond_0x0011F804) {
                // lui $1, 0x40c9
                ctx->SetS32(1, unchecked(1086914560));
                // ori $1, $1, 0xfdb
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                // mtc1 $1, $f1
                ctx->SetFpuBits(1, (uint)(ctx->GetU64(1)));
                // sub.s $f12, $f12, $f1
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                // Subtracts 2π until the value is no longer above π. Exactly π is kept because the
                // test is strict.
                while (true) {
                    // c.lt.s $f0, $f12
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                    // bc1f
                    if (!ctx->Cop1Condition) break;
                    // sub.s $f12, $f12, $f1
                    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                }
                // swc1 $f12, 0xc8($4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 200u, ctx->GetFpuBits(12));
            }
            // lwc1 $f1, 0xc8($4)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
            // lui $1, 0xc049
            ctx->SetS32(1, unchecked((int)3226009600u));
            // ori $1, $1, 0xfdb
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            // mtc1 $1, $f2
            ctx->SetFpuBits(2, (uint)(ctx->GetU64(1)));
            // c.le.s $f1, $f2
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
            // bc1f
            if (ctx->Cop1Condition) {
                // lui $1, 0x40c9
                ctx->SetS32(1, unchecked(1086914560));
                // ori $1, $1, 0xfdb
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                // mtc1 $1, $f3
                ctx->SetFpuBits(3, (uint)(ctx->GetU64(1)));
                // The lower bound is inclusive, so -π itself is moved up to π, keeping the range
                // half-open.
                bool branchCond_0x0011F858;
                // Adds 2π at least once, since the test above already found the value at or below
                // -π.
                do {
                    // add.s $f0, $f1, $f3
                    ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    // c.le.s $f0, $f2
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                    // The value stored is $f0; the copy into $f1 only feeds the next pass.
                    branchCond_0x0011F858 = ctx->Cop1Condition;
                    // mov.s $f1, $f0
                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                } while (branchCond_0x0011F858);
                // swc1 $f0, 0xc8($4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 200u, ctx->GetFpuBits(0));
            }
        }
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // When +0x7B4 is not 1, $f12 is neither read nor stored.
        return;
    }

    /// <summary>Recompiled routine at 0x0011F8A8.</summary>
    public static void sub_0011F8A8(CpuContext* ctx, byte* ram) {
        // Forwards to sub_003F4668 with $4 replaced by the word at +0x94 of the incoming object
        // plus 0x39C (924). Example: a word of 0x00400000 gives $4 = 0x0040039C. The add sits in
        // the delay slot, so it is done before the call. Only $31 is saved, in a 16-byte frame.
        if (RuntimeDispatcher.CheckEntry(0x0011F8A8U, ctx, ram)) return;
        // 0x0011F8A8: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x0011F8AC: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0011F8B0: lw $4, 0x94($4)
        ctx->SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148u));
        // 0x0011F8B4: jal 0x3f4668
        ctx->SetU64(31, 0x0011F8BCUL);
        // 0x0011F8B8: addiu $4, $4, 0x39c
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F4668(ctx, ram);
        // 0x0011F8BC: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0011F8C0: jr $31
        // 0x0011F8C4: addiu $29, $29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled routine at 0x0011F8C8.</summary>
    public static void sub_0011F8C8(CpuContext* ctx, byte* ram) {
        // If $6 is zero, nothing is called. Otherwise it calls sub_003DD860 on +0x63C of the
        // object, passing a zeroed word at sp+0x10 by address in $6. Only when that call returns
        // zero does it build a record at sp and send it to sub_0010B800 with 17.
        if (RuntimeDispatcher.CheckEntry(0x0011F8C8U, ctx, ram)) return;
        // 0x0011F8C8: addiu $29, $29, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 0x0011F8CC: sq $16, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // 0x0011F8D0: sq $18, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // 0x0011F8D4: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0011F8D8: sq $19, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // 0x0011F8DC: addu $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0011F8E0: sq $20, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // 0x0011F8E4: addu $19, $6, $0
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x0011F8E8: sq $17, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // 0x0011F8EC: addu $20, $7, $0
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        // 0x0011F8F0: beq $19, $0, 0x11f958
        var branchCond_0x0011F8F0 = ctx->GetU64(19) == ctx->GetU64(0);
        // 0x0011F8F4: sd $31, 0x20($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // $18, $19 and $20 hold the incoming $5, $6 and $7 so they survive the calls.
        if (!branchCond_0x0011F8F0) {
            // 0x0011F8F8: sw $0, 0x10($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            // 0x0011F8FC: addiu $4, $16, 0x63c
            ctx->SetS32(4, ctx->GetS32(16) + 1596);
            // 0x0011F900: jal 0x3dd860
            ctx->SetU64(31, 0x0011F908UL);
            // 0x0011F904: addiu $6, $29, 0x10
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            // The next branch is branch-likely: its delay-slot reload of $16 runs only when taken,
            // and the jump skips the epilogue's own reload at 0x11F958. Falling out of the if into
            // 0x11F958 performs the same reload, so a nonzero result just skips the body.
            sub_003DD860(ctx, ram);
            // 0x0011F908: bnel $2, $0, 0x11f95c
            // 0x0011F90C: lq $16, 0x70($29)
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // 0x0011F910: lw $4, 0x90($16)
                ctx->SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                // 0x0011F914: sll $2, $20, 16
                ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(20)) << 16)));
                // 0x0011F918: sra $17, $2, 16
                ctx->SetS32(17, ctx->GetS32(2) >> 16);
                // 0x0011F91C: sw $18, 0x0($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
                // 0x0011F920: sw $19, 0x4($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(19));
                // 0x0011F924: jal 0x1dcf70
                ctx->SetU64(31, 0x0011F92CUL);
                // 0x0011F928: sh $20, 0x8($29)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, ( ushort)ctx->GetU32(20));
                // Record at sp: +0 is the incoming $5, +4 the incoming $6, and +8 the low 16 bits
                // of the incoming $7. $17 keeps those bits sign-extended, e.g. 0x00018005 gives
                // 0xFFFF8005. This call gets $4 = the word at +0x90 of the object.
                sub_001DCF70(ctx, ram);
                // 0x0011F92C: beq $2, $0, 0x11f940
                var branchCond_0x0011F92C = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0011F930: lui $2, 0x50
                ctx->SetS32(2, unchecked(5242880));
                // Tests the captured result because the delay slot already put 0x500000 into $2.
                // On nonzero, the byte at 0x504C54 is ORed into the halfword; e.g. 0x0003 with a
                // byte of 0x40 gives 0x0043. Only 16 bits are stored, so the sign extension in $17
                // never reaches the record.
                if (!branchCond_0x0011F92C) {
                    // 0x0011F934: lbu $3, 0x4c54($2)
                    ctx->SetZ32(3, ( uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 19540u));
                    // 0x0011F938: b 0x11f944
                    // 0x0011F93C: or $2, $17, $3
                    ctx->SetU64(2, ctx->GetU64(17) | ctx->GetU64(3));
                } else {
                    // 0x0011F940: addu $2, $17, $0
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
                // 0x0011F944: sh $2, 0x8($29)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, ( ushort)ctx->GetU32(2));
                // 0x0011F948: addu $4, $16, $0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // 0x0011F94C: addu $5, $29, $0
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // 0x0011F950: jal 0x10b800
                ctx->SetU64(31, 0x0011F958UL);
                // 0x0011F954: addiu $6, $0, 0x11
                ctx->SetS32(6, 17);
                // $4 = the object, $5 = sp (the record), $6 = 17; sub_0011F978 sends the same kind
                // of record with 18.
                sub_0010B800(ctx, ram);
            }
        }
        // 0x0011F958: lq $16, 0x70($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // 0x0011F95C: lq $17, 0x60($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 0x0011F960: lq $18, 0x50($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x0011F964: lq $19, 0x40($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x0011F968: lq $20, 0x30($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x0011F96C: ld $31, 0x20($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0011F970: jr $31
        // 0x0011F974: addiu $29, $29, 0x80
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled routine at 0x0011F978.</summary>
    public static void sub_0011F978(CpuContext* ctx, byte* ram) {
        // Like sub_0011F8C8 without the sub_003DD860 check. If $6 is nonzero, it builds the record
        // at sp from $5, $6 and the low 16 bits of $7 and sends it to sub_0010B800 with 18.
        if (RuntimeDispatcher.CheckEntry(0x0011F978U, ctx, ram)) return;
        // 0x0011F978: addiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0x0011F97C: sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0x0011F980: sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0x0011F984: addu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0011F988: beq $6, $0, 0x11f9d8
        var branchCond_0x0011F988 = ctx->GetU64(6) == ctx->GetU64(0);
        // 0x0011F98C: sd $31, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!branchCond_0x0011F988) {
            // 0x0011F990: lw $4, 0x90($17)
            ctx->SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            // 0x0011F994: sll $2, $7, 16
            ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(7)) << 16)));
            // 0x0011F998: sra $16, $2, 16
            ctx->SetS32(16, ctx->GetS32(2) >> 16);
            // 0x0011F99C: sw $5, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            // 0x0011F9A0: sw $6, 0x4($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(6));
            // 0x0011F9A4: jal 0x1dcf70
            ctx->SetU64(31, 0x0011F9ACUL);
            // 0x0011F9A8: sh $7, 0x8($29)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, ( ushort)ctx->GetU32(7));
            // $5, $6 and $7 reach this call unchanged from the caller; only $4 is replaced, by the
            // word at +0x90 of the object.
            sub_001DCF70(ctx, ram);
            // 0x0011F9AC: beq $2, $0, 0x11f9c0
            var branchCond_0x0011F9AC = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x0011F9B0: lui $2, 0x50
            ctx->SetS32(2, unchecked(5242880));
            // Uses the captured result because the delay slot already overwrote $2 with 0x500000.
            if (!branchCond_0x0011F9AC) {
                // 0x0011F9B4: lbu $3, 0x4c54($2)
                ctx->SetZ32(3, ( uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 19540u));
                // 0x0011F9B8: b 0x11f9c4
                // 0x0011F9BC: or $2, $16, $3
                ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(3));
            } else {
                // 0x0011F9C0: addu $2, $16, $0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // 0x0011F9C4: sh $2, 0x8($29)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, ( ushort)ctx->GetU32(2));
            // 0x0011F9C8: addu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x0011F9CC: addu $5, $29, $0
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x0011F9D0: jal 0x10b800
            ctx->SetU64(31, 0x0011F9D8UL);
            // 0x0011F9D4: addiu $6, $0, 0x12
            ctx->SetS32(6, 18);
            sub_0010B800(ctx, ram);
        }
        // 0x0011F9D8: lq $16, 0x30($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x0011F9DC: lq $17, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0011F9E0: ld $31, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0011F9E4: jr $31
        // 0x0011F9E8: addiu $29, $29, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled routine at 0x0011F9F0.</summary>
    public static void sub_0011F9F0(CpuContext* ctx, byte* ram) {
        // Always returns 0 in $2; nothing else is read or written.
        if (RuntimeDispatcher.CheckEntry(0x0011F9F0U, ctx, ram)) return;
        // 0x0011F9F0: jr $31
        // 0x0011F9F4: addu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled routine at 0x0011F9F8.</summary>
    public static void sub_0011F9F8(CpuContext* ctx, byte* ram) {
        // Scales the three floats at $5 by 0.0625 (0x3D800000 is 2^-4) into $6, swapping the first
        // two. Example: (16, 32, 48) gives (2, 1, 3). out[0] is written before in[0] is read. So
        // if $5 and $6 are the same address, the second result is in[1]/256: (16, 32, 48) then
        // gives (2, 0.125, 3).
        if (RuntimeDispatcher.CheckEntry(0x0011F9F8U, ctx, ram)) return;
        // 0x0011F9F8: lwc1 $f1, 0x4($5)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        // 0x0011F9FC: lui $1, 0x3d80
        ctx->SetS32(1, unchecked(1031798784));
        // 0x0011FA00: mtc1 $1, $f2
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // 0x0011FA04: mul.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        // 0x0011FA08: swc1 $f1, 0x0($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(1));
        // 0x0011FA0C: lwc1 $f0, 0x0($5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 0x0011FA10: mul.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // 0x0011FA14: swc1 $f0, 0x4($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
        // 0x0011FA18: lwc1 $f1, 0x8($5)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // 0x0011FA1C: mul.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        // 0x0011FA20: jr $31
        // 0x0011FA24: swc1 $f1, 0x8($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled routine at 0x0011FA30.</summary>
    public static void sub_0011FA30(CpuContext* ctx, byte* ram) {
        // Reads 12 bytes at $5+0xA8 as three floats, scales each by 0.0625 and writes them to $4
        // with the first two swapped; it returns $4 in $2. Example: (16, 32, 48) gives (2, 1, 3).
        // The ldl/ldr pair fetches +0xA8..+0xAF without needing 8-byte alignment, while the lw at
        // +0xB0 needs 4-byte alignment. Every source value is read before any store to $4, so an
        // overlapping destination still sees the original values.
        if (RuntimeDispatcher.CheckEntry(0x0011FA30U, ctx, ram)) return;
        // 0x0011FA30: addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0011FA34: lui $1, 0x3d80
        ctx->SetS32(1, unchecked(1031798784));
        // 0x0011FA38: mtc1 $1, $f0
        ctx->SetFpuBits(0, (uint)(ctx->GetU64(1)));
        // 0x0011FA3C: ldl $2, 0xaf($5)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 175u);
        // 0x0011FA40: ldr $2, 0xa8($5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 168u);
        // 0x0011FA44: lw $3, 0xb0($5)
        ctx->SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 176u));
        // 0x0011FA48: sdl $2, 0x7($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        // 0x0011FA4C: sdr $2, 0x0($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // 0x0011FA50: sw $3, 0x8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        // 0x0011FA54: addu $2, $4, $0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0011FA58: lwc1 $f2, 0x0($29)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // 0x0011FA5C: lwc1 $f3, 0x8($29)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // 0x0011FA60: lwc1 $f1, 0x4($29)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // 0x0011FA64: mul.s $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // 0x0011FA68: mul.s $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        // 0x0011FA6C: mul.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // 0x0011FA70: swc1 $f2, 0x4($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(2));
        // 0x0011FA74: swc1 $f3, 0x8($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(3));
        // 0x0011FA78: swc1 $f1, 0x0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
        // 0x0011FA7C: swc1 $f1, 0x10($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
        // 0x0011FA80: swc1 $f2, 0x14($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
        // 0x0011FA84: swc1 $f3, 0x18($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(3));
        // 0x0011FA88: jr $31
        // 0x0011FA8C: addiu $29, $29, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled routine at 0x0011FA90.</summary>
    public static void sub_0011FA90(CpuContext* ctx, byte* ram) {
        // Calls sub_0024A200 with $4 replaced by the word at 0x50A694. That address is 0x510000 +
        // 0xFFFFA694, which relies on 32-bit wraparound. $6 is cut to its low 16 bits
        // sign-extended, so 0x0001FFFE becomes -2. $8 is zeroed in the delay slot, while $5 and $7
        // pass through. The incoming $4 is discarded.
        if (RuntimeDispatcher.CheckEntry(0x0011FA90U, ctx, ram)) return;
        // 0x0011FA90: lui $2, 0x51
        ctx->SetS32(2, unchecked(5308416));
        // 0x0011FA94: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x0011FA98: sll $6, $6, 16
        ctx->SetS32(6, ctx->GetS32(6) << 16);
        // 0x0011FA9C: lw $4, -0x596c($2)
        ctx->SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
        // 0x0011FAA0: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0011FAA4: sra $6, $6, 16
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        // 0x0011FAA8: jal 0x24a200
        ctx->SetU64(31, 0x0011FAB0UL);
        // 0x0011FAAC: addu $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0024A200(ctx, ram);
        // 0x0011FAB0: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0011FAB4: jr $31
        // 0x0011FAB8: addiu $29, $29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


}
