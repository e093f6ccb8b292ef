using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_004144F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004144F8u, ctx, ram)) return;
        // Frame layout: sp..0xFF and 0x100..0x1FF are the two 256-byte staging areas, 0x200..0x21F
        // hold saved arguments and locals, 0x220 holds $ra, and 0x230..0x2BF hold the 128-bit
        // saved registers.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-704));                         // addiu $sp, $sp, -0x2c0
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x000002B0u), ctx->GetVec(16)); // sq $s0, 0x2b0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x000002A0u), ctx->GetVec(17)); // sq $s1, 0x2a0($sp)
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));         // addu $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000230u), ctx->GetVec(30)); // sq $s8, 0x230($sp)
        // Arguments 3 and 4 are saved before $a2 and $a3 are reused as loop counters. The tile
        // loops read them back as the source and destination bases.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000204u), ctx->GetU32(7)); // sw $a3, 0x204($sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000200u), ctx->GetU32(6)); // sw $a2, 0x200($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000290u), ctx->GetVec(18)); // sq $s2, 0x290($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000280u), ctx->GetVec(19)); // sq $s3, 0x280($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000270u), ctx->GetVec(20)); // sq $s4, 0x270($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000260u), ctx->GetVec(21)); // sq $s5, 0x260($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000250u), ctx->GetVec(22)); // sq $s6, 0x250($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000240u), ctx->GetVec(23)); // sq $s7, 0x240($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000220u), ctx->GetU64(31)); // sd $ra, 0x220($sp)
        // $ra holds the address after each call, matching how this function hands $ra to
        // RuntimeDispatcher.OnReturn when it ends.
        ctx->SetU64(31, 0x00414538ul);  // dla $ra, 0x414538
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));         // addu $s1, $a1, $zero
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));          // addu $a0, $v0, $zero
        ctx->SetS32(5, 128);                             // li $a1, 0x80
        ctx->SetU64(31, 0x00414548ul);  // dla $ra, 0x414548
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));          // addu $a2, $zero, $zero
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x00414550ul);  // dla $ra, 0x414550
        // The first buffer's address lives only in this stack slot and the second in $s8. Both are
        // passed back to sub_003BFF60 at the end, so neither may be overwritten.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000208u), ctx->GetU32(2)); // sw $v0, 0x208($sp)
        sub_003BD250(ctx, ram);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));          // addu $a2, $zero, $zero
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));          // addu $a0, $v0, $zero
        ctx->SetU64(31, 0x00414560ul);  // dla $ra, 0x414560
        ctx->SetS32(5, 128);                             // li $a1, 0x80
        sub_003BFB58(ctx, ram);
        ctx->SetU64(30, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));         // addu $s8, $v0, $zero
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));          // addu $a3, $zero, $zero
        ctx->SetS32(2, (int)((int)ctx->GetS32(29) + (int)256));                           // addiu $v0, $sp, 0x100
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));          // addu $a2, $zero, $zero
        // sp+0x100 is kept on the stack because $v0 is reused immediately.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000218u), ctx->GetU32(2)); // sw $v0, 0x218($sp)
        ctx->SetS32(8, (int)((int)ctx->GetS32(16) + (int)31));                            // addiu $t0, $s0, 0x1f
        ctx->SetS32(2, 4849664);                         // lui $v0, 0x4a
        ctx->SetS32(9, (int)((int)ctx->GetS32(17) + (int)15));                            // addiu $t1, $s1, 0xf
        ctx->SetS32(10, (int)((int)ctx->GetS32(2) + (int)1264));                          // addiu $t2, $v0, 0x4f0
        ctx->SetS32(2, (int)((int)ctx->GetU32(7) << (int)2));         // sll $v0, $a3, 2
        bool moreRows;
        do
        {
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));      // addu $a1, $zero, $zero
            ctx->SetS32(4, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(10)));                // addu $a0, $v0, $t2
            ctx->SetS32(21, (int)((int)ctx->GetS32(6) + (int)1));                             // addiu $s5, $a2, 1
            bool moreColumns;
            do
            {
                // Each of the 32 words read from 0x4A04F0 is a slot used as a word index into both
                // buffers. The first buffer gets the column (0..7) and the second the row (0..3),
                // so every slot must lie within what the buffers hold.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $v0, 0x0($a0)
                ctx->SetS32(7, (int)((int)ctx->GetS32(7) + (int)1));                              // addiu $a3, $a3, 1
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000208u))); // lw $t3, 0x208($sp)
                ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)4));                              // addiu $a0, $a0, 4
                ctx->SetS32(2, (int)((int)ctx->GetU32(2) << (int)2));         // sll $v0, $v0, 2
                ctx->SetS32(3, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(11)));                // addu $v1, $v0, $t3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5)); // sw $a1, 0x0($v1)
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(30)));                // addu $v0, $v0, $s8
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)1));                              // addiu $a1, $a1, 1
                // Eight columns per row.
                ctx->SetU64(3, (ulong)(ctx->GetS64(5) < 8L ? 1 : 0));         // slti $v1, $a1, 8
                moreColumns = !(ctx->GetU64(3) == ctx->GetU64(0)); // bnez $v1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6)); // sw $a2, 0x0($v0)
            } while (moreColumns);
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));     // addu $a2, $s5, $zero
            // Four rows, giving 32 table entries in all.
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 4L ? 1 : 0));         // slti $v0, $a2, 4
            moreRows = !(ctx->GetU64(2) == ctx->GetU64(0)); // bnez $v0
            ctx->SetS32(2, (int)((int)ctx->GetU32(7) << (int)2));         // sll $v0, $a3, 2
        } while (moreRows);
        ctx->SetS32(2, (int)-1);                         // li $v0, -0x1
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));         // addu $a0, $sp, $zero
        ctx->SetU64(3, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));       // slt $v1, $v0, $s1
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));      // addu $a1, $zero, $zero
        // $t0 and $t1 were preset to $s0+31 and $s1+15. The movn pair keeps the unbiased value
        // only when it is not negative, so the shifts below divide toward zero. With $s0=100 that
        // gives 100>>5=3, and with $s0=-40 it gives (-40+31)>>5=-1, not -2.
        if (ctx->GetU64(3) != 0) ctx->SetU64(9, (ulong)(ctx->GetU64(17)));      // movn $t1, $s1, $v1
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(16) ? 1 : 0));       // slt $v0, $v0, $s0
        if (ctx->GetU64(2) != 0) ctx->SetU64(8, (ulong)(ctx->GetU64(16)));      // movn $t0, $s0, $v0
        // The row count is the second argument divided by 16. It is kept at 0x20c because $t1 does
        // not survive the calls; $s6 holds the first argument divided by 32 as the block count per
        // row.
        ctx->SetS32(9, (int)((int)ctx->GetS32(9) >> (int)4));         // sra $t1, $t1, 4
        ctx->SetS32(22, (int)((int)ctx->GetS32(8) >> (int)5));         // sra $s6, $t0, 5
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x0000020Cu), ctx->GetU32(9)); // sw $t1, 0x20c($sp)
        ctx->SetU64(31, 0x00414608ul);  // dla $ra, 0x414608
        ctx->SetS32(6, 256);                             // li $a2, 0x100
        // Both staging areas are passed to sub_0047C480 with zero and 256 before any tile is
        // built.
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000218u))); // lw $a0, 0x218($sp)
        ctx->SetS32(6, 256);                             // li $a2, 0x100
        ctx->SetU64(31, 0x00414618ul);  // dla $ra, 0x414618
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));      // addu $a1, $zero, $zero
        sub_0047C480(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x0000020Cu))); // lw $v0, 0x20c($sp)
        // A row count of zero or less skips all tile work, though both buffers are still passed
        // back at the end.
        bool noRows = ctx->GetS64(2) <= 0L; // blez $v0
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));      // addu $a2, $zero, $zero
        if (!noRows)
        {
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));      // addu $a1, $zero, $zero
            while (true)
            {
                // With no blocks per row, the row loop still advances and exits normally.
                bool noColumns = ctx->GetS64(22) <= 0L; // blez $s6
                ctx->SetS32(21, (int)((int)ctx->GetS32(6) + (int)1));                             // addiu $s5, $a2, 1
                if (!noColumns)
                {
                    long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);          // mult $v1, $a2, $s6
                    ctx->SetS32(2, (int)((int)ctx->GetU32(6) << (int)4));         // sll $v0, $a2, 4
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000218u))); // lw $s4, 0x218($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000214u), ctx->GetU32(3)); // sw $v1, 0x214($sp)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000200u))); // lw $v1, 0x200($sp)
                    ctx->LO = (ulong)(ctx->GetU64(3));          // mtlo $v1
                    ctx->SetS32(3, 64);                           // li $v1, 0x40
                    // mtlo put the third argument (saved at 0x200) in LO, so LO becomes base +
                    // row*16*64 = base + row*1024. Only the low word is read back. The mult just
                    // before only leaves row*$s6 in $v1, and its LO is overwritten.
                    Ps2Mmi.Madd(ctx, 0, 2, 3); // madd $zero, $v0, $v1
                    ctx->SetU64(3, (ulong)(ctx->LO));           // mflo $v1
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000210u), ctx->GetU32(3)); // sw $v1, 0x210($sp)
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000210u))); // lw $t3, 0x210($sp)
                    bool moreBlocks;
                    do
                    {
                        ctx->SetS32(3, (int)((int)ctx->GetU32(5) << (int)4));         // sll $v1, $a1, 4
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000214u))); // lw $a0, 0x214($sp)
                        ctx->SetS32(23, (int)((int)ctx->GetS32(5) + (int)1));                             // addiu $s7, $a1, 1
                        ctx->SetS32(17, (int)((int)ctx->GetS32(11) + (int)ctx->GetS32(3)));               // addu $s1, $t3, $v1
                        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));        // addu $s0, $sp, $zero
                        ctx->SetS32(2, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(5)));                 // addu $v0, $a0, $a1
                        ctx->SetS32(3, 4849664);                      // lui $v1, 0x4a
                        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << (int)2));         // sll $v0, $v0, 2
                        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)1136));                           // addiu $v1, $v1, 0x470
                        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));                 // addu $v0, $v0, $v1
                        ctx->SetS32(18, (int)15);                        // li $s2, 0xf
                        // $s3 is this tile's slot from the table at 0x4A0470, indexed by row*$s6 +
                        // block. It is read before the copies because the copy calls may clobber
                        // temporaries.
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $s3, 0x0($v0)
                        bool moreLines;
                        do
                        {
                            // $a0 takes the destination before $s0 is advanced on the next line,
                            // so each call writes the previous slot. The 16 calls fill sp..sp+0xFF
                            // with 16-byte lines, taken from a source with a 64-byte stride.
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // addu $a0, $s0, $zero
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // addu $a1, $s1, $zero
                            ctx->SetS32(6, 16);                              // li $a2, 0x10
                            ctx->SetU64(31, 0x004146A4ul); // dla $ra, 0x4146a4
                            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)16));                           // addiu $s0, $s0, 0x10
                            // The loop counts $s2 from 15 down while it stays at or above zero,
                            // giving 16 lines.
                            sub_00463750(ctx, ram);
                            ctx->SetS32(18, (int)((int)ctx->GetS32(18) + (int)-1));                                // addiu $s2, $s2, -1
                            moreLines = ctx->GetS64(18) >= 0L; // bgez $s2
                            ctx->SetS32(17, (int)((int)ctx->GetS32(17) + (int)64));                           // addiu $s1, $s1, 0x40
                        } while (moreLines);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0))); // addu $a0, $sp, $zero
                        ctx->SetU64(31, 0x004146BCul); // dla $ra, 0x4146bc
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));     // addu $a1, $s4, $zero
                        // Works from the 256 bytes gathered at sp into the area at sp+0x100, which
                        // the next loop reads as its source.
                        sub_004143E8(ctx, ram);
                        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));    // addu $s1, $s4, $zero
                        ctx->SetS32(3, (int)((int)ctx->GetU32(19) << (int)2));        // sll $v1, $s3, 2
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000208u))); // lw $a0, 0x208($sp)
                        ctx->SetS32(5, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(30)));                // addu $a1, $v1, $s8
                        ctx->SetS32(18, (int)7);                         // li $s2, 0x7
                        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4)));                 // addu $v1, $v1, $a0
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $v0, 0x0($a1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $a0, 0x0($v1)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000204u))); // lw $v1, 0x204($sp)
                        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << (int)3));         // sll $v0, $v0, 3
                        ctx->SetS32(4, (int)((int)ctx->GetU32(4) << (int)5));         // sll $a0, $a0, 5
                        ctx->LO = (ulong)(ctx->GetU64(3));          // mtlo $v1
                        ctx->SetS32(3, (int)256);                        // li $v1, 0x100
                        // LO is seeded with the fourth argument (saved at 0x204), so $v0 = arg +
                        // row*8*256. Adding col*32 gives, for row 2 and column 3, arg + 4096 + 96.
                        Ps2Mmi.Madd(ctx, 2, 2, 3); // madd $v0, $v0, $v1
                        ctx->SetS32(16, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(4)));                // addu $s0, $v0, $a0
                        bool moreSpans;
                        do
                        {
                            // Eight 32-byte lines go out with a destination stride of 256 bytes,
                            // so a tile spans 8 lines at column offset col*32.
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // addu $a0, $s0, $zero
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // addu $a1, $s1, $zero
                            ctx->SetS32(6, 32);                              // li $a2, 0x20
                            ctx->SetU64(31, 0x0041470Cul); // dla $ra, 0x41470c
                            ctx->SetS32(17, (int)((int)ctx->GetS32(17) + (int)32));                           // addiu $s1, $s1, 0x20
                            sub_00463750(ctx, ram);
                            ctx->SetS32(18, (int)((int)ctx->GetS32(18) + (int)-1));                                // addiu $s2, $s2, -1
                            moreSpans = ctx->GetS64(18) >= 0L; // bgez $s2
                            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)256));                          // addiu $s0, $s0, 0x100
                        } while (moreSpans);
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(23) + (ulong)ctx->GetU64(0)));     // addu $a1, $s7, $zero
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(22) ? 1 : 0));       // slt $v0, $a1, $s6
                        moreBlocks = !(ctx->GetU64(2) == ctx->GetU64(0)); // bnez $v0
                        // $t3 is reloaded from 0x210 because the calls above may clobber
                        // temporaries; 0x214 and 0x208 are re-read for the same reason.
                        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000210u))); // lw $t3, 0x210($sp)
                    } while (moreBlocks);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x0000020Cu))); // lw $a0, 0x20c($sp)
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));     // addu $a2, $s5, $zero
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(4) ? 1 : 0));        // slt $v0, $a2, $a0
                // Stops once the next row reaches the count; 0x20c is re-read because $a0 was
                // clobbered.
                if (ctx->GetU64(2) == ctx->GetU64(0)) break; // beqz $v0
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));      // addu $a1, $zero, $zero
            }
        }
        ctx->SetU64(31, 0x00414744ul);  // dla $ra, 0x414744
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000208u))); // lw $a1, 0x208($sp)
        ctx->SetU64(31, 0x00414750ul);  // dla $ra, 0x414750
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));          // addu $a0, $v0, $zero
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 0x00414758ul);  // dla $ra, 0x414758
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));          // addu $a0, $v0, $zero
        ctx->SetU64(31, 0x00414764ul);  // dla $ra, 0x414764
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(30) + (ulong)ctx->GetU64(0)));     // addu $a1, $s8, $zero
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x000002B0u))); // lq $s0, 0x2b0($sp)
        // This function returns zero in $v0.
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));          // or $v0, $zero, $zero
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x000002A0u))); // lq $s1, 0x2a0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000290u))); // lq $s2, 0x290($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000280u))); // lq $s3, 0x280($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000270u))); // lq $s4, 0x270($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000260u))); // lq $s5, 0x260($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000250u))); // lq $s6, 0x250($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000240u))); // lq $s7, 0x240($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000230u))); // lq $s8, 0x230($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0x00000220u))); // ld $ra, 0x220($sp)
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)704));                          // addiu $sp, $sp, 0x2c0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
