/*
 * Runs one MIPS routine against a CpuContext register file and PS2 RAM, with arguments in $4, $5
 * and $6 and a status returned in $2. It first calls a function whose address and argument offset
 * sit at offsets 212 and 208 of the block that $4's first word points to. It then checks that the
 * word at $4+4 is nonzero and calls sub_00425090, giving up with that result unless it is
 * positive. Next it fills stack buffers from $5 and branches on the word at $6: the value 2 takes
 * a path through sub_003DA158, sub_003DA180 and sub_00487B90, and any other value takes a path
 * through sub_00477268 and sub_00476DA0, whose signed status is mapped onto the return value.
 * Callee-saved $16–$18 and $31 are kept in a 336-byte frame and restored on every exit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

#nullable disable

#pragma warning disable CS8981

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The first argument stays in $16, the second in $18 and the third in $17, because those
    /// registers survive the many calls below.
    /// </summary>
    public static unsafe void sub_004232E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing here runs and neither the frame nor any register
        // is touched.
        if (RuntimeDispatcher.CheckEntry(0x004232e8u, ctx, ram)) return;
        // The frame layout is: a buffer at $29, a second buffer at $29+128, a status word at
        // $29+256, $31 at +272, and $18, $17 and $16 at +288, +304 and +320.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // [004232f0] sq $16,320($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16));
        // [004232f8] addu $16,$4,$0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // [004232fc] sq $17,304($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17));
        // [00423300] sq $18,288($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18));
        // [00423304] addu $18,$5,$0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // [00423308] sd $31,272($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        // The copy of $6 into $17 that follows sits in the call's delay slot, so it runs before
        // sub_00435928; $4, $5 and $6 still hold the caller's arguments for that call.
        ctx->SetU64(31, 0x0042330cUL);
        // [00423310] addu $17,$6,$0
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        sub_00435928(ctx, ram);
        // [00423314] lw $3,0($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // [00423318] addu $5,$17,$0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // [0042331c] lh $4,208($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
        // [00423320] lw $2,212($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
        // The target is captured from the word at offset 212 of the pointed-to block before $4 is
        // rewritten.
        uint funcAddr_00423324 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00423324UL);
        // [00423328] addu $4,$16,$4
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The call receives $4 equal to the first argument plus the signed halfword at offset 208,
        // and $5 equal to the third argument. For example, a halfword of -8 with an argument of
        // 0x100000 gives 0x0FFFF8.
        RuntimeDispatcher.CallIndirect(funcAddr_00423324, ctx, ram);
        // The clear of $2 runs whatever the outcome, so a zero result from the call falls straight
        // to L_0042350c and returns 0.
        bool cond_00423330 = ctx->GetU64(2) == ctx->GetU64(0);
        // [00423334] addu $2,$0,$0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_00423330)
        {
            // [00423338] lw $2,4($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // A zero word at first-argument+4 also returns 0.
            bool cond_0042333c = ctx->GetU64(2) == ctx->GetU64(0);
            // [00423340] addu $2,$0,$0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_0042333c)
            {
                // [00423344] lw $5,0($17)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 0x00423344UL);
                // [0042334c] addu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_00425090 is called with the first argument and the word that the third
                // argument points to.
                sub_00425090(ctx, ram);
                // [00423350] addu $3,$2,$0
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // [00423354] addiu $2,$0,-6
                ctx->SetS32(2, -6);
                // A result of -6 triggers exactly one retry with the same arguments, and the
                // second result is used whatever it is.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // [0042335c] lw $5,0($17)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(31, 0x00423360UL);
                    // [00423364] addu $4,$16,$0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00425090(ctx, ram);
                    // [00423368] addu $3,$2,$0
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // A result of zero or below is returned unchanged; for example, -3 returns -3. A
                // positive result goes on to read the first byte of the second argument,
                // sign-extended.
                if (ctx->GetS64(3) > 0L)
                {
                    // [00423370] lb $3,0($18)
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                }
                else
                {
                    // [00423374] addu $2,$3,$0
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    goto L_0042350c;
                }
                // [00423378] addiu $2,$0,47
                ctx->SetS32(2, 47);
                // $5 is set to $29 on both paths, so the non-47 path hands the stack buffer to
                // sub_004352C8 as its second argument.
                bool cond_0042337c = !(ctx->GetU64(3) == ctx->GetU64(2));
                // [00423380] addu $5,$29,$0
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (!cond_0042337c)
                {
                    // [00423384] addu $5,$18,$0
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0042338cUL);
                    // [0042338c] addu $4,$29,$0
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // The 47 case passes only the stack buffer and the second argument to
                    // sub_0047C954.
                    sub_0047C954(ctx, ram);
                    // [00423394] lw $4,0($17)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    goto L_004233c4;
                }
                // [00423398] addu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004233a0UL);
                // [004233a0] addu $6,$17,$0
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                // The call gets the first argument, the buffer at $29 and the third argument. The
                // two sub_0047C538 calls after it pass that buffer with the fixed address 0x502B50
                // and then with the second argument.
                sub_004352C8(ctx, ram);
                // [004233a4] lui $5,80
                ctx->SetS32(5, 5242880);
                // [004233a8] addu $4,$29,$0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004233b0UL);
                // [004233b0] addiu $5,$5,11088
                ctx->SetS32(5, ctx->GetS32(5) + 11088);
                sub_0047C538(ctx, ram);
                // [004233b4] addu $5,$18,$0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004233bcUL);
                // [004233bc] addu $4,$29,$0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C538(ctx, ram);
                // [004233c0] lw $4,0($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
// Both paths arrive here with $4 holding the word at the third argument. XOR with 2 is zero only
// when that word is 2.
L_004233c4:
                // [004233c4] xori $2,$4,2
                ctx->SetU64(2, ctx->GetU64(4) ^ 2ul);
                bool cond_004233c8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // [004233cc] addu $6,$29,$0
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                if (cond_004233c8) goto L_00423430;
                // [004233d0] lui $2,83
                ctx->SetS32(2, 5439488);
                // [004233d4] addiu $16,$2,4528
                ctx->SetS32(16, ctx->GetS32(2) + 4528);
                ctx->SetU64(31, 0x004233dcUL);
                // [004233dc] addu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The fixed address 0x5311B0 stays in $16 so the same value reaches both
                // sub_003DA158 and sub_003DA180. A zero from sub_003DA158 returns 0.
                sub_003DA158(ctx, ram);
                bool cond_004233e0 = ctx->GetU64(2) == ctx->GetU64(0);
                // [004233e4] addu $2,$0,$0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond_004233e0) goto L_0042350c;
                ctx->SetU64(31, 0x004233ecUL);
                // [004233ec] addu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DA180(ctx, ram);
                bool cond_004233f4 = ctx->GetU64(2) == ctx->GetU64(0);
                // [004233f0] addiu $16,$29,128
                ctx->SetS32(16, ctx->GetS32(29) + 128);
                // A zero from sub_003DA180 goes to L_00423428 and returns 0. Otherwise the buffer
                // at $29+128 is passed to sub_0047C954 with 0x502B88, then to sub_0047C538 with
                // the buffer at $29, then to sub_00487B90.
                if (!cond_004233f4)
                {
                    // [004233fc] lui $5,80
                    ctx->SetS32(5, 5242880);
                    // [00423400] addiu $5,$5,11144
                    ctx->SetS32(5, ctx->GetS32(5) + 11144);
                    ctx->SetU64(31, 0x00423404UL);
                    // [00423408] addu $4,$16,$0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    // [0042340c] addu $4,$16,$0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00423410UL);
                    // [00423414] addu $5,$29,$0
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C538(ctx, ram);
                    ctx->SetU64(31, 0x00423418UL);
                    // [0042341c] addu $4,$16,$0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00487B90(ctx, ram);
                    bool cond_00423420 = ctx->GetS64(2) >= 0L;
                    // [00423424] addiu $2,$0,1
                    ctx->SetS32(2, 1);
                    // A non-negative result from sub_00487B90 returns 1; a negative one falls into
                    // L_00423428 and returns 0.
                    if (cond_00423420) goto L_0042350c;
                }
// This is a shared exit that returns 0, reached from several status codes below as well as from
// the path above.
L_00423428:
                // [0042342c] addu $2,$0,$0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L_0042350c;
// $4 still holds the word at the third argument, and $6 is the buffer at $29. The result is stored
// at $29+256, and that slot's address is passed to sub_00476DA0 with $4 and $5 set to zero. The
// slot is then read back, so any value sub_00476DA0 writes there is the one tested.
L_00423430:
                ctx->SetU64(31, 0x00423430UL);
                // [00423434] addu $5,$0,$0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00477268(ctx, ram);
                // [00423438] sw $2,256($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(2));
                // [0042343c] addu $4,$0,$0
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // [00423440] addu $5,$0,$0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00423444UL);
                // [00423448] addiu $6,$29,256
                ctx->SetS32(6, ctx->GetS32(29) + 256);
                sub_00476DA0(ctx, ram);
                // [0042344c] lw $3,256($29)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
                // A non-negative status returns 1.
                bool cond_00423450 = ctx->GetS64(3) >= 0L;
                // [00423454] addiu $2,$0,1
                ctx->SetS32(2, 1);
                // Negative statuses map as follows: -1 to -1, -2 to -2, -3 to -3, -4 to -7, -5 to
                // 0, -6 to -1, -7 and -8 to 0, -101 to 0, -120 and -121 to 0, and every other
                // value to -1.
                if (!cond_00423450)
                {
                    // [00423458] slti $2,$3,-6
                    ctx->SetU64(2, ctx->GetS64(3) < -6L ? 1ul : 0ul);
                    bool cond_0042345c = ctx->GetU64(2) == ctx->GetU64(0);
                    // [00423460] slti $2,$3,-8
                    ctx->SetU64(2, ctx->GetS64(3) < -8L ? 1ul : 0ul);
                    // This branch handles statuses below -6. Of those, -7 and -8 fail the below -8
                    // test and return 0.
                    if (!cond_0042345c)
                    {
                        bool cond_00423464 = ctx->GetU64(2) == ctx->GetU64(0);
                        // [00423468] addiu $2,$0,-120
                        ctx->SetS32(2, -120);
                        if (cond_00423464) goto L_00423428;
                        bool cond_0042346c = ctx->GetU64(3) == ctx->GetU64(2);
                        // [00423474] slti $2,$3,-119
                        ctx->SetU64(2, ctx->GetS64(3) < -119L ? 1ul : 0ul);
                        if (cond_0042346c) goto L_00423428;
                        bool cond_00423478 = ctx->GetU64(2) == ctx->GetU64(0);
                        // [0042347c] addiu $2,$0,-121
                        ctx->SetS32(2, -121);
                        // This block handles statuses below -120. Only -121 returns 0 here; every
                        // lower value returns -1.
                        if (!cond_00423478)
                        {
                            bool cond_00423480 = ctx->GetU64(3) == ctx->GetU64(2);
                            // [00423484] addiu $2,$0,-1
                            ctx->SetS32(2, -1);
                            if (cond_00423480) goto L_00423428;
                            // [00423490] lq $16,320($29)
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
                            goto L_00423514;
                        }
                        // [00423494] addiu $2,$0,-101
                        ctx->SetS32(2, -101);
                        bool cond_00423498 = ctx->GetU64(3) == ctx->GetU64(2);
                        // -1 is loaded before the test. When the status is -101, L_00423428
                        // overwrites it with 0.
                        ctx->SetS32(2, -1);
                        if (cond_00423498) goto L_00423428;
                        // [004234a0] lq $16,320($29)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
                        goto L_00423514;
                    }
                    // [004234a4] addiu $2,$0,-3
                    ctx->SetS32(2, -3);
                    bool cond_004234a8 = ctx->GetU64(3) == ctx->GetU64(2);
                    // [004234ac] slti $2,$3,-2
                    ctx->SetU64(2, ctx->GetS64(3) < -2L ? 1ul : 0ul);
                    // This branch handles statuses -6, -5, -4, -2 and -1; -3 skips it and returns
                    // -3 at the block's end.
                    if (!cond_004234a8)
                    {
                        bool cond_004234b0 = ctx->GetU64(2) == ctx->GetU64(0);
                        // [004234b4] addiu $2,$0,-5
                        ctx->SetS32(2, -5);
                        if (!cond_004234b0)
                        {
                            bool cond_004234b8 = ctx->GetU64(3) == ctx->GetU64(2);
                            // [004234bc] addiu $2,$0,-4
                            ctx->SetS32(2, -4);
                            if (cond_004234b8) goto L_00423428;
                            bool cond_004234c0 = ctx->GetU64(3) == ctx->GetU64(2);
                            // [004234c8] addiu $2,$0,-1
                            ctx->SetS32(2, -1);
                            // -4 jumps to L_00423508, which replaces the -1 loaded above with -7.
                            if (cond_004234c0) goto L_00423508;
                            // [004234d4] lq $16,320($29)
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
                            goto L_00423514;
                        }
                        // [004234d8] addiu $2,$0,-2
                        ctx->SetS32(2, -2);
                        bool cond_004234dc = ctx->GetU64(3) == ctx->GetU64(2);
                        // [004234e0] lq $16,320($29)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
                        // For -2, $2 already holds -2, and it is returned unchanged.
                        if (cond_004234dc) goto L_00423514;
                        bool cond_004234e4 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        // [004234e8] addiu $2,$0,-1
                        ctx->SetS32(2, -1);
                        if (cond_004234e4) goto L_00423514;
                        // [004234f4] addiu $2,$0,1
                        ctx->SetS32(2, 1);
                        goto L_00423514;
                    }
                    // [004234f8] addiu $2,$0,-3
                    ctx->SetS32(2, -3);
                    goto L_0042350c;
L_00423508:
                    // [00423508] addiu $2,$0,-7
                    ctx->SetS32(2, -7);
                }
            }
        }
// Paths that jump to L_00423514 reload $16 themselves first, so this reload runs only once on any
// exit.
L_0042350c:
        // [0042350c] lq $16,320($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
L_00423514:
        // [00423514] lq $17,304($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        // [00423518] lq $18,288($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        // [0042351c] ld $31,272($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        // [00423520] jr $31
        // [00423524] addiu $29,$29,336
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        // The frame is popped only after all saved registers are read back, and control returns to
        // the address in the restored $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
