using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ORIGIN: 0x004833A8 - 0x00483520 - 94 instructions — ret
    public static unsafe void sub_004833A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004833A8, ctx, ram)) return;

        // ORIGIN: 0x004833A8 — addiu $sp, $sp, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // ORIGIN: 0x004833AC — sd $s2, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 80))), ctx->GetU64(18));
        // ORIGIN: 0x004833B0 — sd $s1, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 64))), ctx->GetU64(17));
        // ORIGIN: 0x004833B4 — or $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) | (ulong)(ctx->GetU64(0)));
        // ORIGIN: 0x004833B8 — sd $ra, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 96))), ctx->GetU64(31));
        // ORIGIN: 0x004833BC — or $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) | (ulong)(ctx->GetU64(0)));
        // ORIGIN: 0x004833C0 — jal $00482ec8
        ctx->SetU64(31, 4731848);
        // ORIGIN: 0x004833C4 — sd $s0, 0x30($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 48))), ctx->GetU64(16));
        // $s1 and $s2 hold the incoming $a0 and $a1 across the calls below. The $s0 save happens
        // in the jal delay slot, before the callee runs.
        sub_00482EC8(ctx, ram);
        // ORIGIN: 0x004833C8 — bne $v0, $zero, $00483508
        var bCond = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // ORIGIN: 0x004833CC — addiu $v0, $zero, -0x1
        ctx->SetS32(2, -1);

        // $v0 is already -1 from the delay slot, so a nonzero result from sub_00482EC8 skips
        // everything and returns -1.
        if (!bCond)
        {
            // ORIGIN: 0x004833D0 — jal $004894f0
            ctx->SetU64(31, 4731864);
            sub_004894F0(ctx, ram);
            // ORIGIN: 0x004833D8 — beq $v0, $zero, $00483418
            var c = ctx->GetU64(2) == (ctx->GetU64(0));
            // ORIGIN: 0x004833DC — or $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) | (ulong)(ctx->GetU64(0)));

            // A zero result from sub_004894F0 returns -1 without calling sub_00489540.
            if (!c)
            {
                // ORIGIN: 0x004833E0 — jal $00482460
                ctx->SetU64(31, 4731880);
                // ORIGIN: 0x004833E4 — or $a1, $sp, $zero
                ctx->SetU64(5, ctx->GetU64(29) | (ulong)(ctx->GetU64(0)));
                // $a1 points at the bottom of this 0x70-byte frame. The words at +0, +8 and +12
                // are read back afterwards, and saved $s0 lies at +0x30, so the callee has 48
                // bytes there before it reaches saved registers.
                sub_00482460(ctx, ram);
                // ORIGIN: 0x004833E8 — or $s0, $v0, $zero
                ctx->SetU64(16, ctx->GetU64(2) | (ulong)(ctx->GetU64(0)));
                // ORIGIN: 0x004833EC — bgez $s0, $00483404
                var dCond = ctx->GetS64(16) >= 0L;
                // ORIGIN: 0x004833F0 — lw $v1, $0000($sp)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)))));

                if (!dCond)
                {
                    // ORIGIN: 0x004833F4 — jal $00489540
                    ctx->SetU64(31, 4731900);
                    // A negative result from sub_00482460 is returned unchanged, after
                    // sub_00489540. sub_00489540 runs on every path that got past sub_004894F0.
                    sub_00489540(ctx, ram);
                    // ORIGIN: 0x004833FC — b $00483508
                    // ORIGIN: 0x00483400 — or $v0, $s0, $zero
                    ctx->SetU64(2, ctx->GetU64(16) | (ulong)(ctx->GetU64(0)));
                }
                else
                {
                    // ORIGIN: 0x00483404 — addiu $v0, $zero, 0x10
                    ctx->SetS32(2, 16);
                    // ORIGIN: 0x00483408 — beq $v1, $v0, $00483420
                    var fCond = ctx->GetU64(3) == ctx->GetU64(2);
                    // ORIGIN: 0x0048340C — lw $v0, $0008($sp)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 8))));

                    // Only a first result word of 16 is accepted. Any other value ends the call
                    // through sub_00489540 with -1. The word at $sp+8 is loaded in the delay slot
                    // on both paths.
                    if (!fCond)
                    {
                        // ORIGIN: 0x00483410 — jal $00489540
                        ctx->SetU64(31, 4731928);
                        // Whatever sub_00489540 returns, the result on this path is -1.
                        sub_00489540(ctx, ram);
                        // ORIGIN: 0x00483418 — b $00483508
                        // ORIGIN: 0x0048341C — addiu $v0, $zero, -0x1
                        ctx->SetS32(2, -1);
                    }
                    else
                    {
                        // ORIGIN: 0x00483420 — lw $v1, $000c($sp)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 12))));
                        // ORIGIN: 0x00483424 — addu $v0, $v0, $v1
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        // ORIGIN: 0x00483428 — addiu $v0, $v0, -0x2a0
                        ctx->SetS32(2, ctx->GetS32(2) + -672);
                        // ORIGIN: 0x0048342C — sq $zero, $0000($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetVec(0));
                        // ORIGIN: 0x00483430 — sq $zero, $0010($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 16)), ctx->GetVec(0));
                        // ORIGIN: 0x00483434 — sq $zero, $0020($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 32)), ctx->GetVec(0));
                        // ORIGIN: 0x00483438 — sq $zero, $0030($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 48)), ctx->GetVec(0));
                        // ORIGIN: 0x0048343C — sq $zero, $0040($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 64)), ctx->GetVec(0));
                        // ORIGIN: 0x00483440 — sq $zero, $0050($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 80)), ctx->GetVec(0));
                        // ORIGIN: 0x00483444 — sq $zero, $0060($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 96)), ctx->GetVec(0));
                        // ORIGIN: 0x00483448 — sq $zero, $0070($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 112)), ctx->GetVec(0));
                        // ORIGIN: 0x0048344C — sq $zero, $0080($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 128)), ctx->GetVec(0));
                        // ORIGIN: 0x00483450 — sq $zero, $0090($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 144)), ctx->GetVec(0));
                        // ORIGIN: 0x00483454 — sq $zero, $00a0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 160)), ctx->GetVec(0));
                        // ORIGIN: 0x00483458 — sq $zero, $00b0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 176)), ctx->GetVec(0));
                        // ORIGIN: 0x0048345C — sq $zero, $00c0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 192)), ctx->GetVec(0));
                        // ORIGIN: 0x00483460 — sq $zero, $00d0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 208)), ctx->GetVec(0));
                        // ORIGIN: 0x00483464 — sq $zero, $00e0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 224)), ctx->GetVec(0));
                        // ORIGIN: 0x00483468 — sq $zero, $00f0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 240)), ctx->GetVec(0));
                        // ORIGIN: 0x0048346C — sq $zero, $0100($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 256)), ctx->GetVec(0));
                        // ORIGIN: 0x00483470 — sq $zero, $0110($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 272)), ctx->GetVec(0));
                        // ORIGIN: 0x00483474 — sq $zero, $0120($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 288)), ctx->GetVec(0));
                        // ORIGIN: 0x00483478 — sq $zero, $0130($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 304)), ctx->GetVec(0));
                        // ORIGIN: 0x0048347C — sq $zero, $0140($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 320)), ctx->GetVec(0));
                        // ORIGIN: 0x00483480 — sq $zero, $0150($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 336)), ctx->GetVec(0));
                        // ORIGIN: 0x00483484 — sq $zero, $0160($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 352)), ctx->GetVec(0));
                        // ORIGIN: 0x00483488 — sq $zero, $0170($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 368)), ctx->GetVec(0));
                        // ORIGIN: 0x0048348C — sq $zero, $0180($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 384)), ctx->GetVec(0));
                        // ORIGIN: 0x00483490 — sq $zero, $0190($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 400)), ctx->GetVec(0));
                        // ORIGIN: 0x00483494 — sq $zero, $01a0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 416)), ctx->GetVec(0));
                        // ORIGIN: 0x00483498 — sq $zero, $01b0($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 432)), ctx->GetVec(0));
                        // ORIGIN: 0x0048349C — sq $zero, $0200($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 512)), ctx->GetVec(0));
                        // ORIGIN: 0x004834A0 — sq $zero, $0210($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 528)), ctx->GetVec(0));
                        // ORIGIN: 0x004834A4 — sq $zero, $0220($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 544)), ctx->GetVec(0));
                        // ORIGIN: 0x004834A8 — sq $zero, $0230($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 560)), ctx->GetVec(0));
                        // ORIGIN: 0x004834AC — sq $zero, $0240($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 576)), ctx->GetVec(0));
                        // ORIGIN: 0x004834B0 — sq $zero, $0250($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 592)), ctx->GetVec(0));
                        // ORIGIN: 0x004834B4 — sq $zero, $0260($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 608)), ctx->GetVec(0));
                        // ORIGIN: 0x004834B8 — sq $zero, $0270($v0)
                        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(2) + 624)), ctx->GetVec(0));
                        // ORIGIN: 0x004834BC — addu $t0, $s2, $zero
                        ctx->SetS32(8, (int)ctx->GetU32(18));
                        // ORIGIN: 0x004834C0 — sd $t0, $0040($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 64)), ctx->GetU64(8));
                        // ORIGIN: 0x004834C4 — lw $t0, $01c0($v0)
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 448))));
                        // ORIGIN: 0x004834C8 — sd $t0, $01c0($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 448)), ctx->GetU64(8));
                        // ORIGIN: 0x004834CC — sd $zero, $01c8($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 456)), ctx->GetU64(0));
                        // ORIGIN: 0x004834D0 — lw $t0, $01d0($v0)
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 464))));
                        // ORIGIN: 0x004834D4 — sd $t0, $01d0($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 464)), ctx->GetU64(8));
                        // ORIGIN: 0x004834D8 — sd $zero, $01d8($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 472)), ctx->GetU64(0));
                        // ORIGIN: 0x004834DC — lw $t0, $01e0($v0)
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 480))));
                        // ORIGIN: 0x004834E0 — sd $t0, $01e0($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 480)), ctx->GetU64(8));
                        // ORIGIN: 0x004834E4 — sd $zero, $01e8($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 488)), ctx->GetU64(0));
                        // ORIGIN: 0x004834E8 — lw $t0, $01f0($v0)
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 496))));
                        // ORIGIN: 0x004834EC — sd $t0, $01f0($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 496)), ctx->GetU64(8));
                        // ORIGIN: 0x004834F0 — sd $zero, $01f8($v0)
                        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(2) + 504)), ctx->GetU64(0));
                        // ORIGIN: 0x004834F4 — jal $00489540
                        ctx->SetU64(31, 4732156);
                        // The block starts at word($sp+8) + word($sp+12) - 0x2A0; for example
                        // 0x1000 and 0x300 give 0x1060, and the block then spans 0x1060-0x12DF.
                        // Offsets 0x000-0x1BF and 0x200-0x27F were zeroed one quadword at a time.
                        // The four 16-byte slots at 0x1C0-0x1FF keep their low word, sign-extended
                        // to 64 bits, and have their second doubleword zeroed. The incoming $a1 is
                        // stored at +0x40 only after that quadword was cleared, so moving that
                        // store earlier would lose it.
                        sub_00489540(ctx, ram);
                        // ORIGIN: 0x004834FC — or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) | (ulong)(ctx->GetU64(0)));
                        // ORIGIN: 0x00483500 — jal $00482380
                        ctx->SetU64(31, 4732168);
                        // ORIGIN: 0x00483504 — or $a1, $s2, $zero
                        ctx->SetU64(5, ctx->GetU64(18) | (ulong)(ctx->GetU64(0)));
                        // $a0 and $a1 are the original arguments kept in $s1 and $s2. Whatever
                        // sub_00482380 leaves in $v0 becomes this function's result.
                        sub_00482380(ctx, ram);
                    }
                }
            }
            else
            {
                // ORIGIN: 0x00483418 — b $00483508
                // ORIGIN: 0x0048341C — addiu $v0, $zero, -0x1
                ctx->SetS32(2, -1);
            }
        }
        // ORIGIN: 0x00483508 — ld $ra, $0060($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 96))));
        // ORIGIN: 0x0048350C — ld $s2, $0050($sp)
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 80))));
        // ORIGIN: 0x00483510 — ld $s1, $0040($sp)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
        // ORIGIN: 0x00483514 — ld $s0, $0030($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
        // ORIGIN: 0x00483518 — jr $ra
        // ORIGIN: 0x0048351C — addiu $sp, $sp, 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
