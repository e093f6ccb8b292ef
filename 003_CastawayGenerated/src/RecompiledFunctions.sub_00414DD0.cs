using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00414DD0 @ 0x00414DD0
        public static unsafe void sub_00414DD0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the whole body is skipped: no stack frame is
            // pushed and no register is saved.
            if (RuntimeDispatcher.CheckEntry(0x00414DD0, ctx, ram)) return;
            // The frame keeps the saved registers from 0x30 upward. The words at 0x00–0x2C carry
            // values across the helper calls, which overwrite argument and temporary registers.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFF30));   // addiu $sp, $sp, -0xd0;
            // 1024 is the largest size accepted. The search below tries 1024 >> n for n from 0 to
            // 10.
            ctx->SetS32(2, (int)0x00000400);
            // Saved registers are stored as full 128-bit quadwords, so their upper halves are
            // preserved as well.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000C0, ctx->GetVec(16));   // sq $s0, 0xc0($sp);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000B0, ctx->GetVec(17));   // sq $s1, 0xb0($sp);
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // move $s0, $a0;
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0, ctx->GetVec(18));   // sq $s2, 0xa0($sp);
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // move $s1, $a1;
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090, ctx->GetVec(19));   // sq $s3, 0x90($sp);
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $a0, $zero;
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080, ctx->GetVec(20));   // sq $s4, 0x80($sp);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetVec(21));   // sq $s5, 0x70($sp);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetVec(22));   // sq $s6, 0x60($sp);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(23));   // sq $s7, 0x50($sp);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(30));   // sq $fp, 0x40($sp);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetU64(31));   // sd $ra, 0x30($sp);
            // Only the low 32 bits of $a2 and $a3 are kept. They are read back later as the base
            // addresses for the first and second copy loops.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU32(6));   // sw $a2, ($sp);
            // checking Beq, rs: 16, rt: 2
            bool isMax = ctx->GetU64(16) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004, ctx->GetU32(7));   // sw $a3, 4($sp);
            // $a0 ends as the shift n with 1024 >> n equal to the width, or as 11 when no n from 0
            // to 10 matches. A width of 1024 skips the loop with n = 0. For example, width 256
            // leaves n = 2 and width 300 leaves 11.
            if (!isMax)
            {
                ctx->SetS32(3, (int)0x00000400);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00000001));   // addiu $a0, $a0, 1;
                while (true)
                {
                    // checking Slti, rs: 4, rt: 11
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 11) ? 1 : 0));   // slti $v0, $a0, 0xb;
                    // checking Beq, rs: 2, rt: 0
                    bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                    // Once the bound test has failed, this shift by 11 yields 0, but the loop
                    // breaks before that value is compared.
                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> (int)(ctx->GetU32(4) & 31)));   // srav $v0, $v1, $a0;
                    if (pastEnd || ctx->GetU64(16) == ctx->GetU64(2)) break;
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00000001));   // addiu $a0, $a0, 1;
                }
            }
            // 11 marks a width that is not a power of two between 1 and 1024.
            ctx->SetS32(2, 11);             // addiu $v0, $zero, 0xb;
            // checking Beq, rs: 4, rt: 2
            bool widthInvalid = ctx->GetU64(4) == ctx->GetU64(2);
            // $v0 was overwritten with 11, so 1024 is reloaded for the height search.
            ctx->SetS32(2, (int)0x00000400);
            bool sizeValid = false;
            if (!widthInvalid)
            {
                // checking Beq, rs: 17, rt: 2
                bool heightIsMax = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $a0, $zero;
                // This is the same search for the height, so only powers of two from 1 to 1024
                // pass.
                if (!heightIsMax)
                {
                    ctx->SetS32(3, (int)0x00000400);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00000001));   // addiu $a0, $a0, 1;
                    while (true)
                    {
                        // checking Slti, rs: 4, rt: 11
                        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 11) ? 1 : 0));   // slti $v0, $a0, 0xb;
                        // checking Beq, rs: 2, rt: 0
                        bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetS32(3) >> (int)(ctx->GetU32(4) & 31)));   // srav $v0, $v1, $a0;
                        if (pastEnd || ctx->GetU64(17) == ctx->GetU64(2)) break;
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00000001));   // addiu $a0, $a0, 1;
                    }
                }
                ctx->SetS32(2, 11);             // addiu $v0, $zero, 0xb;
                // checking Bne, rs: 4, rt: 2
                sizeValid = !(ctx->GetU64(4) == ctx->GetU64(2));
            }
            if (!sizeValid)
            {
                // Failure returns -1 without allocating anything. The saved registers are still
                // restored below.
                ctx->SetS32(2, -1);             // addiu $v0, $zero, -1;
            }
            else
            {
                // Each call loads $ra with the guest address after the call, as jal would, because
                // the callee saves and returns through register 31.
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x414E8C));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));   // move $a0, $v0;
                ctx->SetS32(5, 8192);             // addiu $a1, $zero, 0x2000;
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x414E9C));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $a2, $zero;
                sub_003BFB58(ctx, ram);
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x414EA4));
                // Buffer handles live in the frame because every call may clobber $v0 and the
                // argument registers. Slot 0x10 holds the first buffer and slot 0x14 the second.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU32(2));   // sw $v0, 0x10($sp);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));   // move $a0, $v0;
                ctx->SetS32(5, 8192);             // addiu $a1, $zero, 0x2000;
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x414EB4));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $a2, $zero;
                sub_003BFB58(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010));   // lw $a0, 0x10($sp);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $a1, $zero;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014, ctx->GetU32(2));   // sw $v0, 0x14($sp);
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x414EC8));
                ctx->SetS32(6, 8192);             // addiu $a2, $zero, 0x2000;
                // Each buffer is passed with 0 and 8192, so the full 8 KB is cleared before any
                // tile is copied.
                sub_0047C480(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000014));   // lw $a0, 0x14($sp);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $a1, $zero;
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x414ED8));
                ctx->SetS32(6, 8192);             // addiu $a2, $zero, 0x2000;
                sub_0047C480(ctx, ram);
                // The column count is (width - 1) / 128 + 1 and the row count is (height - 1) / 64
                // + 1, both rounded-up tile counts. The -1 compare and the +126/+62 alternatives
                // adjust a negative dividend so the shift truncates toward zero. Validated sizes
                // are at least 1, so the adjusted path is never taken. For example, width 1024
                // gives 8 columns, height 1024 gives 16 rows, and width 64 gives 1 column.
                ctx->SetS32(3, -1);             // addiu $v1, $zero, -1;
                ctx->SetS32(5, (int)(ctx->GetS32(17) + 0xFFFFFFFF));   // addiu $a1, $s1, -1;
                ctx->SetS32(7, (int)(ctx->GetS32(16) + 0xFFFFFFFF));   // addiu $a3, $s0, -1;
                ctx->SetU64(6, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));   // slt $a2, $v1, $a1;
                ctx->SetS32(2, (int)(ctx->GetS32(17) + 0x0000003E));   // addiu $v0, $s1, 0x3e;
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x0000007E));   // addiu $a0, $s0, 0x7e;
                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(7)) ? 1 : 0));   // slt $v1, $v1, $a3;
                if (ctx->GetU64(6) != 0) ctx->SetU64(2, ctx->GetU64(5));
                if (ctx->GetU64(3) != 0) ctx->SetU64(4, ctx->GetU64(7));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 6));   // sra $v0, $v0, 6;
                ctx->SetS32(4, (int)(ctx->GetS32(4) >> 7));   // sra $a0, $a0, 7;
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00000001));   // addiu $v0, $v0, 1;
                ctx->SetS32(23, (int)(ctx->GetS32(4) + 0x00000001));   // addiu $s7, $a0, 1;
                // checking Bne, rs: 4, rt: 0
                bool multiColumn = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008, ctx->GetU32(2));   // sw $v0, 8($sp);
                // $s5 is the tile width, min(width, 128), and $s6 is twice that. A width of 64
                // gives 64 and 128.
                if (!multiColumn)
                {
                    ctx->SetU64(21, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));   // move $s5, $s0;
                    ctx->SetS32(22, (int)(ctx->GetU32(21) << 1));   // sll $s6, $s5, 1;
                }
                else
                {
                    ctx->SetS32(21, 128);             // addiu $s5, $zero, 0x80;
                    ctx->SetS32(22, 256);             // addiu $s6, $zero, 0x100;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008));   // lw $v1, 8($sp);
                ctx->SetS32(2, 1);             // addiu $v0, $zero, 1;
                // checking Bne, rs: 3, rt: 2
                bool multiRow = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(5, 32);             // addiu $a1, $zero, 0x20;
                // $fp is the tile height, min(height, 64), and slot 0xC holds half of it. The
                // srl/addu/sra sequence is signed division by two, rounding toward zero, so height
                // 16 gives 8.
                if (!multiRow)
                {
                    ctx->SetU64(30, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));   // move $fp, $s1;
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(30) >> 31));   // srl $v0, $fp, 0x1f;
                    ctx->SetS32(2, (int)(ctx->GetS32(30) + ctx->GetS32(2)));   // addu $v0, $fp, $v0;
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));   // sra $v0, $v0, 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000000C, ctx->GetU32(2));   // sw $v0, 0xc($sp);
                }
                else
                {
                    ctx->SetS32(30, 64);             // addiu $fp, $zero, 0x40;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000000C, ctx->GetU32(5));   // sw $a1, 0xc($sp);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008));   // lw $v0, 8($sp);
                // checking Blez, rs: 2
                bool noRows = ctx->GetS64(2) <= 0L;
                ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $a0, $zero;
                if (!noRows)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000000C));   // lw $a1, 0xc($sp);
                    ctx->SetS32(2, (int)(ctx->GetU32(23) << 6));   // sll $v0, $s7, 6;
                    // Slot 0x18 becomes tile width × 64 × columns, and slot 0x20 becomes twice the
                    // tile width × half the tile height × columns. These are the offsets between
                    // tile rows in the first and second areas. For example, width 256 and height
                    // 128 give 128 × 64 × 2 = 16384 for both slots.
                    long strideProduct = (long)ctx->GetS32(22) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)strideProduct; ctx->HI = (ulong)(int)(strideProduct >> 32); ctx->SetS32(3, (int)(strideProduct)); // mult $v1, $s6, $a1;
                    long blockProduct = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)blockProduct; ctx->HI = (ulong)(int)(blockProduct >> 32); ctx->SetS32(5, (int)(blockProduct)); // mult $a1, $s5, $v0;
                    long rowProduct = (long)ctx->GetS32(3) * (long)ctx->GetS32(23);
                    // This product goes only to LO; $v1 is not written here and is reassigned
                    // below.
                    ctx->LO = (ulong)(int)rowProduct; ctx->HI = (ulong)(int)(rowProduct >> 32); // mult $v1, $v1, $s7;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000018, ctx->GetU32(5));   // sw $a1, 0x18($sp);
                    ctx->SetU64(2, (ulong)ctx->LO);             // mflo $v0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetU32(2));   // sw $v0, 0x20($sp);
                    // $a0 is the current row index. Slot 0x28 keeps the next index across the
                    // calls made inside the row.
                    ctx->SetS32(3, (int)(ctx->GetS32(4) + 0x00000001));   // addiu $v1, $a0, 1;
                    bool moreRows;
                    do
                    {
                        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $s3, $zero;
                        // checking Blez, rs: 23
                        bool noColumns = ctx->GetS64(23) <= 0L;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000028, ctx->GetU32(3));   // sw $v1, 0x28($sp);
                        if (!noColumns)
                        {
                            // Slot 0x24 becomes [sp+4] + row × slot 0x20, and slot 0x1C becomes
                            // [sp+0] + row × slot 0x18; these are the starts of this tile row in
                            // each area. The multiply-add adds its product to the value preloaded
                            // into LO.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004));   // lw $v0, 4($sp);
                            ctx->LO = (ulong)ctx->GetU64(2);             // mtlo $v0;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020));   // lw $v0, 0x20($sp);
                            Ps2Mmi.Madd(ctx, 0, 2, 4);
                            ctx->SetU64(2, (ulong)ctx->LO);             // mflo $v0;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024, ctx->GetU32(2));   // sw $v0, 0x24($sp);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000));   // lw $v0, ($sp);
                            ctx->LO = (ulong)ctx->GetU64(2);             // mtlo $v0;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018));   // lw $v0, 0x18($sp);
                            Ps2Mmi.Madd(ctx, 0, 2, 4);
                            ctx->SetU64(2, (ulong)ctx->LO);             // mflo $v0;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000001C, ctx->GetU32(2));   // sw $v0, 0x1c($sp);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000001C));   // lw $v0, 0x1c($sp);
                            bool moreColumns;
                            do
                            {
                                ctx->SetS32(3, (int)(ctx->GetS32(19) + 0x00000001));   // addiu $v1, $s3, 1;
                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010));   // lw $s2, 0x10($sp);
                                ctx->LO = (ulong)ctx->GetU64(2);             // mtlo $v0;
                                // Slot 0x2C saves the next column index because $s3 is reused as a
                                // stride in the second copy loop.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000002C, ctx->GetU32(3));   // sw $v1, 0x2c($sp);
                                // checking Blez, rs: 30
                                bool noFirstCopies = ctx->GetS64(30) <= 0L;
                                // $s1 becomes the row base + tile width × column, which is the
                                // start of this tile in the first area.
                                Ps2Mmi.Madd(ctx, 17, 21, 19);             // madd $s1, $s5, $s3;
                                if (!noFirstCopies)
                                {
                                    // $s4 is tile width × columns, which equals the image width,
                                    // so each step moves down one image row.
                                    long columnStep = (long)ctx->GetS32(21) * (long)ctx->GetS32(23);
                                    ctx->LO = (ulong)(int)columnStep; ctx->HI = (ulong)(int)(columnStep >> 32); ctx->SetS32(20, (int)(columnStep)); // mult $s4, $s5, $s7;
                                    ctx->SetU64(16, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));   // move $s0, $fp;
                                    bool moreFirst;
                                    // The tile is handled one row at a time, with the buffer in
                                    // $a0, the image row in $a1 and the tile width in $a2. Buffer
                                    // rows are always 128 bytes apart, so 64 rows fill exactly
                                    // 8192 bytes.
                                    do
                                    {
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));   // move $a0, $s2;
                                        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));   // move $a1, $s1;
                                        ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));   // move $a2, $s5;
                                        ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x414FFC));
                                        // $a1 already holds the old $s1, so advancing here does
                                        // not change this call's argument.
                                        ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(20)));   // addu $s1, $s1, $s4;
                                        sub_00463750(ctx, ram);
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 0xFFFFFFFF));   // addiu $s0, $s0, -1;
                                        // checking Bne, rs: 16, rt: 0
                                        moreFirst = !(ctx->GetU64(16) == ctx->GetU64(0));
                                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 0x00000080));   // addiu $s2, $s2, 0x80;
                                    }
                                    while (moreFirst);
                                }
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010));   // lw $a2, 0x10($sp);
                                ctx->SetS32(4, 128);             // addiu $a0, $zero, 0x80;
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000014));   // lw $a3, 0x14($sp);
                                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x41501C));
                                ctx->SetS32(5, 64);             // addiu $a1, $zero, 0x40;
                                // This runs once per tile with both buffers, after the first
                                // buffer is filled and before the second is copied out.
                                sub_00414798(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000024));   // lw $v0, 0x24($sp);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000000C));   // lw $v1, 0xc($sp);
                                ctx->LO = (ulong)ctx->GetU64(2);             // mtlo $v0;
                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000014));   // lw $s2, 0x14($sp);
                                // checking Blez, rs: 3
                                bool noSecondCopies = ctx->GetS64(3) <= 0L;
                                // $s1 becomes the second area's row base + twice the tile width ×
                                // column.
                                Ps2Mmi.Madd(ctx, 17, 22, 19);             // madd $s1, $s6, $s3;
                                if (!noSecondCopies)
                                {
                                    // $s3 becomes twice the tile width × columns, which is twice
                                    // the image width and the step between rows in the second
                                    // area.
                                    long rowStep = (long)ctx->GetS32(22) * (long)ctx->GetS32(23);
                                    ctx->LO = (ulong)(int)rowStep; ctx->HI = (ulong)(int)(rowStep >> 32); ctx->SetS32(19, (int)(rowStep)); // mult $s3, $s6, $s7;
                                    ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));   // move $s0, $v1;
                                    bool moreSecond;
                                    // Here the area address is in $a0 and the buffer in $a1, the
                                    // reverse of the first loop. Buffer rows are 256 bytes apart,
                                    // so up to 32 rows again span 8192 bytes.
                                    do
                                    {
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));   // move $a0, $s1;
                                        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));   // move $a1, $s2;
                                        ctx->SetU64(6, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));   // move $a2, $s6;
                                        ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x415054));
                                        ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(19)));   // addu $s1, $s1, $s3;
                                        sub_00463750(ctx, ram);
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 0xFFFFFFFF));   // addiu $s0, $s0, -1;
                                        // checking Bne, rs: 16, rt: 0
                                        moreSecond = !(ctx->GetU64(16) == ctx->GetU64(0));
                                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 0x00000100));   // addiu $s2, $s2, 0x100;
                                    }
                                    while (moreSecond);
                                }
                                // This restores the column index that was saved before $s3 was
                                // reused.
                                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000002C));   // lw $s3, 0x2c($sp);
                                ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(23)) ? 1 : 0));   // slt $v0, $s3, $s7;
                                // checking Bne, rs: 2, rt: 0
                                moreColumns = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000001C));   // lw $v0, 0x1c($sp);
                            }
                            while (moreColumns);
                        }
                        // The row loop ends once the next row index reaches the row count kept in
                        // slot 8.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000028));   // lw $a0, 0x28($sp);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008));   // lw $a1, 8($sp);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(5)) ? 1 : 0));   // slt $v0, $a0, $a1;
                        // checking Bne, rs: 2, rt: 0
                        moreRows = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (int)(ctx->GetS32(4) + 0x00000001));   // addiu $v1, $a0, 1;
                    }
                    while (moreRows);
                }
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x41508C));
                // Both buffers are released only after all tiles are done, each handle reread from
                // its frame slot.
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010));   // lw $a1, 0x10($sp);
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x415098));
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));   // move $a0, $v0;
                sub_003BFF60(ctx, ram);
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x4150A0));
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000014));   // lw $a1, 0x14($sp);
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x4150AC));
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));   // move $a0, $v0;
                sub_003BFF60(ctx, ram);
                // Success returns 0.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));   // move $v0, $zero;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0));   // lq $s0, 0xc0($sp);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0));   // lq $s1, 0xb0($sp);
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0));   // lq $s2, 0xa0($sp);
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090));   // lq $s3, 0x90($sp);
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));   // lq $s4, 0x80($sp);
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070));   // lq $s5, 0x70($sp);
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));   // lq $s6, 0x60($sp);
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));   // lq $s7, 0x50($sp);
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));   // lq $fp, 0x40($sp);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000030));   // ld $ra, 0x30($sp);
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x000000D0));   // addiu $sp, $sp, 0xd0;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));   // jr $ra;
        }
    }
}
