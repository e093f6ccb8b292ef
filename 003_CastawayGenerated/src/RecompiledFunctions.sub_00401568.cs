/*
 * Resizes an array of 80-byte records described by a three-word header whose address arrives in
 * $4. Word 0 holds the buffer pointer, word 4 the element count and word 8 the capacity in
 * elements; $5 carries the new count and $6 the capacity to keep when the count shrinks. Each
 * guest instruction becomes an operation on the registers in ctx and the memory in ram.
 * sub_00412C50 supplies a new buffer and sub_00412CE0 is handed the old one. Surviving records are
 * copied, records past the old count are reset to a fixed pattern, and the header is rewritten
 * after the copy.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_00401568
    /// Address: 0x00401568 - 0x004017A8
    /// </summary>
    public static void sub_00401568(CpuContext* ctx, byte* ram)
    {
        // Dispatcher check
        if (RuntimeDispatcher.CheckEntry(0x401568, ctx, ram)) return;

        // 00401568: addiu $29, $29, -128
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 0040156C: sq $17, 96($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // 00401570: sq $18, 80($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // 00401574: daddu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 00401578: sq $20, 48($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        // 0040157C: daddu $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 00401580: sq $16, 112($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        // 00401584: daddu $20, $18, $0
        ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
        // 00401588: sq $21, 32($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(21));
        // 0040158C: sq $22, 16($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(22));
        // 00401590: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // 00401594: sq $19, 64($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // 00401598: lw $19, 4($17)
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        // 0040159C: slt $2, $18, $19
        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(19) ? 1UL : 0UL);
        // 004015A0: beq $2, $0, 0x004015b4
        bool branchCond_004015A0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 004015A4: movn $20, $6, $2
        if (ctx->GetU64(2) != 0UL) ctx->SetU64(20, ctx->GetU64(6));
        // Taken only when the new count in $18 is below the old count in $19. In that case movn
        // has already replaced the target capacity in $20 with $6, so a shrink keeps $6 elements
        // of room, while a grow or an equal count uses the new count itself as the target
        // capacity.
        if (!branchCond_004015A0)
        {
            // 004015A8: subu $3, $19, $18
            ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(18));
            // 004015AC: addiu $2, $0, -1
            ctx->SetS32(2, -1);
            // 004015B0: addiu $3, $3, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            // Counts $3 down from old−new−1 to the −1 held in $2 without touching memory; for old
            // 5 and new 2 it steps 2, 1, 0, −1. Both registers end at −1, and $2 is reloaded from
            // header offset 8 below whenever the target capacity is nonzero.
            while (ctx->GetU64(3) != ctx->GetU64(2))
            {
                // nop
                ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu
            }
        }
        // 004015B4: beq $20, $0, 0x004015c8
        if (!(ctx->GetU64(20) == ctx->GetU64(0)))
        {
            // 004015B8: lw $2, 8($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        }
        else
        {
            // 004015BC: lui $4, 0x0059
            ctx->SetS32(4, 5832704);
            // 004015C0: lw $5, 0($17)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            // 004015C4: addiu $4, $4, -16576
            ctx->SetS32(4, ctx->GetS32(4) + -16576);
            // 004015C8: jal 0x00412ce0
            ctx->SetU64(31, 0x4015ECUL);
            // 004015D4: slt $22, $19, $18
            ctx->SetU64(22, ctx->GetS64(19) < ctx->GetS64(18) ? 1UL : 0UL);
            // Reached when the target capacity in $20 is zero. The routine receives the current
            // buffer pointer in $5 and the address 0x590000−16576 in $4. $22 is set before the
            // call so the shared tail can tell whether the old count was below the new one.
            sub_00412CE0(ctx, ram);
            // 004015D8: sw $0, 0($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(0));
            // 004015DC: sw $0, 8($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(0));
            // Always 1, so once the count word is also zeroed, control always goes to the tail;
            // the header is then fully cleared, with buffer, capacity and count all zero.
            int branchTaken_004015DC = 1;
            // 004015E0: sw $0, 4($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
            // Jumps to the common exit, which resets records between the old and new count when
            // $22 is set, then restores the saved registers and returns.
            if (branchTaken_004015DC != 0) goto L_00401550;
        }
        // 004015E8: beql $2, $20, 0x00401618
        bool condBL_004015E8 = !(ctx->GetU64(2) == ctx->GetU64(20));
        // 004015EC: addiu $5, $0, 80
        ctx->SetS32(5, 80);
        // True when the capacity loaded from header offset 8 already equals the target capacity,
        // so no new buffer is requested and only the count is rewritten. The 80 placed in $5 just
        // above is the record size used by the multiply below.
        if (!condBL_004015E8)
        {
            // 004015F0: sw $18, 4($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(18));
            // Always 1, so after $22 records whether the old count was below the new one, control
            // jumps to the tail, which resets only the newly exposed records in the existing
            // buffer.
            int branchTaken_004015F0 = 1;
            // 004015F4: slt $22, $19, $18
            ctx->SetU64(22, ctx->GetS64(19) < ctx->GetS64(18) ? 1UL : 0UL);
            // At this point header offset 4 already holds the new count, and the buffer pointer
            // and capacity are unchanged.
            if (branchTaken_004015F0 != 0) goto L_00401550;
        }
        // 004015FC: lui $16, 0x0059
        ctx->SetS32(16, 5832704);
        // 00401600: mult $20, $5
        {
            // Byte size of the new buffer: target capacity times the 80-byte record size, using
            // only the low 32 bits of each register; for capacity 3 this is 240.
            long mult_result = (long)ctx->GetS32(20) * (long)ctx->GetS32(5);
            // LO takes the low 32 bits of the product sign-extended to 64 bits. mflo moves it into
            // $5, and the dsll32/dsra32 pair below sign-extends it again from bit 31.
            ctx->LO = (ulong)(int)mult_result;
            // HI keeps the upper half of the product, which this routine never reads.
            ctx->HI = (ulong)(int)(mult_result >> 32);
        }
        // 00401604: mflo $5
        ctx->SetS32(5, (int)ctx->LO);
        // 00401608: addiu $4, $16, -16576
        ctx->SetS32(4, ctx->GetS32(16) + -16576);
        // 0040160C: addiu $6, $0, 16
        ctx->SetS32(6, 16);
        // 00401610: slt $22, $19, $18
        ctx->SetU64(22, ctx->GetS64(19) < ctx->GetS64(18) ? 1UL : 0UL);
        // 00401614: dsll32 $5, $5, 0
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        // 00401618: jal 0x00412c50
        ctx->SetU64(31, 0x401630UL);
        // 0040161C: dsra32 $5, $5, 0
        ctx->SetU64(5, ctx->GetU64(5) >> 32);
        // Called with the address 0x590000−16576 in $4, the byte size in $5 and 16 in $6; its
        // result in $2 is kept in $21 as the new buffer. A zero result skips all copying and every
        // header update, so control reaches the tail with the old header untouched.
        sub_00412C50(ctx, ram);
        // 00401620: daddu $21, $2, $0
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // 00401624: beq $21, $0, 0x00401550
        if (!(ctx->GetU64(21) == ctx->GetU64(0)))
        {
            // 00401628: lw $2, 0($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            // 0040162C: bne $2, $0, 0x00401648
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 00401630: sw $21, 0($17)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(21));
            }
            else
            {
                // 00401634: lw $3, 4($17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                // 00401638: slt $2, $3, $18
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL);
                // 0040163C: daddu $9, $3, $0
                ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
                // 00401640: movz $9, $18, $2
                if (ctx->GetU64(2) == 0UL) ctx->SetU64(9, ctx->GetU64(18));
                // 00401644: beql $9, $0, 0x004016e0
                bool condBL_00401644 = ctx->GetU64(9) == ctx->GetU64(0);
                // 00401648: addiu $5, $9, -1
                ctx->SetS32(5, ctx->GetS32(9) + -1);
                // Reached only when the old buffer pointer is nonzero; $9 is min(old count, new
                // count), e.g. old 4 and new 7 gives 4. When $9 is zero, this reset loop and the
                // copy loop below both do nothing.
                if (!condBL_00401644)
                {
                    // Fill byte for record offsets 64–67.
                    ctx->SetS32(3, 255);
                    // Sentinel that ends the loop once the counter in $5 reaches −1.
                    ctx->SetS32(6, -1);
                    // Walk pointer starts at the new buffer and is advanced by 80 at the top of
                    // each pass, so the negative offsets below address the record just passed.
                    ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                    // 0040164C: addiu $3, $0, 255
                    bool branchCond_0040164C;
                    // Resets $9 records at the start of the new buffer. $5 starts at $9−1 and the
                    // loop stops after the pass that takes it to −1; $9=3 gives passes ending at
                    // 1, 0 and −1. Each record gets zero in offsets 0–51, 60–63 and 68–76 and 255
                    // in 64–67, while offsets 52–59 and 77–79 are not written.
                    do
                    {
                        // 00401650: addiu $2, $2, 80
                        ctx->SetS32(2, ctx->GetS32(2) + 80);
                        // 00401654: addiu $5, $5, -1
                        ctx->SetS32(5, ctx->GetS32(5) + -1);
                        // 00401658: sw $0, -80($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967216u), ctx->GetU32(0));
                        // 0040165C: sw $0, -76($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967220u), ctx->GetU32(0));
                        // 00401660: sw $0, -72($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967224u), ctx->GetU32(0));
                        // 00401664: sw $0, -68($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967228u), ctx->GetU32(0));
                        // 00401668: sw $0, -64($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967232u), ctx->GetU32(0));
                        // 0040166C: sw $0, -60($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967236u), ctx->GetU32(0));
                        // 00401670: sw $0, -56($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967240u), ctx->GetU32(0));
                        // 00401674: sw $0, -52($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967244u), ctx->GetU32(0));
                        // 00401678: sw $0, -48($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967248u), ctx->GetU32(0));
                        // 0040167C: sw $0, -44($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967252u), ctx->GetU32(0));
                        // 00401680: sw $0, -40($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967256u), ctx->GetU32(0));
                        // 00401684: sw $0, -36($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967260u), ctx->GetU32(0));
                        // 00401688: sw $0, -32($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967264u), ctx->GetU32(0));
                        // 0040168C: sw $0, -20($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967276u), ctx->GetU32(0));
                        // 00401690: sb $3, -16($2)
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967280u), (byte)ctx->GetU32(3));
                        // 00401694: sb $3, -15($2)
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967281u), (byte)ctx->GetU32(3));
                        // 00401698: sb $3, -14($2)
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967282u), (byte)ctx->GetU32(3));
                        // 0040169C: sb $3, -13($2)
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967283u), (byte)ctx->GetU32(3));
                        // 004016A0: sh $0, -12($2)
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 4294967284u), (ushort)ctx->GetU32(0));
                        // 004016A4: sb $0, -9($2)
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967287u), (byte)ctx->GetU32(0));
                        // 004016A8: sb $0, -10($2)
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967286u), (byte)ctx->GetU32(0));
                        // 004016AC: sw $0, -8($2)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967288u), ctx->GetU32(0));
                        // 004016B0: bne $5, $6, 0x00401650
                        branchCond_0040164C = !(ctx->GetU64(5) == ctx->GetU64(6));
                        // 004016B4: sb $0, -4($2)
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u), (byte)ctx->GetU32(0));
                    } while (branchCond_0040164C);
                }
                // 004016B8: daddu $8, $21, $0
                ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
                // 004016BC: lw $7, 0($17)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                // 004016C0: beq $9, $0, 0x004016e0
                bool condBL_004016C0 = ctx->GetU64(9) == ctx->GetU64(0);
                // 004016C4: addiu $6, $9, -1
                ctx->SetS32(6, ctx->GetS32(9) + -1);
                // Copies the first $9 records from the old buffer in $7 to the new one in $8, 80
                // bytes each. $6 counts the records still to copy, from $9−1 down to the −1 held
                // in $11.
                if (!condBL_004016C0)
                {
                    // Loop-end sentinel for the record counter in $6.
                    ctx->SetS32(11, -1);
                    // 004016C8: addiu $11, $0, -1
                    bool branchCond_004016C8;
                    // One pass per record. $9 and $6 receive the next source and destination, each
                    // 80 further on, and $10 the decremented counter; these are moved into $7, $8
                    // and $6 before the next pass.
                    do
                    {
                        // 004016CC: or $2, $7, $8
                        ctx->SetU64(2, ctx->GetU64(7) | ctx->GetU64(8));
                        // 004016D0: daddu $5, $8, $0
                        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                        // 004016D4: andi $2, $2, 7
                        ctx->SetU64(2, ctx->GetU64(2) & 7UL);
                        // 004016D8: bne $2, $0, 0x004017a8
                        bool condBNE_004016D8 = ctx->GetU64(2) == ctx->GetU64(0);
                        // 004016DC: daddu $3, $7, $0
                        ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                        // Chosen when the source or destination address has any of its low three
                        // bits set, e.g. 0x1004 | 0x2000 & 7 gives 4. Such records use left/right
                        // doubleword pairs that work on unaligned addresses, while fully
                        // 8-byte-aligned pairs use plain ld and sd.
                        if (!condBNE_004016D8)
                        {
                            // 004016E0: addiu $10, $6, -1
                            ctx->SetS32(10, ctx->GetS32(6) + -1);
                            // 004016E4: addiu $9, $7, 80
                            ctx->SetS32(9, ctx->GetS32(7) + 80);
                            // 004016E8: addiu $6, $8, 80
                            ctx->SetS32(6, ctx->GetS32(8) + 80);
                            // 004016EC: addiu $2, $7, 64
                            ctx->SetS32(2, ctx->GetS32(7) + 64);
                            // Loop bound is source+64, so the 32-byte loop below runs twice per
                            // record.
                            bool branchCond_004016EC;
                            // Copies record bytes 0–63 in two 32-byte passes of four unaligned
                            // doubleword loads then four stores. $3 and $5 each end 64 bytes past
                            // their start, where the shared tail continues.
                            do
                            {
                                // 004016F0: ldl $4, 7($3)
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 7u));
                                // 004016F4: ldr $4, 0($3)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3)));
                                // 004016F8: ldl $7, 15($3)
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + 15u));
                                // 004016FC: ldr $7, 8($3)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + 8u));
                                // 00401700: ldl $8, 23($3)
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 23u));
                                // 00401704: ldr $8, 16($3)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + 16u));
                                // 00401708: ldl $12, 31($3)
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 31u));
                                // 0040170C: ldr $12, 24($3)
                                Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3) + 24u));
                                // 00401710: sdl $4, 7($5)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(5) + 7u));
                                // 00401714: sdr $4, 0($5)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(5)));
                                // 00401718: sdl $7, 15($5)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + 15u));
                                // 0040171C: sdr $7, 8($5)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + 8u));
                                // 00401720: sdl $8, 23($5)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + 23u));
                                // 00401724: sdr $8, 16($5)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(5) + 16u));
                                // 00401728: sdl $12, 31($5)
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(5) + 31u));
                                // 0040172C: sdr $12, 24($5)
                                Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(5) + 24u));
                                // 00401730: addiu $3, $3, 32
                                ctx->SetS32(3, ctx->GetS32(3) + 32);
                                // 00401734: bne $3, $2, 0x004016f0
                                branchCond_004016EC = !(ctx->GetU64(3) == ctx->GetU64(2));
                                // 00401738: addiu $5, $5, 32
                                ctx->SetS32(5, ctx->GetS32(5) + 32);
                            } while (branchCond_004016EC);
                            // Always 1: after $8 takes the next destination, control joins the
                            // aligned path at its last-16-bytes step.
                            int branchTaken_00401738 = 1;
                            // 0040173C: daddu $8, $6, $0
                            ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                            // b 0x00401790
                            if (branchTaken_00401738 != 0) goto L_00401790;
                        }
                        // 00401740: addiu $10, $6, -1
                        ctx->SetS32(10, ctx->GetS32(6) + -1);
                        // 00401744: addiu $9, $7, 80
                        ctx->SetS32(9, ctx->GetS32(7) + 80);
                        // 00401748: addiu $6, $8, 80
                        ctx->SetS32(6, ctx->GetS32(8) + 80);
                        // 0040174C: addiu $2, $7, 64
                        ctx->SetS32(2, ctx->GetS32(7) + 64);
                        // Same 64-byte bound as the unaligned branch.
                        bool branchCond_0040174C;
                        // Aligned copy of bytes 0–63 in two passes of four 8-byte loads followed
                        // by four 8-byte stores.
                        do
                        {
                            // 00401750: ld $4, 0($3)
                            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                            // 00401754: ld $7, 8($3)
                            ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                            // 00401758: ld $8, 16($3)
                            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                            // 0040175C: ld $12, 24($3)
                            ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                            // 00401760: sd $4, 0($5)
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5) + 0), ctx->GetU64(4));
                            // 00401764: sd $7, 8($5)
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU64(7));
                            // 00401768: sd $8, 16($5)
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5) + 16), ctx->GetU64(8));
                            // 0040176C: sd $12, 24($5)
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5) + 24), ctx->GetU64(12));
                            // 00401770: addiu $3, $3, 32
                            ctx->SetS32(3, ctx->GetS32(3) + 32);
                            // 00401774: bne $3, $2, 0x00401750
                            branchCond_0040174C = !(ctx->GetU64(3) == ctx->GetU64(2));
                            // 00401778: addiu $5, $5, 32
                            ctx->SetS32(5, ctx->GetS32(5) + 32);
                        } while (branchCond_0040174C);
                        // 0040177C: daddu $8, $6, $0
                        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                        // Shared by both paths. $8 already holds the next destination; this step
                        // moves the next source and counter into $7 and $6 and copies record bytes
                        // 64–79 with unaligned doubleword pairs. For $9=2, the counter goes from 1
                        // to 0 and then to −1, so two records are copied.
                        L_00401790:;
                        // 00401780: daddu $7, $9, $0
                        ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
                        // 00401784: daddu $6, $10, $0
                        ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
                        // 00401788: ldl $2, 7($3)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 7u));
                        // 0040178C: ldr $2, 0($3)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3)));
                        // 00401794: ldl $4, 15($3)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 15u));
                        // 00401798: ldr $4, 8($3)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3) + 8u));
                        // 0040179C: sdl $2, 7($5)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 7u));
                        // 004017A0: sdr $2, 0($5)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(5)));
                        // 004017A4: sdl $4, 15($5)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(5) + 15u));
                        // 004017A8: bne $6, $11, 0x004016cc
                        branchCond_004016C8 = !(ctx->GetU64(6) == ctx->GetU64(11));
                        // 004017AC: sdr $4, 8($5)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(5) + 8u));
                    } while (branchCond_004016C8);
                }
                // 004017B0: lw $3, 4($17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                // 004017B4: addiu $2, $0, -1
                ctx->SetS32(2, -1);
                // 004017B8: lw $5, 0($17)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                // 004017BC: addiu $3, $3, -1
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                // 004017C0: bne $3, $2, 0x004017bc
                bool branchCond_004017C0;
                // Counts $3 down from old count−1 with no memory access. The condition is taken
                // before each decrement, so count 2 leaves $3 at −2. $5 already holds the old
                // buffer pointer from header offset 0 for the call below.
                do
                {
                    // Tested on the value before the decrement, so one more decrement happens
                    // after $3 reaches −1.
                    branchCond_004017C0 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    // 004017C4: addiu $3, $3, -1
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                } while (branchCond_004017C0);
                // 004017C8: jal 0x00412ce0
                ctx->SetU64(31, 0x401804UL);
                // 004017D4: addiu $4, $16, -16576
                ctx->SetS32(4, ctx->GetS32(16) + -16576);
                // Hands the old buffer in $5 and the address 0x590000−16576 in $4 to sub_00412CE0.
                // Only after it returns is the new buffer pointer stored at header offset 0,
                // followed by the capacity and the count.
                sub_00412CE0(ctx, ram);
                // 004017D8: sw $21, 0($17)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(21));
            }
            // 004017DC: sw $20, 8($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(20));
            // 004017E0: sw $18, 4($17)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(18));
        }

        // Common exit. $22 is 1 when the old count was below the new count; the records from the
        // old count up to the new count are then reset in whatever buffer header offset 0 now
        // holds. Otherwise only $16 is restored here before the shared register restore.
        L_00401550:;
        // 004017E4: beq $22, $0, 0x00401814
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            // 004017E8: lq $16, 112($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        }
        else
        {
            // 004017EC: addiu $2, $0, 80
            ctx->SetS32(2, 80);
            // 004017F0: lw $4, 0($17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            // 004017F4: mult $19, $2
            {
                // Byte offset of the first record past the old count: old count × 80, e.g. old
                // count 2 gives 160, which the addu adds to the buffer pointer.
                long mult_result = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
                // Only LO is used, sign-extended from the low 32 bits of the product.
                ctx->LO = (ulong)(int)mult_result;
                // HI is written to match the multiply but is not read in this routine.
                ctx->HI = (ulong)(int)(mult_result >> 32);
            }
            // 004017F8: mflo $2
            ctx->SetS32(2, (int)ctx->LO);
            // 004017FC: subu $5, $18, $19
            ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(19));
            // 00401800: addiu $5, $5, -1
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            // 00401804: addiu $3, $0, -1
            ctx->SetS32(3, -1);
            // 00401808: beql $5, $3, 0x00401814
            bool branchCond_00401808 = ctx->GetU64(5) == ctx->GetU64(3);
            // 0040180C: addu $2, $2, $4
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // $5 is new−old−1; the loop is skipped when it equals −1, otherwise it runs new−old
            // times. Old 2 and new 5 resets three records at byte offsets 160, 240 and 320.
            if (!branchCond_00401808)
            {
                // Fill byte written to offsets 64–67 of each reset record.
                ctx->SetS32(3, 255);
                // Sentinel for $5: the loop stops after the pass that brings it to −1.
                ctx->SetS32(4, -1);
                // 00401810: addiu $3, $0, 255
                bool branchCond_00401810;
                // Same reset pattern as the earlier loop: zeros in offsets 0–51, 60–63 and 68–76
                // and 255 in 64–67, leaving offsets 52–59 and 77–79 as they were.
                do
                {
                    // 00401814: addiu $2, $2, 80
                    ctx->SetS32(2, ctx->GetS32(2) + 80);
                    // 00401818: addiu $5, $5, -1
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    // 0040181C: sw $0, -80($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967216u), ctx->GetU32(0));
                    // 00401820: sw $0, -76($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967220u), ctx->GetU32(0));
                    // 00401824: sw $0, -72($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967224u), ctx->GetU32(0));
                    // 00401828: sw $0, -68($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967228u), ctx->GetU32(0));
                    // 0040182C: sw $0, -64($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967232u), ctx->GetU32(0));
                    // 00401830: sw $0, -60($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967236u), ctx->GetU32(0));
                    // 00401834: sw $0, -56($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967240u), ctx->GetU32(0));
                    // 00401838: sw $0, -52($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967244u), ctx->GetU32(0));
                    // 0040183C: sw $0, -48($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967248u), ctx->GetU32(0));
                    // 00401840: sw $0, -44($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967252u), ctx->GetU32(0));
                    // 00401844: sw $0, -40($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967256u), ctx->GetU32(0));
                    // 00401848: sw $0, -36($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967260u), ctx->GetU32(0));
                    // 0040184C: sw $0, -32($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967264u), ctx->GetU32(0));
                    // 00401850: sw $0, -20($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967276u), ctx->GetU32(0));
                    // 00401854: sb $3, -16($2)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967280u), (byte)ctx->GetU32(3));
                    // 00401858: sb $3, -15($2)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967281u), (byte)ctx->GetU32(3));
                    // 0040185C: sb $3, -14($2)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967282u), (byte)ctx->GetU32(3));
                    // 00401860: sb $3, -13($2)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967283u), (byte)ctx->GetU32(3));
                    // 00401864: sh $0, -12($2)
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 4294967284u), (ushort)ctx->GetU32(0));
                    // 00401868: sb $0, -9($2)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967287u), (byte)ctx->GetU32(0));
                    // 0040186C: sb $0, -10($2)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967286u), (byte)ctx->GetU32(0));
                    // 00401870: sw $0, -8($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967288u), ctx->GetU32(0));
                    // 00401874: bne $5, $4, 0x00401814
                    branchCond_00401810 = !(ctx->GetU64(5) == ctx->GetU64(4));
                    // 00401878: sb $0, -4($2)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u), (byte)ctx->GetU32(0));
                } while (branchCond_00401810);
            }
            // 0040187C: lq $16, 112($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        }
        // 00401880: lq $17, 96($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        // 00401884: lq $18, 80($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        // 00401888: lq $19, 64($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        // 0040188C: lq $20, 48($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        // 00401890: lq $21, 32($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        // 00401894: lq $22, 16($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        // 00401898: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 0040189C: daddiu $29, $29, 128
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // 004018A0: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
