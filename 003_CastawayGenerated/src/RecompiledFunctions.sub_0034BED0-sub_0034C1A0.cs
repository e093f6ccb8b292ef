using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x0034BED0.
    /// </summary>
    public static unsafe void sub_0034BED0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine ends before touching any register or memory.
        if (RuntimeDispatcher.CheckEntry(0x34BED0, ctx, ram)) return;

        // 0034BED0: addiu r3, r0, 2
        ctx->SetS32(3, 0 + 2);  // r3 = r0 + 2

        // 0034BED4: lui r2, 78
        ctx->SetS32(2, (int)((uint)5111808));  // r2 = 78 << 16

        // 0034BED8: sw r3, 0(r5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(3));

        // 0034BEDC: addiu r2, r2, -24960 (0x9e80)
        ctx->SetS32(2, ctx->GetS32(2) + -24960);  // r2 = r2 + -24960

        // 0034BEE0: jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0034BEE8.
    /// </summary>
    public static unsafe void sub_0034BEE8(CpuContext* ctx, byte* ram)
    {
        // Raising r29 by 32 before entering sub_0034BEF0, which lowers it by 48, leaves that frame
        // 16 bytes below the caller's r29.
        if (RuntimeDispatcher.CheckEntry(0x34BEE8, ctx, ram)) return;

        // 0034BEE8: addiu r29, r29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // r29 = r29 + 32

        // 0034BEEC: j 0x34BEF0
        sub_0034BEF0(ctx, ram);
        // sub_0034BEF0 issues its own OnReturn, so nothing may run after the tail jump.
        return;
    }

    /// <summary>
    /// Function at 0x0034BEF0.
    /// </summary>
    public static unsafe void sub_0034BEF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BEF0, ctx, ram)) return;

        // 0034BEF0: addiu r29, r29, -48 (0xffd0)
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // r29 = r29 + -48

        // 0034BEF4: lui r2, 74
        ctx->SetS32(2, (int)((uint)4849664));  // r2 = 74 << 16

        // 0034BEF8: sq r16, 32(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));

        // 0034BEFC: sq r17, 16(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));

        // 0034BF00: daddu r16, r5, r0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // r16 = r5 + r0

        // 0034BF04: sd r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // 0034BF08: daddu r17, r4, r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // r17 = r4 + r0

        // 0034BF0C: lw r6, 1832(r2)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832)));

        // 0034BF10: lw r5, 4(r17)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));

        // 0034BF14: lw r2, 0(r6)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));

        // 0034BF18: lh r4, 184(r2)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184)));

        // 0034BF1C: lw r3, 188(r2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188)));

        // 0034BF20: jalr ra, r3
        uint target = ctx->GetU32(3);
        // The return address is set before the delay-slot add, matching jalr order. r4 is r6 plus
        // the signed 16-bit value read from offset 184.
        ctx->SetU64(31, (ulong)(3456808));  // return address = 0x34BF28
        // 0034BF24: addu r4, r6, r4
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));  // r4 = r6 + r4
        // r4 must be final before this call, because the callee reads it as its first argument.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        // 0034BF28: lw r4, 16(r17)
        ctx->SetU64(31, (ulong)(3456816));  // return address = 0x34BF30
        // Word 16 of the object in r17 becomes the argument to sub_004525B8.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));

        // 0034BF2C: jal 0x4525B8
        sub_004525B8(ctx, ram);

        // 0034BF30: andi r16, r16, 0x1
        ctx->SetU64(16, ctx->GetU64(16) & 1);  // r16 = r16 & 1

        // 0034BF34: beq r16, r0, 0x34bf4c
        bool skip = ctx->GetU64(16) == ctx->GetU64(0);
        // 0034BF38: lq r16, 32(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // r16 is reloaded in the branch delay slot, so both paths leave it restored. Only bit 0 of
        // the saved r5 decides whether the object goes to sub_003C0480.
        if (!skip)
        {
            // 0034BF3C: jal 0x3C0480
            ctx->SetU64(31, (ulong)(3456836));  // return address = 0x34BF44
            // 0034BF40: daddu r4, r17, r0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // r4 = r17 + r0
            // r4 is set to the object (r17) in the delay slot, before the call.
            sub_003C0480(ctx, ram);

            // 0034BF44: j 0x34bf50
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }

        // 0034BF50: lq r17, 16(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 0034BF54: ld r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));

        // 0034BF58: addiu r29, r29, 48 (0x30)
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // r29 = r29 + 48

        // 0034BF5C: jr ra
        // 0034BF60: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0034BF58.
    /// </summary>
    public static unsafe void sub_0034BF58(CpuContext* ctx, byte* ram)
    {
        // Raising r29 by 16 before sub_0034BF60 lowers it by 64 leaves that frame 48 bytes below
        // the caller's r29.
        if (RuntimeDispatcher.CheckEntry(0x34BF58, ctx, ram)) return;

        // 0034BF58: addiu r29, r29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // r29 = r29 + 16

        // 0034BF5C: j 0x34BF60
        sub_0034BF60(ctx, ram);
        // sub_0034BF60 issues its own OnReturn.
        return;
    }

    /// <summary>
    /// Function at 0x0034BF60.
    /// </summary>
    public static unsafe void sub_0034BF60(CpuContext* ctx, byte* ram)
    {
        // Builds a grid in the object at r4: word 0 holds rows (r5), word 4 holds columns (r6),
        // word 8 points to the cells. The object comes back in r2.
        if (RuntimeDispatcher.CheckEntry(0x34BF60, ctx, ram)) return;

        // 0034BF60: addiu r29, r29, -64 (0xffc0)
        ctx->SetS32(29, ctx->GetS32(29) + -64);  // r29 = r29 + -64

        // 0034BF64: sq r16, 48(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));

        // 0034BF68: mult r16, r5, r6
        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(6);
        // LO and HI take the low and high 32 bits as mult leaves them. r16 keeps only the low 32
        // bits, so a rows*columns above 32 bits wraps.
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(16, (int)(product));

        // 0034BF6C: sq r17, 32(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));

        // 0034BF70: daddu r17, r4, r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // r17 = r4 + r0

        // 0034BF74: sd r31, 16(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));

        // 0034BF78: sw r5, 0(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(5));

        // 0034BF7C: sw r6, 4(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(6));

        // 0034BF80: sll r4, r16, 4
        ctx->SetS32(4, (int)((uint)ctx->GetU32(16) << 4));

        // 0034BF84: jal 0x3C0418
        ctx->SetU64(31, (ulong)(3456908));  // return address = 0x34BF8C
        // 0034BF88: addiu r4, r4, 16
        ctx->SetS32(4, ctx->GetS32(4) + 16);  // r4 = r4 + 16
        // The request is cells*16 plus a 16-byte header. For 3 rows by 4 columns that is 12*16+16
        // = 208 bytes, with cells starting at block+16.
        sub_003C0418(ctx, ram);

        // 0034BF8C: addiu r4, r2, 16
        ctx->SetS32(4, ctx->GetS32(2) + 16);  // r4 = r2 + 16

        // 0034BF90: sw r16, 0(r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(16));

        // 0034BF94: addiu r3, r16, -1
        ctx->SetS32(3, ctx->GetS32(16) + -1);  // r3 = r16 + -1

        // 0034BF98: beq r16, r0, 0x34bfbc
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // 0034BF9C: daddu r2, r4, r0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // r2 = r4 + r0
        // With zero cells the clearing loop is skipped. The count header and the cell pointer at
        // offset 8 are still written.
        if (!isEmpty)
        {
            // 0034BFA0: addiu r5, r0, -1
            ctx->SetS32(5, (int)(0 + -1));  // r5 = r0 + -1

            // r3 starts at count-1 and stops once it reaches -1, so the loop runs exactly count
            // times (12 cells: 11 down to -1). Each pass zeroes words 0, 4 and 8 of one cell and
            // leaves word 12 as it was.
            bool again;
            // r2 advances by 16 after the test, in the delay slot, so the last pass still steps
            // past its own cell.
            do
            {
                // 0034BFA4: sw r0, 0(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));

                // 0034BFA8: addiu r3, r3, -1
                ctx->SetS32(3, ctx->GetS32(3) + -1);  // r3 = r3 + -1

                // 0034BFAC: sw r0, 4(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));

                // 0034BFB0: sw r0, 8(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));

                // 0034BFB4: bne r3, r5, 0x34bfa4
                again = ctx->GetU64(3) != ctx->GetU64(5);
                // 0034BFB8: addiu r2, r2, 16
                ctx->SetS32(2, ctx->GetS32(2) + 16);  // r2 = r2 + 16
            } while (again);
        }

        // 0034BFBC: sw r4, 8(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(4));

        // 0034BFC0: daddu r2, r17, r0
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  // r2 = r17 + r0

        // 0034BFC4: lq r16, 48(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));

        // 0034BFC8: lq r17, 32(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 0034BFCC: ld r31, 16(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));

        // 0034BFD0: jr ra
        // 0034BFD4: addiu r29, r29, 64 (0x40)
        ctx->SetS32(29, ctx->GetS32(29) + 64);  // r29 = r29 + 64
        // r2 holds the object pointer (r17) on return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0034BFE0.
    /// </summary>
    public static unsafe void sub_0034BFE0(CpuContext* ctx, byte* ram)
    {
        // Tears down the grid in r4. It walks every cell, releases each cell's buffer and then the
        // block, and clears offset 8. Bit 0 of r5 also passes the object to sub_003C0480.
        if (RuntimeDispatcher.CheckEntry(0x34BFE0, ctx, ram)) return;

        // 0034BFE0: addiu r29, r29, -64 (0xffc0)
        ctx->SetS32(29, ctx->GetS32(29) + -64);  // r29 = r29 + -64

        // 0034BFE4: sq r17, 32(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));

        // 0034BFE8: sq r18, 16(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));

        // 0034BFEC: daddu r17, r4, r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // r17 = r4 + r0

        // 0034BFF0: sq r16, 48(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));

        // 0034BFF4: sd r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // 0034BFF8: jal 0x34C0B0
        ctx->SetU64(31, (ulong)(3457024));  // return address = 0x34C000
        // 0034BFFC: daddu r18, r5, r0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));  // r18 = r5 + r0
        // r18 gets the flags in the delay slot so they survive the walk. r4 still holds the object
        // for sub_0034C0B0.
        sub_0034C0B0(ctx, ram);

        // 0034C004: lw r3, 8(r17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));

        // 0034C008: beq r3, r0, 0x34c0a0
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // 0034C00C: andi r2, r18, 0x1
        ctx->SetU64(2, ctx->GetU64(18) & 1);  // r2 = r18 & 1
        // A null cell pointer skips all releases. r2 already holds flag bit 0 from the delay slot,
        // so the later check still works.
        if (!isEmpty)
        {
            // 0034C010: lw r2, -16(r3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 16)));

            // 0034C014: sll r2, r2, 4
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 4));

            // 0034C018: addu r16, r3, r2
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));  // r16 = r3 + r2

            // 0034C01C: beq r3, r16
            if (ctx->GetU64(3) == ctx->GetU64(16))
            {
                // lw r4, 8(r17)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            }
            else
            {
                // 0034C024: addiu r16, r16, -16
                ctx->SetS32(16, ctx->GetS32(16) + -16);  // r16 = r16 + -16

                // Cells are visited from last to first. The loop ends after the first cell, when
                // r16 equals the cell pointer at offset 8.
                bool again;
                do
                {
                    // 0034C028: lw r4, 4(r16)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));

                    // 0034C02C: lw r3, 0(r16)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));

                    // 0034C030: sltu r2, r3, r4
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));

                    // 0034C034: beq r2, r0, 0x34c05c
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        do
                        {
                            // 0034C03C: addiu r3, r3, 4
                            ctx->SetS32(3, ctx->GetS32(3) + 4);  // r3 = r3 + 4

                            // 0034C040: sltu r2, r3, r4
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));

                            // 0034C044: bne r2, r0, 0x34c03c
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }

                    // 0034C04C: lw r4, 0(r16)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));

                    // 0034C05C: beq r4, r0
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        // 0034C070: jal 0x3C0540
                        ctx->SetU64(31, (ulong)(3457132));  // return address = 0x34C06C
                        // sub_003C0540 gets a cell's word 0 only when that word is nonzero.
                        sub_003C0540(ctx, ram);
                    }

                    // 0034C078: lw r2, 8(r17)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));

                    // 0034C080: bne r2, r16, 0x34c028
                    again = ctx->GetU64(2) != ctx->GetU64(16);
                    // 0034C084: addiu r16, r16, -16
                    ctx->SetS32(16, ctx->GetS32(16) + -16);  // r16 = r16 + -16
                } while (again);

                // 0034C088: lw r4, 8(r17)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            }

            // 0034C08C: jal 0x3C0540
            ctx->SetU64(31, (ulong)(3457156));  // return address = 0x34C084
            // 0034C090: addiu r4, r4, -16
            ctx->SetS32(4, ctx->GetS32(4) + -16);  // r4 = r4 + -16
            // r4 = cells - 16 is the start of the block that holds the count header. It is
            // released only after every cell. For cells at 0x1010, the block at 0x1000 is passed.
            sub_003C0540(ctx, ram);

            // 0034C094: andi r2, r18, 0x1
            ctx->SetU64(2, ctx->GetU64(18) & 1);  // r2 = r18 & 1
        }

        // 0034C0A0: beq r2, r0, 0x34c0b4
        bool skip = ctx->GetU64(2) == ctx->GetU64(0);
        // 0034C0A4: sw r0, 8(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        // The zero store to offset 8 sits in the delay slot, so it happens whether or not bit 0 is
        // set.
        if (!skip)
        {
            // 0034C0A8: jal 0x3C0480
            ctx->SetU64(31, (ulong)(3457176));  // return address = 0x34C098
            // 0034C0AC: daddu r4, r17, r0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // r4 = r17 + r0
            // The object itself, not the cell block, goes to sub_003C0480.
            sub_003C0480(ctx, ram);
        }

        // 0034C0B4: lq r16, 48(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));

        // 0034C0B8: lq r17, 32(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 0034C0BC: lq r18, 16(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 0034C0C0: ld r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));

        // 0034C0C4: addiu r29, r29, 64 (0x40)
        ctx->SetS32(29, ctx->GetS32(29) + 64);  // r29 = r29 + 64

        // 0034C0C8: jr ra
        // 0034C0CC: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0034C0B0.
    /// </summary>
    public static unsafe void sub_0034C0B0(CpuContext* ctx, byte* ram)
    {
        // Calls sub_0032EB40 once for each cell, in row-major order. r17, r18 and r19 are saved
        // because the loop keeps the grid, the row and the next row in them across calls.
        if (RuntimeDispatcher.CheckEntry(0x34C0B0, ctx, ram)) return;

        // 0034C0B0: addiu r29, r29, -80 (0xffb0)
        ctx->SetS32(29, ctx->GetS32(29) + -80);  // r29 = r29 + -80

        // 0034C0B4: sq r17, 48(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));

        // 0034C0B8: sq r18, 32(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));

        // 0034C0BC: daddu r17, r4, r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // r17 = r4 + r0

        // 0034C0C0: sq r16, 64(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));

        // 0034C0C4: sq r19, 16(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));

        // 0034C0C8: sd r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // 0034C0CC: lw r2, 0(r17)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));

        // 0034C0D0: blez r2, 0x34c13c
        bool noRows = ctx->GetS64(2) <= 0L;
        // 0034C0D4: daddu r18, r0, r0
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // r18 = r0 + r0
        // A row count of zero or less skips the walk entirely.
        if (!noRows)
        {
            // 0034C0D8: lw r3, 4(r17)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));

            while (true)
            {
                // 0034C0DC: daddu r16, r0, r0
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // r16 = r0 + r0

                // 0034C0E0: blez r3
                bool noColumns = ctx->GetS64(3) <= 0L;
                // 0034C0E4: addiu r19, r18, 1
                ctx->SetS32(19, ctx->GetS32(18) + 1);  // r19 = r18 + 1
                // With zero or negative columns the row still advances, so every row is checked.
                if (!noColumns)
                {
                    // 0034C0E8: mult r18, r3
                    long product = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);

                    // 0034C0EC: mflo r2
                    ctx->SetS32(2, (int)ctx->LO);

                    // The cell pointer and column count are reloaded from the grid after every
                    // call, so the bounds used are whatever the callee leaves there.
                    bool again;
                    do
                    {
                        // 0034C0F0: addu r4, r2, r16
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(16));  // r4 = r2 + r16

                        // 0034C0F4: lw r2, 8(r17)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));

                        // 0034C0F8: sll r4, r4, 4
                        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 4));

                        // 0034C0FC: addiu r16, r16, 1
                        ctx->SetS32(16, ctx->GetS32(16) + 1);  // r16 = r16 + 1

                        // 0034C100: jal 0x32EB40
                        ctx->SetU64(31, (ulong)(3457288));  // return address = 0x34C108
                        // 0034C104: addu r4, r2, r4
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));  // r4 = r2 + r4
                        // r4 = cells + (row*columns + column)*16. For row 2, column 1 with 4
                        // columns, that is index 9, offset 144. r16 already holds the next column.
                        sub_0032EB40(ctx, ram);

                        // 0034C108: lw r3, 4(r17)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));

                        // 0034C10C: sltu r2, r16, r3
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0));

                        // 0034C110: bne r2, r0, 0x34c0f0
                        again = ctx->GetU64(2) != ctx->GetU64(0);
                        // 0034C114: mult r18, r3
                        product = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                        // row*columns is recomputed with the reloaded column count before the next
                        // cell.
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);

                        // 0034C118: mflo r2
                        ctx->SetS32(2, (int)ctx->LO);
                    } while (again);
                }

                // 0034C11C: lw r2, 0(r17)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));

                // 0034C120: daddu r18, r19, r0
                ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));  // r18 = r19 + r0

                // 0034C124: sltu r2, r18, r2
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));

                // 0034C128: bne r2, r0, 0x34c0dc
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;

                // 0034C12C: lw r3, 4(r17)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
            }
        }

        // 0034C13C: lq r16, 64(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));

        // 0034C140: lq r17, 48(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));

        // 0034C144: lq r18, 32(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 0034C148: lq r19, 16(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 0034C14C: ld r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));

        // 0034C150: addiu r29, r29, 80 (0x50)
        ctx->SetS32(29, ctx->GetS32(29) + 80);  // r29 = r29 + 80

        // 0034C154: jr ra
        // 0034C158: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0034C148.
    /// </summary>
    public static unsafe void sub_0034C148(CpuContext* ctx, byte* ram)
    {
        // Returns in r2 the address of the cell at row r5, column r6 of the grid in r4. It returns
        // 0 when either index is negative or not below its bound.
        if (RuntimeDispatcher.CheckEntry(0x34C148, ctx, ram)) return;

        // 0034C148: daddu r3, r5, r0
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));  // r3 = r5 + r0

        // Stays false for a negative index, a row at or above word 0, or a column at or above word
        // 4.
        bool inRange = false;

        // 0034C14C: bltz r3, 0x34c168
        // 0034C154: bltz r6, 0x34c168
        if (!(ctx->GetS64(3) < 0L) && !(ctx->GetS64(6) < 0L))
        {
            // 0034C15C: lw r2, 0(r4)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));

            // 0034C160: sltu r2, r3, r2
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));

            // 0034C164: bne r2, r0, 0x34c178
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // 0034C178: lw r5, 4(r4)
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));

                // 0034C17C: sltu r2, r6, r5
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));

                // 0034C180: beq r2, r0, 0x34c168
                inRange = ctx->GetU64(2) != ctx->GetU64(0);
                // 0034C184: mult r3, r5
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                // Only the low 32 bits of row*columns feed the cell index.
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);

                // mflo r7
                ctx->SetS32(7, (int)ctx->LO);
            }
        }

        // An out-of-range lookup returns 0 without reading the cell pointer.
        if (!inRange)
        {
            // 0034C168: daddu r2, r0, r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // r2 = r0 + r0

            // jr ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // 0034C188: lw r3, 8(r4)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));

        // 0034C190: addu r2, r7, r6
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(6));  // r2 = r7 + r6

        // 0034C194: sll r2, r2, 4
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 4));

        // 0034C198: jr ra
        // 0034C19C: addu r2, r2, r3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // r2 = r2 + r3
        // For row 1, column 2 with 4 columns: (1*4+2)*16 = 96 bytes past the cell pointer at
        // offset 8.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0034C1A0.
    /// </summary>
    public static unsafe void sub_0034C1A0(CpuContext* ctx, byte* ram)
    {
        // r29 is raised by 32 before control moves to sub_0034C1A8.
        if (RuntimeDispatcher.CheckEntry(0x34C1A0, ctx, ram)) return;

        // 0034C1A0: addiu r29, r29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // r29 = r29 + 32

        // 0034C1A4: j 0x34C1A8
        sub_0034C1A8(ctx, ram);
        // sub_0034C1A8 is the tail target, so nothing may follow the jump.
        return;
    }
}