/* DELAY */        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        // $sp is restored before OnReturn because it is the delay-slot instruction of jr $ra.
        return;
    }

    // ORIGIN: 0x00483520 - 0x00483548 - 10 instructions — ret
    public static unsafe void sub_00483520(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00482590 with the caller's $a3 as its first argument, while $a1 and $a2 pass
        // through unchanged. It then sets bit 16 of Cop0 register 12 and always returns 0,
        // discarding the callee's $v0.
        if (RuntimeDispatcher.CheckEntry(0x00483520, ctx, ram)) return;

        // ORIGIN: 0x00483520 — addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // ORIGIN: 0x00483524 — sd $ra, $0000($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(31));
        // ORIGIN: 0x00483528 — jal $00482590
        ctx->SetU64(31, 4732208);
        // ORIGIN: 0x0048352C — or $a0, $a3, $zero
        ctx->SetU64(4, ctx->GetU64(7) | (ulong)(ctx->GetU64(0)));
        // The ei runs only after sub_00482590 returns. Moving it before the call would leave
        // interrupts enabled while the callee runs.
        sub_00482590(ctx, ram);
        // ORIGIN: 0x00483530 — ei
        ctx->Cop0[12] |= 65536u;
        // ORIGIN: 0x00483534 — ld $ra, $0000($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
        // ORIGIN: 0x00483538 — or $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) | (ulong)(ctx->GetU64(0)));
        // ORIGIN: 0x0048353C — jr $ra
        // ORIGIN: 0x00483540 — addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
/* DELAY */        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // ORIGIN: 0x00483548 - 0x00483570 - 10 instructions — ret
    public static unsafe void sub_00483548(CpuContext* ctx, byte* ram)
    {
        // Sets up the ring at 0x5B02C0 (0x005B << 16 plus 0x2C0). +0 takes the data size from $a0
        // and the count at +4 is cleared. +8 and +12 both point at the first data byte at base+16,
        // 0x5B02D0. The base is returned in $v0.
        if (RuntimeDispatcher.CheckEntry(0x00483548, ctx, ram)) return;

        // ORIGIN: 0x00483548 — lui $v0, $005b
        ctx->SetS32(2, (int)5963776);
        // ORIGIN: 0x0048354C — addiu $v1, $v0, 0x2c0
        ctx->SetS32(3, ctx->GetS32(2) + 704);
        // ORIGIN: 0x00483550 — sw $a0, $02c0($v0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 704)), (uint)(ctx->GetU32(4)));
        // ORIGIN: 0x00483554 — addiu $a0, $v1, 0x10
        ctx->SetS32(4, ctx->GetS32(3) + 16);
        // ORIGIN: 0x00483558 — or $v0, $v1, $zero
        ctx->SetU64(2, ctx->GetU64(3) | (ulong)(ctx->GetU64(0)));
        // ORIGIN: 0x0048355C — sw $a0, $0008($v1)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 8)), (uint)(ctx->GetU32(4)));
        // ORIGIN: 0x00483560 — sw $zero, $0004($v1)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 4)), (uint)(0));
        // ORIGIN: 0x00483564 — sw $a0, $000c($v1)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 12)), (uint)(ctx->GetU32(4)));
        // ORIGIN: 0x00483568 — jr $ra
/* DELAY */        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // ORIGIN: 0x00483570 - 0x004835b8 - 18 instructions — ret
    public static unsafe void sub_00483570(CpuContext* ctx, byte* ram)
    {
        // Advances the ring at $a0 by one byte: the count at +4 goes up by one and the pointer at
        // +12 moves forward one byte. The end is base+16 plus the size at +0. The byte itself must
        // already have been written at the old +12 position.
        if (RuntimeDispatcher.CheckEntry(0x00483570, ctx, ram)) return;

        // ORIGIN: 0x00483570 — or $a1, $a0, $zero
        ctx->SetU64(5, ctx->GetU64(4) | (ulong)(ctx->GetU64(0)));
        // ORIGIN: 0x00483574 — lw $v0, $0004($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 4))));
        // ORIGIN: 0x00483578 — lw $a0, $000c($a1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 12))));
        // ORIGIN: 0x0048357C — lw $v1, $0000($a1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)))));
        // ORIGIN: 0x00483580 — addiu $v0, $v0, 0x1
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // ORIGIN: 0x00483584 — addiu $a0, $a0, 0x1
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        // ORIGIN: 0x00483588 — sw $v0, $0004($a1)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + 4)), (uint)(ctx->GetU32(2)));
        // ORIGIN: 0x0048358C — addiu $v1, $v1, 0x10
        ctx->SetS32(3, ctx->GetS32(3) + 16);
        // ORIGIN: 0x00483590 — addu $v1, $a1, $v1
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        // ORIGIN: 0x00483594 — bne $a0, $v1, $004835a4
        var bCond = !((ctx->GetU64(4) == ctx->GetU64(3)));
        // ORIGIN: 0x00483598 — sw $a0, $000c($a1)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + 12)), (uint)(ctx->GetU32(4)));

        // The pointer wraps only on exact equality, so +12 must stay within base+16 ..
        // base+15+size. With size 0x100 at 0x5B02C0, a pointer that reaches 0x5B03D0 goes back to
        // 0x5B02D0. The delay slot has already stored the incremented pointer, and this store
        // replaces it.
        if (!bCond)
        {
            // ORIGIN: 0x0048359C — addiu $v0, $a1, 0x10
            ctx->SetS32(2, ctx->GetS32(5) + 16);
            // ORIGIN: 0x004835A0 — sw $v0, $000c($a1)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + 12)), (uint)(ctx->GetU32(2)));
        }
        // ORIGIN: 0x004835A4 — jr $ra
/* DELAY */        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // ORIGIN: 0x004835B8 - 0x0048384C - 165 instructions — ret
    public static unsafe void sub_004835B8(CpuContext* ctx, byte* ram)
    {
        // Dispatches on $a0, with $a1 as a count and $a2, kept in $s1, pointing at a control
        // block. Mode 3 drains through sub_0048AD48. Modes 1 and 2 either pass $a1 bytes to
        // sub_0048AD10 or, when the count is zero, copy a record into a ring. Mode 4 checks the
        // word at +4. When CheckEntry returns true, none of this runs.
        if (RuntimeDispatcher.CheckEntry(0x004835B8, ctx, ram)) return;

        // ORIGIN: 0x004835B8 — addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // ORIGIN: 0x004835BC — addiu $v0, $zero, 0x3
        ctx->SetS32(2, 3);
        // ORIGIN: 0x004835C0 — sd $s1, $0010($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetU64(17));
        // ORIGIN: 0x004835C4 — sd $s0, $0000($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)))), ctx->GetU64(16));
        // ORIGIN: 0x004835C8 — or $s1, $a2, $zero
        ctx->SetU64(17, ctx->GetU64(6) | (ulong)(ctx->GetU64(0)));
        // ORIGIN: 0x004835CC — sd $ra, $0030($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 48))), ctx->GetU64(31));
        // ORIGIN: 0x004835D0 — or $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) | (ulong)(ctx->GetU64(0)));
        // ORIGIN: 0x004835D4 — beq $a0, $v0, $004837c4
        var bCond = ctx->GetU64(4) == ctx->GetU64(2);
        // ORIGIN: 0x004835D8 — sd $s2, $0020($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetU64(18));

        // Any $a0 other than 3. $v0 was set to 4 in the delay slot, and that is the value returned
        // when $a0 is 0 or less, or greater than 4.
        if (!bCond)
        {
            // ORIGIN: 0x004835DC — slti $v0, $a0, 0x4
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 4L ? 1 : 0)));
            // ORIGIN: 0x004835E0 — bne $v0, $zero, $004835f8
            var cCond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // ORIGIN: 0x004835E4 — addiu $v0, $zero, 0x4
            ctx->SetS32(2, 4);

            if (!cCond)
            {
                // ORIGIN: 0x004835E8 — beq $a0, $v0, $00483814
                var d = ctx->GetU64(4) == (ctx->GetU64(2));
                // ORIGIN: 0x004835EC — ld $ra, $0030($sp)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));

                // Mode 4: a nonzero word at +4 is passed in $a1 to sub_00484BE8, and +12 is
                // cleared in both cases.
                if (d)
                {
                    // ORIGIN: 0x00483814 — lw $v0, $0004($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 4))));
                    // ORIGIN: 0x00483818 — beq $v0, $zero, $00483830
                    var i = ctx->GetU64(2) == (ctx->GetU64(0));

                    if (!i)
                    {
                        // ORIGIN: 0x00483820 — lui $a0, $0051
                        ctx->SetS32(4, (int)5308416);
                        // ORIGIN: 0x00483824 — lw $a1, $0004($s1)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 4))));
                        // ORIGIN: 0x00483828 — jal $00484be8
                        ctx->SetU64(31, 4732720);
                        // ORIGIN: 0x0048382C — addiu $a0, $a0, -0x6430
                        ctx->SetS32(4, ctx->GetS32(4) + -25648);
                        sub_00484BE8(ctx, ram);
                    }
                    // ORIGIN: 0x00483830 — sw $zero, $000c($s1)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 12)), (uint)(0));
                    // ORIGIN: 0x00483834 — ld $ra, $0030($sp)
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
                }
            }
            else
            {
                // ORIGIN: 0x004835F8 — blez $a0, $00483838
                var fCond = ctx->GetS64(4) <= 0L;
                // ORIGIN: 0x004835FC — ld $ra, $0030($sp)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));

                // Only modes 1 and 2 reach here. slti is a signed compare, so a negative $a0 takes
                // the exit that does nothing.
                if (!fCond)
                {
                    // ORIGIN: 0x00483600 — beq $s0, $zero, $0048376c
                    var e = ctx->GetU64(16) == (ctx->GetU64(0));

                    // A nonzero count in $a1 takes this branch, and a zero count copies the record
                    // below instead.
                    if (!e)
                    {
                        // ORIGIN: 0x00483608 — lw $v0, $0008($s1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 8))));
                        // ORIGIN: 0x0048360C — addu $v0, $v0, $s0
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        // ORIGIN: 0x00483610 — sltiu $v0, $v0, 0x141
                        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 321ul ? 1 : 0)));
                        // ORIGIN: 0x00483614 — bne $v0, $zero, $00483624
                        var gCond = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        // ORIGIN: 0x00483618 — lui $a0, $0051
                        ctx->SetS32(4, (int)5308416);

                        // Bound check: the offset at +8 plus the count must be at most 320
                        // (0x140). With +8 = 300, a count of 20 passes and 21 is reported. sltiu
                        // compares unsigned, so a sum that goes negative is reported too. The
                        // report does not stop the transfer below.
                        if (!gCond)
                        {
                            // ORIGIN: 0x0048361C — jal $00484be8
                            ctx->SetU64(31, 4732452);
                            // ORIGIN: 0x00483620 — addiu $a0, $a0, -0x6488
                            ctx->SetS32(4, ctx->GetS32(4) + -25736);
                            sub_00484BE8(ctx, ram);
                        }
                        // ORIGIN: 0x00483624 — lw $v0, $0008($s1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 8))));
                        // ORIGIN: 0x00483628 — andi $a2, $s0, 0xffff
                        ctx->SetU64(6, ctx->GetU64(16) & 65535ul);
                        // ORIGIN: 0x0048362C — lw $a1, $0014($s1)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 20))));
                        // ORIGIN: 0x00483630 — lw $a0, $0000($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)))));
                        // ORIGIN: 0x00483634 — jal $0048ad10
                        ctx->SetU64(31, 4732476);
                        // ORIGIN: 0x00483638 — addu $a1, $a1, $v0
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                        // Only the low 16 bits of the count reach sub_0048AD10, while the check
                        // above used the whole value. The buffer address is +20 plus the offset at
                        // +8, added in the delay slot.
                        sub_0048AD10(ctx, ram);
                        // ORIGIN: 0x0048363C — or $s0, $v0, $zero
                        ctx->SetU64(16, ctx->GetU64(2) | (ulong)(ctx->GetU64(0)));
                        // ORIGIN: 0x00483640 — bgez $s0, $00483654
                        var hCond = ctx->GetS64(16) >= 0L;

                        // Negative results are reported through sub_00484BE8, and the add to +8
                        // that follows runs on both paths.
                        if (!hCond)
                        {
                            // ORIGIN: 0x00483648 — lui $a0, $0051
                            ctx->SetS32(4, (int)5308416);
                            // ORIGIN: 0x0048364C — jal $00484be8
                            ctx->SetU64(31, 4732500);
                            // ORIGIN: 0x00483650 — addiu $a0, $a0, -0x6460
                            ctx->SetS32(4, ctx->GetS32(4) + -25696);
                            sub_00484BE8(ctx, ram);
                        }
                        // ORIGIN: 0x00483654 — lw $v0, $0008($s1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 8))));
                        // ORIGIN: 0x00483658 — addu $v0, $v0, $s0
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        // ORIGIN: 0x0048365C — sw $v0, $0008($s1)
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 8)), (uint)(ctx->GetU32(2)));
                        // ORIGIN: 0x00483660 — b $00483838
                        // ORIGIN: 0x00483664 — ld $ra, $0030($sp)
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
                    }
                    else
                    {
                        // ORIGIN: 0x00483604 — lw $s2, $0014($s1)
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 20))));
                        // ORIGIN: 0x0048376C — addiu $s0, $zero, 0xc
                        ctx->SetS32(16, 12);
                        // ORIGIN: 0x00483770 — lhu $v0, $0000($s2)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(18)))));
                        // ORIGIN: 0x00483774 — slt $v0, $s0, $v0
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
                        // ORIGIN: 0x00483778 — beq $v0, $zero, $004837b8
                        var k = ctx->GetU64(2) == (ctx->GetU64(0));
                        // ORIGIN: 0x0048377C — or $v1, $s2, $zero
                        ctx->SetU64(3, ctx->GetU64(18) | (ulong)(ctx->GetU64(0)));

                        // Copies bytes from offset 12 up to the end offset held in the first
                        // halfword of the buffer at +20, one byte at a time, into the ring whose
                        // address is at +24. With a halfword of 20, offsets 12-19 (8 bytes) are
                        // copied; a value of 12 or less copies nothing. +8 is set to 0 afterwards
                        // either way.
                        if (!k)
                        {
                            bool oCond;
                            // The end halfword is read again through $s2 after every byte. The
                            // data base is reloaded from +20 only when another byte follows.
                            do
                            {
                                // ORIGIN: 0x00483788 — lw $a0, $0018($s1)
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 24))));
                                // ORIGIN: 0x0048378C — addu $v0, $v1, $s0
                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
                                // ORIGIN: 0x00483790 — lbu $v1, $0000($v0)
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))));
                                // ORIGIN: 0x00483794 — addiu $s0, $s0, 0x1
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                // ORIGIN: 0x00483798 — lw $v0, $000c($a0)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 12))));
                                // ORIGIN: 0x0048379C — sb $v1, $0000($v0)
                                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(2))), (byte)(ctx->GetU32(3)));
                                // ORIGIN: 0x004837A0 — jal $00483570
                                ctx->SetU64(31, 4732584);
                                // ORIGIN: 0x004837A4 — lw $a0, $0018($s1)
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 24))));
                                // The byte was just stored at the ring's +12 pointer, and this
                                // call advances and wraps that pointer, so the store must stay
                                // before the call.
                                sub_00483570(ctx, ram);
                                // ORIGIN: 0x004837A8 — lhu $v0, $0000($s2)
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(18)))));
                                // ORIGIN: 0x004837AC — slt $v0, $s0, $v0
                                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
                                // ORIGIN: 0x004837B0 — bne $v0, $zero, $00483788
                                oCond = !((ctx->GetU64(2) == ctx->GetU64(0)));

                                if (oCond)
                                {
                                    // ORIGIN: 0x004837B4 — lw $v1, $0014($s1)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 20))));
                                }
                            } while (oCond);
                        }
                        // ORIGIN: 0x004837B8 — sw $zero, $0008($s1)
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 8)), (uint)(0));
                        // ORIGIN: 0x004837BC — b $00483838
                        // ORIGIN: 0x004837C0 — ld $ra, $0030($sp)
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
                    }
                }
            }
        }
        else
        {
            // ORIGIN: 0x004837C4 — lw $a2, $0004($s1)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 4))));
            // ORIGIN: 0x004837C8 — lw $a0, $0000($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)))));
            // ORIGIN: 0x004837CC — lw $a1, $0010($s1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 16))));
            // ORIGIN: 0x004837D0 — jal $0048ad48
            ctx->SetU64(31, 4732632);
            // ORIGIN: 0x004837D4 — andi $a2, $a2, 0xffff
            ctx->SetU64(6, ctx->GetU64(6) & 65535ul);
            // Mode 3 passes the low 16 bits of the remaining count at +4, together with the cursor
            // at +16. On success the result n is added to +16 and subtracted from +4. With +4 =
            // 100, +16 = 0x2000 and n = 40, they become 60 and 0x2028.
            sub_0048AD48(ctx, ram);
            // ORIGIN: 0x004837D8 — or $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) | (ulong)(ctx->GetU64(0)));
            // ORIGIN: 0x004837DC — bgez $a1, $004837f8
            var iCond = ctx->GetS64(5) >= 0L;

            if (iCond)
            {
                // ORIGIN: 0x004837E0 — lw $v0, $0010($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 16))));
                // ORIGIN: 0x004837F8 — lw $v1, $0004($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 4))));
                // ORIGIN: 0x004837FC — addu $v0, $v0, $a1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                // ORIGIN: 0x00483800 — subu $v1, $v1, $a1
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                // ORIGIN: 0x00483804 — sw $v0, $0010($s1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 16)), (uint)(ctx->GetU32(2)));
                // ORIGIN: 0x00483808 — sw $v1, $0004($s1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 4)), (uint)(ctx->GetU32(3)));
                // ORIGIN: 0x0048380C — b $00483838
                // ORIGIN: 0x00483810 — ld $ra, $0030($sp)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
            }
            else
            {
                // ORIGIN: 0x004837E4 — lui $a0, $0051
                ctx->SetS32(4, (int)5308416);
                // ORIGIN: 0x004837E8 — jal $00484be8
                ctx->SetU64(31, 4732656);
                // ORIGIN: 0x004837EC — addiu $a0, $a0, -0x6448
                ctx->SetS32(4, ctx->GetS32(4) + -25672);
                // On failure the negative result is still in $a1 when sub_00484BE8 is called. +12
                // is cleared as in mode 4, while +4 and +16 stay unchanged.
                sub_00484BE8(ctx, ram);
                // ORIGIN: 0x004837F0 — b $00483830
                // ORIGIN: 0x00483830 — sw $zero, $000c($s1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 12)), (uint)(0));
                // ORIGIN: 0x00483834 — ld $ra, $0030($sp)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
            }
        }
        // ORIGIN: 0x00483838 — ld $s2, $0020($sp)
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
        // ORIGIN: 0x0048383C — ld $s1, $0010($sp)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
        // ORIGIN: 0x00483840 — ld $s0, $0000($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
        // ORIGIN: 0x00483844 — jr $ra
        // ORIGIN: 0x00483848 — addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
/* DELAY */        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}
