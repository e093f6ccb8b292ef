using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {

        // 0x00461A38
        public static unsafe void sub_00461A38(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the whole body is skipped, including the
            // frame setup, so nothing may be placed ahead of this check.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x461A38u, ctx, ram))
                return;

            // This sets up a 176-byte frame. $16..$23 and $30 are saved as 128-bit values at
            // 32..160 and $31 at 16, and bytes 0..11 are reused as scratch further down. The
            // restores must use the same offsets and add back 176.
            ctx->SetS32(29, ((int)(ctx->GetS32(29)) + (-176))); 
  // addiu $29, $29, -176
            ctx->SetU64(2, (ctx->GetU64(0) | 65535UL)); 
        // or $2, $0, 65535
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 160u), ctx->GetVec(16));  // sq $16, 160($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 144u), ctx->GetVec(17));  // sq $17, 144($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 128u), ctx->GetVec(18));  // sq $18, 128($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 112u), ctx->GetVec(19));  // sq $19, 112($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 96u), ctx->GetVec(20));  // sq $20, 96($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 80u), ctx->GetVec(21));  // sq $21, 80($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 64u), ctx->GetVec(22));  // sq $22, 64($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 48u), ctx->GetVec(23));  // sq $23, 48($29)
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 32u), ctx->GetVec(30));  // sq $30, 32($29)
            // $2 now holds 65535. Unless $5 equals 65535, everything except the register restores
            // is skipped.
            bool branch_1 = !((ctx->GetU64(5) == ctx->GetU64(2))); 
            Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29)) + 16u), ctx->GetU64(31));  // sd $31, 16($29)
            if (!branch_1)
            {
                // $4 is tested before the next line overwrites it. Nonzero $4 takes the first
                // block; zero takes the block that reads the word at 4849664 - 764.
                bool branch_2 = (ctx->GetU64(4) == ctx->GetU64(0)); 
                ctx->SetS32(4, 5963776);
                if (!branch_2)
                {
                    // Each 32-bit pattern is built in $1 from an upper-half constant plus an OR of
                    // the low 16 bits, then moved bit for bit into an FPU register. No numeric
                    // conversion takes place.
                    ctx->SetS32(1, 1060306944);
                    ctx->SetU64(1, (ctx->GetU64(1) | 13107UL)); 
            // ori $1, $1, 13107
                    ctx->SetFpuBits(3, (uint)(ctx->GetU32(1))); 
            // mtc1 $1, $f3
                    ctx->SetS32(1, 1053556736);
                    ctx->SetU64(1, (ctx->GetU64(1) | 52429UL)); 
            // ori $1, $1, 52429
                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(1))); 
            // mtc1 $1, $f0
                    ctx->SetS32(10, ((int)(ctx->GetS32(4)) + (-31072))); 
            // addiu $10, $4, -31072
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 4294936224u), (uint)(ctx->GetFpuBits(3)));  // swc1 $f3, -31072($4)
                    ctx->SetS32(9, 5963776);
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(1))); 
            // mtc1 $1, $f1
                    ctx->SetS32(7, ((int)(ctx->GetS32(9)) + (-31056))); 
            // addiu $7, $9, -31056
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(10)) + 8u), (uint)(ctx->GetFpuBits(0)));  // swc1 $f0, 8($10)
                    ctx->SetS32(8, 5963776);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(7)) + 8u), (uint)(ctx->GetFpuBits(1)));  // swc1 $f1, 8($7)
                    ctx->SetS32(3, 1); 
            // addiu $3, $0, 1
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(8)) + 4294936192u), (uint)(ctx->GetU32(3)));  // sw $3, -31104($8)
                    ctx->SetS32(2, ((int)(ctx->GetS32(8)) + (-31104))); 
            // addiu $2, $8, -31104
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(2, (uint)(ctx->GetU32(1))); 
            // mtc1 $1, $f2
                    ctx->SetS32(6, 5242880);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 8u), (uint)(ctx->GetU32(3)));  // sw $3, 8($2)
                    ctx->SetS32(16, 5963776);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 20u), (uint)(ctx->GetU32(0)));  // sw $0, 20($2)
                    ctx->SetS32(6, ((int)(ctx->GetS32(6)) + (-5232))); 
            // addiu $6, $6, -5232
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(9)) + 4294936240u), (uint)(ctx->GetFpuBits(2)));  // swc1 $f2, -31056($9)
                    ctx->SetS32(20, ((int)(ctx->GetS32(16)) + (-31032))); 
            // addiu $20, $16, -31032
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(7)) + 4u), (uint)(ctx->GetFpuBits(2)));  // swc1 $f2, 4($7)
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); 
            // addu $4, $20, $0
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 4294936264u), (uint)(ctx->GetU32(6)));  // sw $6, -31032($16)
                    ctx->SetS32(5, 2); 
            // addiu $5, $0, 2
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 16u), (uint)(ctx->GetU32(0)));  // sw $0, 16($2)
                    ctx->SetS32(18, ((int)(ctx->GetS32(20)) + 4)); 
            // addiu $18, $20, 4
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 12u), (uint)(ctx->GetU32(0)));  // sw $0, 12($2)
                    ctx->SetS32(17, 1); 
            // addiu $17, $0, 1
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 24u), (uint)(ctx->GetU32(0)));  // sw $0, 24($2)
                    ctx->SetS32(21, 5963776);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(10)) + 4u), (uint)(ctx->GetFpuBits(2)));  // swc1 $f2, 4($10)
                    // $31 is loaded with the resume address before every call, as jal would set
                    // it. The functions in this file hand $31 to OnReturn when they finish.
                    ctx->SetU64(31, 4594452UL); 
                    ctx->SetS32(23, 5308416);
                    sub_003DA828(ctx, ram); 
        // jal sub_003DA828
                    ctx->SetS32(22, 5963776);
                    ctx->SetS32(2, 5242880);
                    ctx->SetS32(30, 5963776);
                    // The word at $16 - 31032 was set to 5242880 - 5232 = 5237648 before the call
                    // and is overwritten here with 5242880 + 26208 = 5269088. The zero-$4 path
                    // stores these two values in the opposite order.
                    ctx->SetS32(2, ((int)(ctx->GetS32(2)) + 26208)); 
            // addiu $2, $2, 26208
                    ctx->SetS32(19, (-1)); 
            // addiu $19, $0, -1
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 4294936264u), (uint)(ctx->GetU32(2)));  // sw $2, -31032($16)
                    bool branch_3;
                    // This runs twice, with $17 going 1 → 0 → -1 against $19 = -1. sub_003BE258
                    // gets $20 + 4 and then $20 + 28, each with $5 = 4096. The step of $18 by 24
                    // still happens after the last pass.
                    do
                    {
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); 
            // addu $4, $18, $0
                        ctx->SetU64(31, 4594492UL); 
                        ctx->SetS32(5, 4096);
                        sub_003BE258(ctx, ram); 
        // jal sub_003BE258
                        ctx->SetS32(17, ((int)(ctx->GetS32(17)) + (-1))); 
            // addiu $17, $17, -1
                        branch_3 = !((ctx->GetU64(17) == ctx->GetU64(19)));
                        ctx->SetS32(18, ((int)(ctx->GetS32(18)) + 24)); 
                    }
                    while (branch_3);
                    // $20 + 52 is the word just past the two 24-byte entries: 4 + 2 * 24 = 52.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(20)) + 52u), (uint)(ctx->GetU32(0)));  // sw $0, 52($20)
                    ctx->SetS32(16, ((int)(ctx->GetS32(21)) + (-30976))); 
            // addiu $16, $21, -30976
                    ctx->SetS32(17, ((int)(ctx->GetS32(23)) + (-22680))); 
            // addiu $17, $23, -22680
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(21)) + 4294936320u), (uint)(ctx->GetU32(0)));  // sw $0, -30976($21)
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); 
            // addu $4, $17, $0
                    ctx->SetS32(5, 255); 
            // addiu $5, $0, 255
                    ctx->SetS32(6, 6); 
            // addiu $6, $0, 6
                    ctx->SetU64(31, 4594540UL); 
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($16)
                    sub_0047C480(ctx, ram); 
        // jal sub_0047C480
                    ctx->SetS32(2, ((int)(ctx->GetS32(22)) + (-30832))); 
            // addiu $2, $22, -30832
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(29)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($29)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(29)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($29)
                    ctx->SetS32(3, ((int)(ctx->GetS32(2)) + 12)); 
            // addiu $3, $2, 12
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(29)) + 0u), (uint)(ctx->GetU32(0)));  // sw $0, 0($29)
                    ctx->SetS32(4, ((int)(ctx->GetS32(2)) + 24)); 
            // addiu $4, $2, 24
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(22)) + 4294936464u), (uint)(ctx->GetU32(0)));  // sw $0, -30832($22)
                    ctx->SetS32(5, ((int)(ctx->GetS32(2)) + 36)); 
            // addiu $5, $2, 36
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($3)
                    ctx->SetS32(6, 1); 
            // addiu $6, $0, 1
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($4)
                    ctx->SetS32(8, (-1)); 
            // addiu $8, $0, -1
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($5)
                    ctx->SetS32(7, 4); 
            // addiu $7, $0, 4
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($3)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 12u), (uint)(ctx->GetU32(0)));  // sw $0, 12($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($4)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 24u), (uint)(ctx->GetU32(0)));  // sw $0, 24($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($5)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 36u), (uint)(ctx->GetU32(0)));  // sw $0, 36($2)
                    // ldl at +7 together with ldr at +0 loads the 8 bytes at +0..+7 whatever their
                    // alignment. With the lw at +8, this moves the 12 frame bytes zeroed above to
                    // $2 + 60..71, and then from there to $2 + 48..59.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetS32(29)) + 7u));  // ldl $3, 7($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((uint)(ctx->GetS32(29)) + 0u));  // ldr $3, 0($29)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(29)) + 8u))));  // lw $4, 8($29)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetS32(2)) + 67u));  // sdl $3, 67($2)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((uint)(ctx->GetS32(2)) + 60u));  // sdr $3, 60($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 68u), (uint)(ctx->GetU32(4)));  // sw $4, 68($2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetS32(2)) + 67u));  // ldl $3, 67($2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((uint)(ctx->GetS32(2)) + 60u));  // ldr $3, 60($2)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2)) + 68u))));  // lw $4, 68($2)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetS32(2)) + 55u));  // sdl $3, 55($2)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((uint)(ctx->GetS32(2)) + 48u));  // sdr $3, 48($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 56u), (uint)(ctx->GetU32(4)));  // sw $4, 56($2)
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetS32(17)) + 1u), (byte)(ctx->GetU32(6)));  // sb $6, 1($17)
                    // 4294944616 is 2^32 - 22680, so the wrapped add addresses $23 - 22680, the
                    // same byte as $17 + 0. The other large offsets here wrap the same way.
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetS32(23)) + 4294944616u), (byte)(ctx->GetU32(0)));  // sb $0, -22680($23)
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetS32(16)) + 130u), (byte)(ctx->GetU32(0)));  // sb $0, 130($16)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 56u), (uint)(ctx->GetU32(0)));  // sw $0, 56($16)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 124u), (uint)(ctx->GetU32(0)));  // sw $0, 124($16)
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetS32(16)) + 62u), (byte)(ctx->GetU32(0)));  // sb $0, 62($16)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 80u), (uint)(ctx->GetU32(0)));  // sw $0, 80($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 84u), (uint)(ctx->GetU32(0)));  // sw $0, 84($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 88u), (uint)(ctx->GetU32(0)));  // sw $0, 88($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 92u), (uint)(ctx->GetU32(0)));  // sw $0, 92($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 96u), (uint)(ctx->GetU32(0)));  // sw $0, 96($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 100u), (uint)(ctx->GetU32(0)));  // sw $0, 100($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 104u), (uint)(ctx->GetU32(0)));  // sw $0, 104($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 108u), (uint)(ctx->GetU32(0)));  // sw $0, 108($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 112u), (uint)(ctx->GetU32(0)));  // sw $0, 112($2)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 116u), (uint)(ctx->GetU32(0)));  // sw $0, 116($2)
                    ctx->SetS32(7, ((int)(ctx->GetS32(7)) + (-1))); 
            // addiu $7, $7, -1
                    bool branch_4;
                    do
                    {
                        branch_4 = !((ctx->GetU64(7) == ctx->GetU64(8)));
                        ctx->SetS32(7, ((int)(ctx->GetS32(7)) + (-1))); 
                    }
                    while (branch_4);
                    ctx->SetS32(4, 5963776);
                    ctx->SetU64(31, 4594780UL); 
                    ctx->SetS32(4, ((int)(ctx->GetS32(4)) + (-30624))); 
            // addiu $4, $4, -30624
                    sub_0045B788(ctx, ram); 
        // jal sub_0045B788
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(30)) + 4294936928u), (uint)(ctx->GetU32(0)));  // sw $0, -30368($30)
                    ctx->SetS32(3, ((int)(ctx->GetS32(30)) + (-30368))); 
            // addiu $3, $30, -30368
                    ctx->SetS32(2, 1); 
            // addiu $2, $0, 1
                    ctx->SetS32(5, ((int)(ctx->GetS32(3)) + 12)); 
            // addiu $5, $3, 12
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 60u), (uint)(ctx->GetU32(2)));  // sw $2, 60($3)
                    ctx->SetS32(6, ((int)(ctx->GetS32(3)) + 24)); 
            // addiu $6, $3, 24
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($5)
                    ctx->SetS32(7, ((int)(ctx->GetS32(3)) + 36)); 
            // addiu $7, $3, 36
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(6)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($6)
                    ctx->SetS32(8, ((int)(ctx->GetS32(3)) + 48)); 
            // addiu $8, $3, 48
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(7)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($7)
                    ctx->SetS32(4, 5963776);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(8)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($8)
                    ctx->SetS32(4, ((int)(ctx->GetS32(4)) + (-30304))); 
            // addiu $4, $4, -30304
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($4)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($3)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($3)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($5)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 12u), (uint)(ctx->GetU32(0)));  // sw $0, 12($3)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(6)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($6)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 24u), (uint)(ctx->GetU32(0)));  // sw $0, 24($3)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(7)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($7)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 36u), (uint)(ctx->GetU32(0)));  // sw $0, 36($3)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(8)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($8)
                    // branch_5 is always 1, so this path always jumps to the shared restores and
                    // never runs the zero-$4 block below.
                    int branch_5 = 1;
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(3)) + 48u), (uint)(ctx->GetU32(0)));  // sw $0, 48($3)
                    if (branch_5 != 0) { goto L_00461D50; }
                }
                ctx->SetS32(3, 5242880);
                ctx->SetS32(4, 4849664);
                ctx->SetS32(2, 5963776);
                ctx->SetS32(3, ((int)(ctx->GetS32(3)) + 26208)); 
            // addiu $3, $3, 26208
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4)) + 4294966532u))));  // lw $5, -764($4)
                ctx->SetS32(18, ((int)(ctx->GetS32(2)) + (-31032))); 
            // addiu $18, $2, -31032
                bool branch_6 = !((ctx->GetU64(5) == ctx->GetU64(0))); 
                // 4294936264 is 2^32 - 31032, so the unsigned add wraps to $2 - 31032, the word
                // $18 points to.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 4294936264u), (uint)(ctx->GetU32(3)));  // sw $3, -31032($2)
                // 4294966532 is 2^32 - 764, so the word just read lies at 4849664 - 764.
                // sub_003DA858 runs only when that word is zero.
                if (!branch_6)
                {
                    ctx->SetU64(31, 4594924UL); 
                    sub_003DA858(ctx, ram); 
        // jal sub_003DA858
                }
                ctx->SetS32(17, ((int)(ctx->GetS32(18)) + 4)); 
        // addiu $17, $18, 4
                bool branch_7 = (ctx->GetU64(17) == ctx->GetU64(0)); 
                ctx->SetS32(19, 5242880);
                // $17 is 5963776 - 31032 + 4 = 5932748 here and is never zero, so this block is
                // always entered.
                if (!branch_7)
                {
                    // $16 starts at $18 + 52 and cannot equal $17 = $18 + 4, so the jump to
                    // L_00461DE8 is not taken with these values.
                    ctx->SetS32(16, ((int)(ctx->GetS32(18)) + 52)); 
            // addiu $16, $18, 52
                    bool branch_8 = (ctx->GetU64(17) == ctx->GetU64(16)); 
                    ctx->SetS32(2, ((int)(ctx->GetS32(19)) + (-5232))); 
            // addiu $2, $19, -5232
                    if (branch_8)
                    {
                        goto L_00461DE8;
                    }
                    ctx->SetS32(16, ((int)(ctx->GetS32(16)) + (-24))); 
            // addiu $16, $16, -24
                    bool branch_9;
                    // $16 steps down by 24. The two passes get $18 + 28 and then $18 + 4, the same
                    // entries the nonzero-$4 path passed to sub_003BE258, last one first. Each
                    // entry goes to sub_003BE390 and then to sub_003DD0C0.
                    do
                    {
                        ctx->SetU64(31, 4594960UL); 
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); 
            // addu $4, $16, $0
                        sub_003BE390(ctx, ram); 
        // jal sub_003BE390
                        ctx->SetU64(31, 4594968UL); 
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); 
            // addu $4, $16, $0
                        sub_003DD0C0(ctx, ram); 
        // jal sub_003DD0C0
                        branch_9 = !((ctx->GetU64(17) == ctx->GetU64(16)));
                        ctx->SetS32(16, ((int)(ctx->GetS32(16)) + (-24))); 
                    }
                    while (branch_9);
                }
                // $2 is set again because the calls in the loop may change it. The goto from the
                // equal-pointers test skips this line, since $2 was already set before that test.
                ctx->SetS32(2, ((int)(ctx->GetS32(19)) + (-5232))); 
        // addiu $2, $19, -5232
                L_00461DE8: ;
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); 
        // addu $4, $18, $0
                ctx->SetU64(31, 4594992UL); 
                // The word at $18 receives 5237648 before $18 is handed to sub_003E0570.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(18)) + 0u), (uint)(ctx->GetU32(2)));  // sw $2, 0($18)
                sub_003E0570(ctx, ram); 
        // jal sub_003E0570
            }
            // Both paths meet here. Every saved register is read back before the frame is
            // released.
            L_00461D50: ;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 160u)));  // lq $16, 160($29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 144u)));  // lq $17, 144($29)
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 128u)));  // lq $18, 128($29)
                ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 112u)));  // lq $19, 112($29)
                ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 96u)));  // lq $20, 96($29)
                ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 80u)));  // lq $21, 80($29)
                ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 64u)));  // lq $22, 64($29)
                ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 48u)));  // lq $23, 48($29)
                ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 32u)));  // lq $30, 32($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29)) + 16u)));  // ld $31, 16($29)
            ctx->SetS32(29, ((int)(ctx->GetS32(29)) + 176)); 
      // addiu $29, $29, 176
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00461D60
        public static unsafe void sub_00461D60(CpuContext* ctx, byte* ram)
        {
            // $4 is returned in $2. The words at 0, 4, 8, 16, 20 and 24 are zeroed.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x461D60u, ctx, ram))
                return;

            ctx->SetS32(29, ((int)(ctx->GetS32(29)) + (-16))); 
  // addiu $29, $29, -16
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0))); 
        // addu $2, $4, $0
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 0u), (uint)(ctx->GetU32(0)));  // sw $0, 0($4)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 4u), (uint)(ctx->GetU32(0)));  // sw $0, 4($4)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 8u), (uint)(ctx->GetU32(0)));  // sw $0, 8($4)
            // Offset 12 is skipped, and whatever is stored there is left unchanged.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 16u), (uint)(ctx->GetU32(0)));  // sw $0, 16($4)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 20u), (uint)(ctx->GetU32(0)));  // sw $0, 20($4)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 24u), (uint)(ctx->GetU32(0)));  // sw $0, 24($4)
            ctx->SetS32(29, ((int)(ctx->GetS32(29)) + 16)); 
      // addiu $29, $29, 16
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00461D88
        public static unsafe void sub_00461D88(CpuContext* ctx, byte* ram)
        {
            // $5 points to a word holding a byte pointer. This advances that pointer past every
            // byte equal to 32 or 9 and stops on the first other byte. On return, $2 holds that
            // byte sign-extended.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x461D88u, ctx, ram))
                return;

            ctx->SetS32(7, (32)); 
  // addiu $7, $0, 32
            int branch_7 = 1;
            ctx->SetS32(6, (9)); 
            // The first pass jumps over the store, so the stored pointer changes only after a byte
            // has matched.
            if (branch_7 != 0) { goto L_00461DD0; }
            L_00461D90: ;
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u), (uint)(ctx->GetU32(2)));  // sw $2, 0($5)
            L_00461DD0: ;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $2, 0($5)
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0))); 
        // addu $3, $2, $0
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetS32(2)) + 0u))));  // lb $2, 0($2)
            bool branch_8 = (ctx->GetU64(2) == ctx->GetU64(7)); 
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); 
            if (branch_8 || (ctx->GetU64(2) == ctx->GetU64(6))) 
            {
                ctx->SetS32(4, (1)); 
            // addiu $4, $0, 1
            }
            if ((!((ctx->GetU64(4) == ctx->GetU64(0)))))
            {
                // This reloads the byte that just matched. It is 32 or 9, so the nonzero test
                // always passes and the loop stores $3 + 1.
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetS32(3)) + 0u))));  // lb $2, 0($3)
                bool branch_9 = !((ctx->GetU64(2) == ctx->GetU64(0))); 
                ctx->SetS32(2, ((int)(ctx->GetS32(3)) + 1)); 
                if (branch_9)
                {
                    goto L_00461D90;
                }
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00461DD8
        public static unsafe void sub_00461DD8(CpuContext* ctx, byte* ram)
        {
            // $5 points to a word holding a byte pointer p. This moves p just past the end of the
            // current line: past a 13 followed by a 10, past a lone 13 or a lone 10, or onto a 0
            // byte, which is never stepped over. A 10 followed by a 13 has only the 10 consumed.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x461DD8u, ctx, ram))
                return;

            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $4, 0($5)
            ctx->SetS32(2, (13)); 
  // addiu $2, $0, 13
            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetS32(4)) + 0u))));  // lb $3, 0($4)
            // branch_10 compares the byte with 13 and must be computed before $2 is reused for 10
            // on the next line.
            bool branch_10 = (ctx->GetU64(3) == ctx->GetU64(2)); 
            ctx->SetS32(2, (10)); 
    // addiu $2, $0, 10
            if (!branch_10)
            {
                if ((ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $2, 0($5)
                }
                else if ((ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $2, 0($5)
                }
                else
                {
                    ctx->SetS32(7, (13)); 
        // addiu $7, $0, 13
                    ctx->SetS32(6, (10)); 
        // addiu $6, $0, 10
                    bool branch_14;
                    // Each pass first writes p + 1 back to *$5. When the scan ends, the stored
                    // pointer therefore sits on the 13, 10 or 0 that stopped it.
                    do
                    {
                        ctx->SetS32(3, ((int)(ctx->GetS32(4)) + 1)); 
            // addiu $3, $4, 1
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u), (uint)(ctx->GetU32(3)));  // sw $3, 0($5)
                        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetS32(4)) + 1u))));  // lb $2, 1($4)
                        if ((ctx->GetU64(2) == ctx->GetU64(7)))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $2, 0($5)
                            // This goto targets the local label further down in this method and
                            // does not call the method itself. From there *$5, which now points at
                            // the 13, is stepped past it, and a following 10 is also stepped over.
                            goto L_00461DD8;
                        }
                        if ((ctx->GetU64(2) == ctx->GetU64(6)))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $2, 0($5)
                            goto L_00461E44;
                        }
                        branch_14 = !((ctx->GetU64(2) == ctx->GetU64(0))); 
                        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0))); 
                // addu $4, $3, $0
                    }
                    while (branch_14);
                    // This is reached only on a 0 byte. *$5 already points at it, and the checks
                    // below leave it there.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $2, 0($5)
                }
                L_00461E44: ;
                ctx->SetS32(4, (13)); 
        // addiu $4, $0, 13
                ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetS32(2)) + 0u))));  // lb $3, 0($2)
                if (!((ctx->GetU64(3) == ctx->GetU64(4))))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $4, 0($5)
                    goto L_00461E70;
                }
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $2, 0($5)
            L_00461DD8: ;
            ctx->SetS32(2, ((int)(ctx->GetS32(2)) + 1)); 
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u), (uint)(ctx->GetU32(2)));  // sw $2, 0($5)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u))));  // lw $4, 0($5)
            L_00461E70: ;
            ctx->SetS32(3, (10)); 
        // addiu $3, $0, 10
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetS32(4)) + 0u))));  // lb $2, 0($4)
            // $2 becomes $4 + 1 either way, but it is stored back only when the byte at $4 is 10.
            bool branch_16 = !((ctx->GetU64(2) == ctx->GetU64(3))); 
            ctx->SetS32(2, ((int)(ctx->GetS32(4)) + 1)); 
        // addiu $2, $4, 1
            if (!branch_16)
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(5)) + 0u), (uint)(ctx->GetU32(2)));  // sw $2, 0($5)
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00461E70
        public static unsafe void sub_00461E70(CpuContext* ctx, byte* ram)
        {
            // This releases 80 bytes of stack and continues straight into sub_00461E78 without
            // calling OnReturn, so that function runs with this function's $31 unchanged.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x461E70u, ctx, ram))
                return;

            ctx->SetS32(29, ((int)(ctx->GetS32(29)) + 80)); 
  // addiu $29, $29, 80
            sub_00461E78(ctx, ram); 
        }
    }
}
