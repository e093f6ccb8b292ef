using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_00147538 at 0x00147538 (236 bytes)</summary>
    public static unsafe void sub_00147538(CpuContext* ctx, byte* ram)
    {
        // Rewrites a square grid of 32-bit entries whose side is the halfword at offset 20;
        // entries start at the pointer at offset 4, with one byte per entry at the pointer at
        // offset 8. A side of zero touches nothing.
        if (RuntimeDispatcher.CheckEntry(0x00147538u, ctx, ram)) return;

        // 00147538: daddu $t1, $a0, $zero
        ctx->SetU64(9, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        // 0014753c: addiu $sp, $sp, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00147540: lhu $v0, 20($t1)
        ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(9) + 20u))));
        // 00147544: beqz $v0, exit
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // 00147548: daddu $a0, $zero, $zero
        ctx->SetU64(4, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
        // $a0 is the row index and starts at zero; row and column counters are masked to 16 bits.
        if (!isEmpty)
        {
            // 0014754c: lhu $v0, 20($t1)
            ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(9) + 20u))));
            // The side is reread from offset 20 on every test, so both loops run while their
            // counter is below the value currently stored.
            while (true)
            {
                // addiu $t3, $a0, 1
                ctx->SetS32(11, ctx->GetS32(4) + 1);
                // daddu $t0, $zero, $zero
                ctx->SetU64(8, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                // beqz $v0, next row
                bool rowEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                // mult $t2, $a0, $v0
                long temp_i64 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                // Row start is row times side: with side 16, row 2 starts at index 32. HI and LO
                // get the product as a multiply leaves them.
                ctx->LO = (ulong)(int)temp_i64; ctx->HI = (ulong)(int)(temp_i64 >> 32);
                ctx->SetS32(10, (int)temp_i64);
                // The side is checked again before each row, so a row is skipped if it now reads
                // zero.
                if (!rowEmpty)
                {
                    // lui $t5, 0xff
                    ctx->SetS32(13, 16711680);
                    // lui $t4, 0xff00
                    ctx->SetS32(12, -16777216);
                    // lw $v0, 4($t1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 4u)));
                    // For index i = row start + column, the entry at offset-4 pointer + 4i keeps
                    // its low three bytes and its top byte becomes the top three bits of byte i
                    // from the offset-8 array. 0x12345678 with byte 0xFF gives 0xE0345678; with
                    // 0x1F it gives 0x00345678. Stack bytes 0–3 serve as scratch.
                    while (true)
                    {
                        // addu $a0, $t2, $t0
                        ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(8));
                        // sll $a3, $a0, 2
                        ctx->SetS32(7, ((int)(ctx->GetU32(4)) << (int)(2)));
                        // lw $a2, 8($t1)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
                        // addu $a3, $a3, $v0
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(2));
                        // addiu $v1, $t0, 1
                        ctx->SetS32(3, ctx->GetS32(8) + 1);
                        // lw $a1, 0($a3)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
                        // addu $a2, $a2, $a0
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
                        // andi $t0, $v1, 0xffff
                        ctx->SetU64(8, ((ulong)((ctx->GetU64(3) & 65535ul))));
                        // and $v0, $a1, $t4
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(5) & ctx->GetU64(12))));
                        // andi $v1, $a1, 0xff00
                        ctx->SetU64(3, ((ulong)(ctx->GetU64(5) & 65280ul)));
                        // and $a0, $a1, $t5
                        ctx->SetU64(4, ((ulong)(ctx->GetU64(5) & ctx->GetU64(13))));
                        // srl $v1, $v1, 8
                        ctx->SetS32(3, ((int)(ctx->GetU32(3) >> 8)));
                        // srl $a0, $a0, 16
                        ctx->SetS32(4, ((int)(ctx->GetU32(4) >> 16)));
                        // srl $v0, $v0, 24
                        ctx->SetS32(2, ((int)(ctx->GetU32(2) >> 24)));
                        // sb $v0, 3($sp)
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 3u), (byte)ctx->GetU32(2));
                        // sb $v1, 1($sp)
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1u), (byte)ctx->GetU32(3));
                        // sb $a0, 2($sp)
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2u), (byte)ctx->GetU32(4));
                        // sb $a1, 0($sp)
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29)), (byte)ctx->GetU32(5));
                        // andi $v1, $v1, 0xff
                        ctx->SetU64(3, ((ulong)((ctx->GetU64(3) & 255ul))));
                        // andi $a0, $a0, 0xff
                        ctx->SetU64(4, ((ulong)((ctx->GetU64(4) & 255ul))));
                        // sll $v1, $v1, 8
                        ctx->SetS32(3, ((int)(ctx->GetU32(3)) << (int)(8)));
                        // lbu $v0, 0($a2)
                        ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6)))));
                        // sll $a0, $a0, 16
                        ctx->SetS32(4, ((int)(ctx->GetU32(4)) << (int)(16)));
                        // andi $a1, $a1, 0xff
                        ctx->SetU64(5, ((ulong)((ctx->GetU64(5) & 255ul))));
                        // andi $v0, $v0, 0xe0
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(2) & 224ul)));
                        // sb $v0, 3($sp)
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 3u), (byte)ctx->GetU32(2));
                        // andi $v0, $v0, 0xff
                        ctx->SetU64(2, ((ulong)((ctx->GetU64(2) & 255ul))));
                        // sll $v0, $v0, 24
                        ctx->SetS32(2, ((int)(ctx->GetU32(2)) << (int)(24)));
                        // or $v0, $v0, $a0
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(2) | ctx->GetU64(4))));
                        // or $v0, $v0, $v1
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(2) | ctx->GetU64(3))));
                        // or $v0, $v0, $a1
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(2) | ctx->GetU64(5))));
                        // sw $v0, 0($a3)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)), (uint)(ctx->GetU32(2)));
                        // lhu $v1, 20($t1)
                        ctx->SetZ32(3, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(9) + 20u))));
                        // sltu $v1, $t0, $v1
                        ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(8) < ctx->GetU64(3) ? 1 : 0))));
                        // beqz $v1, next row
                        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                        // lw $v0, 4($t1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 4u)));
                    }
                }
                // lhu $v0, 20($t1)
                ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(9) + 20u))));
                // andi $a0, $t3, 0xffff
                ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(11) & 65535u))));
                // sltu $v0, $a0, $v0
                ctx->SetU64(2, ((ulong)((ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0))));
                // beqz $v0, exit
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // lhu $v0, 20($t1)
                ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(9) + 20u))));
            }
        }
        // addiu $sp, $sp, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
