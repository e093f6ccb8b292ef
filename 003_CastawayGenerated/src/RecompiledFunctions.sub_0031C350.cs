/*
 * Measures the distance between two points and, when a kind field of the first input is in range,
 * fills a buffer from sub_004094E8 with four 80-byte records and hands it on through indirect
 * calls. Two direct calls to sub_00248A48 fill two three-float vectors on the stack from the first
 * input (kept in $17). sub_0031BE28 is then passed pointers to both vectors and two words of that
 * input. The truncated, clamped length of the vectors' difference is written into the records as a
 * negative float, and the word at offset 32 of the input picks, through a jump table, the words at
 * +48, +52 and +56 of the first record. Function pointers reached through offset 96 of the second
 * input (kept in $19) and through a global object are then called in a fixed order.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// $29 is the stack pointer and $31 the return address; $4 and $5 are read as the two inputs
    /// and copied into $17 and $19, which are saved and restored here, so they survive the calls
    /// below.
    /// </summary>
    public static unsafe void sub_0031C350(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the method exits before touching
        // the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0031C350, ctx, ram)) return;  // 0031C350
        // Reserves a 144-byte frame: sp+0..8 and sp+16..24 hold the two three-float vectors,
        // sp+32..40 their difference, sp+48 the saved $31, and sp+64..128 the 16-byte saves of
        // registers 20, 19, 18, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));  // sq $17, 112($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));  // sq $19, 80($29)
        // $0 is the MIPS zero register, so adding it is a plain copy; both inputs are moved before
        // any call can overwrite $4 and $5.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // or $17, $4, $0 (move)
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));  // or $19, $5, $0 (move)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));  // sq $16, 128($29)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or $4, $29, $0 (move)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));  // sq $18, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));  // sq $20, 64($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));  // sd $31, 48($29)
        // Each direct call is preceded by loading $31 with the address of the instruction after
        // it, so the callee and RuntimeDispatcher.OnReturn see the address execution resumes at.
        ctx->SetU64(31, 0x0031C380UL);  // lui $31, $31 (lui)
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // or $5, $17, $0 (move)
        // Called with $4 = sp and $5 = the first input; sp+0, sp+4 and sp+8 are read afterwards
        // without being written in this method first.
        sub_00248A48(ctx, ram);
        // $16 is set to sp+16 and then copied into $4, so the second call targets sp+16..24 with
        // $5 = first input + 3; $16 still holds sp+16 when it becomes $7 for sub_0031BE28.
        ctx->SetS32(16, ctx->GetS32(29) + 16);  // addiu $16, $29, 16
        ctx->SetS32(5, ctx->GetS32(17) + 3);  // addiu $5, $17, 3
        ctx->SetU64(31, 0x0031C390UL);  // lui $31, $31 (lui)
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0 (move)
        sub_00248A48(ctx, ram);
        // sub_0031BE28 receives the words at offsets 32 and 36 of the first input in $4 and $5,
        // the first vector (sp) in $6 and the second (sp+16) in $7; offset 32 is read again after
        // this call to index the jump table, and offset 36 by two switch cases.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));  // lw $4, 32($17)
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));  // or $7, $16, $0 (move)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));  // lw $5, 36($17)
        ctx->SetU64(31, 0x0031C3A4UL);  // lui $31, $31 (lui)
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));  // or $6, $29, $0 (move)
        sub_0031BE28(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // lwc1 $f0, 16($29)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // lwc1 $f4, 20($29)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));  // lwc1 $f1, 0($29)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // lwc1 $f3, 4($29)
        // The ref locals alias the FPU registers, so each Ps2Float result lands directly in
        // ctx->F; the interleaved loads and subtractions compute dx = sp[0]-sp[16] in $f1, dy =
        // sp[4]-sp[20] in $f3 and dz = sp[8]-sp[24] in $f2.
        ref var _fpu0 = ref ctx->F[0]; ref var _fpu1 = ref ctx->F[1]; ref var _fpu2 = ref ctx->F[2]; ref var _fpu3 = ref ctx->F[3]; ref var _fpu4 = ref ctx->F[4]; ref var _fpu5 = ref ctx->F[5];
        _fpu1 = Ps2Float.Sub(in _fpu1, in _fpu0);  // sub.s $f1, $f1, $f0
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));  // lwc1 $f2, 8($29)
        _fpu3 = Ps2Float.Sub(in _fpu3, in _fpu4);  // sub.s $f3, $f3, $f4
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));  // lwc1 $f5, 24($29)
        // Each difference is squared into a separate register ($f0, $f4, $f1) while the raw
        // differences are stored to sp+32, sp+36 and sp+40.
        _fpu0 = Ps2Float.Mul(in _fpu1, in _fpu1);  // mul.s $f0, $f1, $f1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(1));  // swc1 $f1, 32($29)
        _fpu2 = Ps2Float.Sub(in _fpu2, in _fpu5);  // sub.s $f2, $f2, $f5
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(3));  // swc1 $f3, 36($29)
        _fpu4 = Ps2Float.Mul(in _fpu3, in _fpu3);  // mul.s $f4, $f3, $f3
        _fpu1 = Ps2Float.Mul(in _fpu2, in _fpu2);  // mul.s $f1, $f2, $f2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(2));  // swc1 $f2, 40($29)
        // Sum of squares followed by the square root gives the Euclidean distance; for dx=3, dy=4,
        // dz=0 this is sqrt(9+16+0) = 5.
        _fpu0 = Ps2Float.Add(in _fpu0, in _fpu4);  // add.s $f0, $f0, $f4
        _fpu0 = Ps2Float.Add(in _fpu0, in _fpu1);  // add.s $f0, $f0, $f1
        _fpu0 = Ps2Float.Sqrt(in _fpu0);  // sqrt.s $f0, $f0
        // A distance of 5.9 becomes 5 and 0.7 becomes 0 here.
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(in _fpu0)); // truncate (C-style cast)  // cvt.w.s $f1, $f0
        ctx->SetS32(18, (int)ctx->GetFpuBits(1));  // mfc1 $18, $f1
        // $3 = 1 is the fallback used by the movz below.
        ctx->SetS32(3, 1);  // addiu $3, $0, 1
        // Arguments for sub_004094E8 are $4 = second input, $5 = 320 and $6 = 16; its $2 result
        // becomes $16, the base address of every record write below.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // or $4, $19, $0 (move)
        ctx->SetS32(5, 320);  // addiu $5, $0, 320
        ctx->SetS32(6, 16);  // addiu $6, $0, 16
        // slt sets $2 to 1 only when $18 > 0; movz then replaces $18 with the 1 in $3 when $2 is
        // 0, so the integer distance is at least 1 (0.7 → 0 → 1) and its negation in $20 is at
        // most -1.
        ctx->SetU64(2, (ulong)(ctx->GetS64(0) < ctx->GetS64(18) ? 1 : 0));  // slt $2, $0, $18
        ctx->SetU64(31, 0x0031C418UL);  // lui $31, $31 (lui)
        if (ctx->GetU64(2) == 0ul) ctx->SetU64(18, ctx->GetU64(3));  // movz $18, $3, $2
        sub_004094E8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // or $16, $2, $0 (move)
        // The word at offset 32 of the first input is reread and reduced by 1; the unsigned
        // compare against 32 accepts only 1..32, since 0 becomes -1, which is huge as unsigned,
        // and 33 gives 32. Any other value skips straight to the epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));  // lw $2, 32($17)
        ctx->SetS32(4, ctx->GetS32(2) + -1);  // addiu $4, $2, -1
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 0x0000000000000020UL ? 1 : 0));  // sltiu $3, $4, 32
        bool _c = ctx->GetU64(3) == ctx->GetU64(0); // beq
        // Builds the jump-table address from two immediates and loads the entry at index (value -
        // 1), four bytes per entry; a kind of 3 reads the word 8 bytes past the table start.
        ctx->SetS32(2, 5111808);  // lui $2, 78
        if (!_c)
        {
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);  // sll $3, $4, 2
            ctx->SetS32(2, ctx->GetS32(2) + -27552);  // addiu $2, $2, -27552
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $3, $3, $2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $4, 0($3)
            uint _b = ctx->GetU32(4);
            // The loaded entry is a code address; the known targets are handled inline, and most
            // of them write 0 or 128 into the three words at $16+48, +52 and +56.
            switch (_b)
            {
                // Result: 128 at +48, 0 at +52 and +56.
                case 0x0031C448u:
                    ctx->SetS32(2, 128);  // addiu $2, $0, 128
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));  // sw $0, 52($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));  // sw $2, 48($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));  // sw $0, 56($16)
                    break;
                // Result: 128 at +52, 0 at +48 and +56.
                case 0x0031C45Cu:
                    ctx->SetS32(2, 128);  // addiu $2, $0, 128
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));  // sw $0, 48($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(2));  // sw $2, 52($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));  // sw $0, 56($16)
                    break;
                // Result: 128 at +56, 0 at +48 and +52; the store order differs between cases, but
                // only the final values matter.
                case 0x0031C470u:
                    ctx->SetS32(2, 128);  // addiu $2, $0, 128
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));  // sw $0, 48($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));  // sw $2, 56($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));  // sw $0, 52($16)
                    break;
                // Result: 128 at +48 and +52, 0 at +56.
                case 0x0031C484u:
                    ctx->SetS32(2, 128);  // addiu $2, $0, 128
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));  // sw $0, 56($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(2));  // sw $2, 52($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));  // sw $2, 48($16)
                    break;
                // Reads offset 36 of the first input: a value of 1 gives 128 at +48 and +56 and 0
                // at +52; any other value gives 0 at +48 and 128 at +52 and +56.
                case 0x0031C498u:
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));  // lw $3, 36($17)
                    ctx->SetS32(2, 1);  // addiu $2, $0, 1
                    bool _h = (ctx->GetU64(3) != ctx->GetU64(2)); // bne
                    // $2 is loaded with 128 after the compare has used the 1, so both branches can
                    // store 128 from it.
                    ctx->SetS32(2, 128);  // addiu $2, $0, 128
                    if (!_h)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));  // sw $0, 52($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));  // sw $2, 56($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));  // sw $2, 48($16)
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));  // sw $0, 48($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));  // sw $2, 56($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(2));  // sw $2, 52($16)
                    }
                    break;
                }
                // Offset 36 equal to 2 clears all three words; any other value sets all three to
                // 128.
                case 0x0031C4C4u:
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));  // lw $3, 36($17)
                    ctx->SetS32(2, 2);  // addiu $2, $0, 2
                    bool _j = (ctx->GetU64(3) != ctx->GetU64(2)); // bne
                    ctx->SetS32(2, 128);  // addiu $2, $0, 128
                    if (!_j)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));  // sw $0, 48($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));  // sw $0, 52($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));  // sw $0, 56($16)
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));  // sw $2, 56($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));  // sw $2, 48($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(2));  // sw $2, 52($16)
                    }
                    break;
                }
                // This target equals the return address set for the last indirect call at the end
                // of the record block, so it leaves the switch with no writes, and the test below
                // skips the whole record build.
                case 0x0031C904u:
                    break;
                default:
                    // For any other table entry, control continues at that address through
                    // RuntimeDispatcher.JumpIndirect, and this method returns immediately
                    // afterwards.
                    RuntimeDispatcher.JumpIndirect(_b, ctx, ram); return;  // jr $4
            }
            if (_b != 0x0031C904u)
            {
                // First 80-byte record at $16: 127 at +20, 68 at +60 and zeros at +16, +24 and
                // +28; together with +48..+56 from the switch, these are the values the copy loops
                // replicate into the other three records.
                ctx->SetS32(3, 127);  // addiu $3, $0, 127
                ctx->SetS32(2, 68);  // addiu $2, $0, 68
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(3));  // sw $3, 20($16)
                ctx->SetS32(5, ctx->GetS32(16) + 80);  // addiu $5, $16, 80
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(2));  // sw $2, 60($16)
                ctx->SetS32(3, ctx->GetS32(16) + 16);  // addiu $3, $16, 16
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));  // sw $0, 16($16)
                // $20 = -distance, e.g. -5 in the 3-4-0 example; it is converted to float near the
                // end and written into two records.
                ctx->SetS32(20, ctx->GetS32(0) - ctx->GetS32(18));  // subu $20, $0, $18
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));  // sw $0, 24($16)
                ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));  // or $11, $5, $0 (move)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));  // sw $0, 28($16)
                ctx->SetU64(24, ctx->GetU64(3) + ctx->GetU64(0));  // or $24, $3, $0 (move)
                // $f1 and $f0 get fixed bit patterns through $1 and are stored at +8 and +12 of
                // the first record, while +0 and +4 take x and y of the first vector (sp+0, sp+4).
                ctx->SetS32(1, 1087373312);  // lui $1, 16502
                ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 $1, $f1
                // Registers are set to fixed offsets from $16 for the copies that follow: $5/$11 =
                // +80, $6 = +160 and $9 = +240 start records two to four; $3/$24 = +16, $8 = +32,
                // $12 = +48 and $13 = +64 are source groups; $4 = +96, $18 = +176 and $25 = +256
                // are destinations; $14 = +112, $15 = +192 and $17 = +272 are used when the +32
                // groups are overwritten. From here on $17 no longer holds the first input, but
                // $19 still holds the second.
                ctx->SetS32(4, ctx->GetS32(16) + 96);  // addiu $4, $16, 96
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lwc1 $f2, 0($29)
                ctx->SetS32(7, 3);  // addiu $7, $0, 3
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // lwc1 $f3, 4($29)
                ctx->SetS32(8, ctx->GetS32(16) + 32);  // addiu $8, $16, 32
                ctx->SetS32(1, 1065353216);  // lui $1, 16256
                ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                ctx->SetS32(12, ctx->GetS32(16) + 48);  // addiu $12, $16, 48
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($16)
                ctx->SetS32(13, ctx->GetS32(16) + 64);  // addiu $13, $16, 64
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($16)
                ctx->SetS32(6, ctx->GetS32(16) + 160);  // addiu $6, $16, 160
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(2));  // swc1 $f2, 80($16)
                ctx->SetS32(18, ctx->GetS32(16) + 176);  // addiu $18, $16, 176
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetFpuBits(2));  // swc1 $f2, 0($16)
                ctx->SetS32(9, ctx->GetS32(16) + 240);  // addiu $9, $16, 240
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(3));  // swc1 $f3, 4($16)
                ctx->SetS32(25, ctx->GetS32(16) + 256);  // addiu $25, $16, 256
                // The second record starts as a copy of the first: +80 and +84 get the same x and
                // y, and +88 and +92 are reread from the first record's +8 and +12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(3));  // swc1 $f3, 4($5)
                ctx->SetS32(14, ctx->GetS32(16) + 112);  // addiu $14, $16, 112
                ctx->SetS32(15, ctx->GetS32(16) + 192);  // addiu $15, $16, 192
                ctx->SetS32(17, ctx->GetS32(16) + 272);  // addiu $17, $16, 272
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // lwc1 $f1, 8($16)
                ctx->SetS32(10, -1);  // addiu $10, $0, -1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($5)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // lwc1 $f0, 12($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($5)
                // Copies the four words +16..+28 to +96..+108: $7 runs 3, 2, 1, 0, and the loop
                // stops once it has been decremented to -1, giving four passes.
                bool _m;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(7, ctx->GetS32(7) + -1);  // addiu $7, $7, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _m = (ctx->GetU64(7) != ctx->GetU64(10)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_m);
                // The first record's +32 group goes to +112..+124 of the second record: +32 is
                // copied on its own and +36..+44 are read through $8.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));  // lwc1 $f0, 32($16)
                ctx->SetS32(2, ctx->GetS32(5) + 32);  // addiu $2, $5, 32
                ctx->SetS32(10, ctx->GetS32(5) + 64);  // addiu $10, $5, 64
                ctx->SetS32(4, ctx->GetS32(5) + 48);  // addiu $4, $5, 48
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32, ctx->GetFpuBits(0));  // swc1 $f0, 32($5)
                ctx->SetU64(3, ctx->GetU64(12) + ctx->GetU64(0));  // or $3, $12, $0 (move)
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                ctx->SetS32(7, -1);  // addiu $7, $0, -1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));  // lwc1 $f0, 4($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4($2)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));  // lwc1 $f1, 8($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($2)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));  // lwc1 $f0, 12($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($2)
                bool _n;
                // Same four-pass copy, this time of +48..+60 (the switch words and the 68) to
                // +128..+140.
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _n = (ctx->GetU64(5) != ctx->GetU64(7)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_n);
                // Then +64..+76 to +144..+156, completing the 80-byte duplicate.
                ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));  // or $4, $10, $0 (move)
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));  // or $3, $13, $0 (move)
                ctx->SetS32(7, -1);  // addiu $7, $0, -1
                bool _o;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _o = (ctx->GetU64(5) != ctx->GetU64(7)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_o);
                // The second record is then given its own values: +80 and +84 take x and y of the
                // second vector (sp+16, sp+20), and +88 and +92 get the same two bit patterns as
                // the first record.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // lwc1 $f2, 16($29)
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0 (move)
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // lwc1 $f3, 20($29)
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                ctx->SetS32(1, 1087373312);  // lui $1, 16502
                ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 $1, $f1
                ctx->SetU64(3, ctx->GetU64(24) + ctx->GetU64(0));  // or $3, $24, $0 (move)
                ctx->SetS32(1, 1065353216);  // lui $1, 16256
                ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                ctx->SetS32(7, -1);  // addiu $7, $0, -1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(2));  // swc1 $f2, 80($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($11)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetFpuBits(3));  // swc1 $f3, 4($11)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($11)
                // The third record at +160 begins as another copy of the first record's +0..+12.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));  // lwc1 $f0, 0($16)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lwc1 $f1, 4($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetFpuBits(0));  // swc1 $f0, 160($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(1));  // swc1 $f1, 4($6)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // lwc1 $f0, 8($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(0));  // swc1 $f0, 8($6)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // lwc1 $f1, 12($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetFpuBits(1));  // swc1 $f1, 12($6)
                bool _p;
                // Copies the four words +16..+28 to +176..+188.
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _p = (ctx->GetU64(5) != ctx->GetU64(7)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_p);
                // The +32 group is copied to +192..+204, then +48..+60 to +208..+220 in the loop
                // that follows.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));  // lwc1 $f0, 32($16)
                ctx->SetS32(2, ctx->GetS32(6) + 32);  // addiu $2, $6, 32
                ctx->SetS32(4, ctx->GetS32(6) + 48);  // addiu $4, $6, 48
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32, ctx->GetFpuBits(0));  // swc1 $f0, 32($6)
                ctx->SetU64(3, ctx->GetU64(12) + ctx->GetU64(0));  // or $3, $12, $0 (move)
                ctx->SetS32(7, ctx->GetS32(6) + 64);  // addiu $7, $6, 64
                ctx->SetS32(10, -1);  // addiu $10, $0, -1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));  // lwc1 $f0, 4($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4($2)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));  // lwc1 $f1, 8($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($2)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));  // lwc1 $f0, 12($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($2)
                bool _q;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _q = (ctx->GetU64(5) != ctx->GetU64(10)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_q);
                // Copies +64..+76 to +224..+236, completing the third record.
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));  // or $4, $7, $0 (move)
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));  // or $3, $13, $0 (move)
                ctx->SetS32(7, -1);  // addiu $7, $0, -1
                bool _r;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _r = (ctx->GetU64(5) != ctx->GetU64(7)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_r);
                // The third record keeps the first vector's x and y at +160 and +164, takes a
                // different fixed pattern at +168, and gets the same pattern as the first record's
                // +12 at +172.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lwc1 $f2, 0($29)
                ctx->SetU64(4, ctx->GetU64(25) + ctx->GetU64(0));  // or $4, $25, $0 (move)
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // lwc1 $f3, 4($29)
                ctx->SetU64(3, ctx->GetU64(24) + ctx->GetU64(0));  // or $3, $24, $0 (move)
                ctx->SetS32(1, 1080033280);  // lui $1, 16327
                ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 $1, $f1
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                ctx->SetS32(1, 1065353216);  // lui $1, 16256
                ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                ctx->SetS32(7, -1);  // addiu $7, $0, -1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetFpuBits(2));  // swc1 $f2, 160($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($6)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(3));  // swc1 $f3, 4($6)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($6)
                // The fourth record at +240 starts from the first record's +0..+12.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));  // lwc1 $f0, 0($16)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lwc1 $f1, 4($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetFpuBits(0));  // swc1 $f0, 240($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetFpuBits(1));  // swc1 $f1, 4($9)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // lwc1 $f0, 8($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetFpuBits(0));  // swc1 $f0, 8($9)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // lwc1 $f1, 12($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetFpuBits(1));  // swc1 $f1, 12($9)
                bool _s;
                // Copies the four words +16..+28 to +256..+268.
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _s = (ctx->GetU64(5) != ctx->GetU64(7)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_s);
                // Here $4 (+48) is the source and $3 (+288) the destination, the opposite of the
                // other loops, but it is still a four-word copy; the +32 group goes to +272..+284
                // first.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));  // lwc1 $f0, 32($16)
                ctx->SetS32(2, ctx->GetS32(9) + 32);  // addiu $2, $9, 32
                ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));  // or $4, $12, $0 (move)
                ctx->SetS32(3, ctx->GetS32(9) + 48);  // addiu $3, $9, 48
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 32, ctx->GetFpuBits(0));  // swc1 $f0, 32($9)
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                ctx->SetS32(6, ctx->GetS32(9) + 64);  // addiu $6, $9, 64
                ctx->SetS32(7, -1);  // addiu $7, $0, -1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));  // lwc1 $f0, 4($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4($2)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));  // lwc1 $f1, 8($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($2)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));  // lwc1 $f0, 12($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($2)
                bool _t;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw $2, 0($4)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));  // sw $2, 0($3)
                    _t = (ctx->GetU64(5) != ctx->GetU64(7)); // bne
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                } while (_t);
                // Copies +64..+76 to +304..+316, completing the fourth record.
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));  // or $4, $6, $0 (move)
                ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));  // or $3, $13, $0 (move)
                ctx->SetS32(5, 3);  // addiu $5, $0, 3
                ctx->SetS32(6, -1);  // addiu $6, $0, -1
                bool _u;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + -1);  // addiu $5, $5, -1
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu $3, $3, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $2, 0($4)
                    _u = (ctx->GetU64(5) != ctx->GetU64(6)); // bne
                    ctx->SetS32(4, ctx->GetS32(4) + 4);  // addiu $4, $4, 4
                } while (_u);
                // The fourth record takes the second vector's x and y at +240 and +244, the third
                // record's pattern at +248, and the shared pattern at +252.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // lwc1 $f3, 16($29)
                ctx->SetFpuBits(4, ctx->GetU32(20));  // mtc1 $20, $f4
                // Turns the integer -distance into a float, e.g. -5 becomes -5.0.
                _fpu4 = Ps2Float.CvtSW((int)ctx->GetFpuBits(4)); // convert int32 to float (preserve numeric value)  // cvt.s.w $f4, $f4
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // lwc1 $f2, 20($29)
                ctx->SetS32(1, 1065353216);  // lui $1, 16256
                ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                ctx->SetS32(1, 1080033280);  // lui $1, 16327
                ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 $1, $f1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetFpuBits(3));  // swc1 $f3, 240($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetFpuBits(2));  // swc1 $f2, 4($9)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($9)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetFpuBits(0));  // swc1 $f0, 12($9)
                // Each record's +32 group is now overwritten: the first becomes (pattern,
                // -distance, 0, 0), the second (pattern, 0, 0, 0), the third (0, -distance, 0, 0)
                // and the fourth all zeros. This must follow the copy loops, which read the first
                // record's +32 group as their source.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetFpuBits(0));  // swc1 $f0, 32($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12, ctx->GetU32(0));  // sw $0, 12($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(4));  // swc1 $f4, 4($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(0));  // sw $0, 8($8)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetFpuBits(0));  // swc1 $f0, 112($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 12, ctx->GetU32(0));  // sw $0, 12($14)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 4, ctx->GetU32(0));  // sw $0, 4($14)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 8, ctx->GetU32(0));  // sw $0, 8($14)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(0));  // sw $0, 192($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 4, ctx->GetFpuBits(4));  // swc1 $f4, 4($15)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 12, ctx->GetU32(0));  // sw $0, 12($15)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 8, ctx->GetU32(0));  // sw $0, 8($15)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 272, ctx->GetU32(0));  // sw $0, 272($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));  // sw $0, 12($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));  // sw $0, 4($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));  // sw $0, 8($17)
                // First indirect call: the word at offset 96 of the second input points to a
                // table; the signed halfword at +248 is added to the second input to form $4, and
                // the word at +252 is the target. $31 is set to the following address before
                // RuntimeDispatcher.CallIndirect.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));  // lw $2, 96($19)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248));  // lh $4, 248($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252));  // lw $3, 252($2)
                uint _v = ctx->GetU32(3); ctx->SetU64(31, 0x0031C880UL);  // jalr $3->$31
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));  // addu $4, $19, $4
                RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                // Loads a pointer from a fixed global address plus 432, then the word at +20 of
                // that object.
                ctx->SetS32(2, 5308416);  // lui $2, 81
                ctx->SetS32(2, ctx->GetS32(2) + 19760);  // addiu $2, $2, 19760
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 432));  // lw $2, 432($2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));  // lw $4, 20($2)
                // Chooses the object for the next call in $7: the +20 word if it is nonzero;
                // otherwise the word at +20 of the object that +24 points to, or 0 when +24 is
                // also 0.
                bool _equ;  // bnez
                _equ = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));  // or $7, $4, $0 (move)
                if (!_equ)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));  // lw $2, 24($2)
                    bool _equ_1;
                    _equ_1 = ctx->GetU64(2) == ctx->GetU64(0); // beq
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // or $7, $0, $0 (move)
                    if (!_equ_1)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));  // lw $7, 20($2)
                    }
                }
                // Calls through the table at +76 of that object, with $4 = object + the signed
                // halfword at +16, $5 = second input and $6 = 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));  // lw $3, 76($7)
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or $5, $19, $0 (move)
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // or $6, $0, $0 (move)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));  // lh $4, 16($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));  // lw $2, 20($3)
                uint _w = ctx->GetU32(2); ctx->SetU64(31, 0x0031C8C4UL);  // jalr $2->$31
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));  // addu $4, $7, $4
                RuntimeDispatcher.CallIndirect(_w, ctx, ram);
                // Calls the entry at +472/+476 of the second input's table, with $4 = second input
                // + the halfword, $5 = 1, $6 = 2 and $7 = $8 = 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));  // lw $3, 96($19)
                ctx->SetS32(5, 1);  // addiu $5, $0, 1
                ctx->SetS32(6, 2);  // addiu $6, $0, 2
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // or $8, $0, $0 (move)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472));  // lh $4, 472($3)
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // or $7, $0, $0 (move)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476));  // lw $2, 476($3)
                uint _x = ctx->GetU32(2); ctx->SetU64(31, 0x0031C8E8UL);  // jalr $2->$31
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));  // addu $4, $19, $4
                RuntimeDispatcher.CallIndirect(_x, ctx, ram);
                // The last call, through +24/+28 of the same table, gets the record buffer $16 in
                // $5 and 4 in $6; its return address 0x0031C904 is the same value the switch
                // treats as the no-op table entry.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));  // lw $3, 96($19)
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // or $5, $16, $0 (move)
                ctx->SetS32(6, 4);  // addiu $6, $0, 4
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh $4, 24($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // lw $2, 28($3)
                uint _y = ctx->GetU32(2); ctx->SetU64(31, 0x0031C904UL);  // jalr $2->$31
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));  // addu $4, $19, $4
                RuntimeDispatcher.CallIndirect(_y, ctx, ram);
            }
        }
        // Restores registers 16 to 20 from the quadword saves and $31 from sp+48; all five were
        // reused above, so the caller's values come back only through these loads.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq $16, 128($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $17, 112($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lq $18, 96($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $19, 80($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $20, 64($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));  // ld $31, 48($29)
        // Releases the 144-byte frame before OnReturn resumes at the restored $31.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
    }
}
