using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_003361C0 @ 0x003361C0
    // frame=464
    // leaf=False
    public static unsafe void sub_003361C0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry, return before the stack pointer moves, so there
        // is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x003361C0, ctx, ram)) { return; }
        // 464-byte frame. Bytes 0..287 hold the scratch matrices and vectors used below, and
        // 288..463 hold the saved registers. Every offset from $29 in this method assumes this
        // layout.
        ctx->SetS32(29, ctx->GetS32(29) + -464);
        // Callee-saved registers are stored as full 128-bit quadwords so their upper halves
        // survive. $20, $21 and $23 are each saved before the move that overwrites them with an
        // argument; moving a save below its move would lose the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(20));  // sq $20, 368($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(21));  // sq $21, 352($29)
        // $20 = second argument (a vector read at +0, +4, +8), $21 = first argument (the object,
        // obj), $23 = third argument. Adding $0 is a plain copy because $0 always reads zero.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));  // or $20, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(23));  // sq $23, 320($29)
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));  // or $21, $4, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448, ctx->GetFpuBits(20));  // swc1 $f20, 448($29)
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));  // or $23, $6, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(16));  // sq $16, 432($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416, ctx->GetVec(17));  // sq $17, 416($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400, ctx->GetVec(18));  // sq $18, 400($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(19));  // sq $19, 384($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(22));  // sq $22, 336($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(30));  // sq $fp, 304($29)
        // $31 must be saved because every call below overwrites it with its own return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288, ctx->GetU64(31));  // sd $31, 288($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 380));  // lw $2, 380($21)
        // The whole body is skipped when the word at obj+380 is zero; then only the register
        // restore and OnReturn run. The float copy below happens either way, matching the branch
        // delay slot.
        bool condition1 = ctx->GetU64(2) == ctx->GetU64(0);
        // f20 is callee-saved, so the float argument kept here survives every call until f20 is
        // repurposed as 0.0625 in the link loop.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));  // mov.s $f20, $f12
        if (!condition1)
        {
            // $16 = the word at obj+912. It is the argument of sub_00245708 and, when that returns
            // 8, the receiver of the table call.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $16, 912($21)
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));  // move $17, $0
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x00336218));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $4, $16
            sub_00245708(ctx, ram);
            ctx->SetS32(3, 8);  // li $3, 8
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                // Table dispatch: the word at $16+80 points to a table whose entry holds a signed
                // halfword adjustment at +8 and a function address at +12. The receiver passed in
                // $4 is $16 plus that adjustment. Every CallIndirect in this method follows the
                // same pattern, with the halfword at N and the address at N+4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));  // lw $3, 80($16)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));  // lh $4, 8($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));  // lw $2, 12($3)
                uint callTarget1 = ctx->GetU32(2);
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336238));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
                // $17 becomes 1 only when sub_00245708 returned 8 and the table call returned
                // nonzero. Otherwise it stays 0 from the move above, and the next block is
                // skipped.
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));  // sltu $17, $0, $2
            }
            bool condition13 = ctx->GetU64(17) == ctx->GetU64(0);
            // $22 gets the base 0x00510000 outside the branch because the global at base-22880 is
            // read again after the block, whether or not the block ran.
            ctx->SetS32(22, 0x00510000);  // lui $22, 81
            // Builds a matrix in sp+0..63 from the float argument and the vector at $20, places
            // two points through it, and passes them through sub_002489D0, sub_00248D78 and
            // sub_001CA2F8. The two sub_001CA2F8 results end up in obj+64 and obj+60.
            if (!condition13)
            {
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x0033624c));
                // sp+0..63 is filled by the next three calls and read below as a 4x4 float matrix.
                // Its rows are 16 bytes apart (sp+0, 16, 32, 48), and the last row acts as
                // translation.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or $4, $29, $0
                sub_003DB680(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or $4, $29, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336258));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));  // mov.s $f12, $f20
                sub_003DBCF0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or $4, $29, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336264));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));  // or $5, $20, $0
                sub_003DBDE0(ctx, ram);
                // In IEEE-754 single precision, 0x3F000000 is 0.5f and 0xBF000000 (below) is
                // -0.5f. The stores set up two local points: sp+64 = (0, 0.5, 0) and sp+80 = (0,
                // -0.5, 0).
                ctx->SetS32(1, unchecked((int)0x3f000000));  // lui $1, 16128
                ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                ctx->SetS32(5, ctx->GetS32(29) + 64);  // addiu $5, $29, 64
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));  // sw $0, 64($29)
                ctx->SetS32(16, ctx->GetS32(29) + 80);  // addiu $16, $29, 80
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4($5)
                ctx->SetS32(19, ctx->GetS32(29) + 96);  // addiu $19, $29, 96
                ctx->SetS32(1, unchecked((int)0xbf000000));  // lui $1, 48896
                ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));  // sw $0, 72($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0));  // sw $0, 80($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(0));  // sw $0, 88($29)
                // Point transform with an implied w of 1, offsets from $29: x' = x*m[0] + y*m[16]
                // + z*m[32] + m[48]; y' uses 4, 20, 36, 52; z' uses 8, 24, 40, 56. Example: with
                // rows set to the identity and translation (10, 20, 30), sp+64 becomes (10, 20.5,
                // 30) and sp+80 becomes (10, 19.5, 30).
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));  // lwc1 $f0, 64($29)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lwc1 $f2, 0($29)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // lwc1 $f1, 4($29)
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));  // lwc1 $f5, 68($29)
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s $f2, $f0, $f2
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));  // lwc1 $f3, 8($29)
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);  // mul.s $f1, $f0, $f1
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // lwc1 $f8, 16($29)
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // lwc1 $f6, 20($29)
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);  // mul.s $f0, $f0, $f3
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));  // lwc1 $f9, 24($29)
                ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);  // mul.s $f8, $f5, $f8
                ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);  // mul.s $f6, $f5, $f6
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));  // lwc1 $f4, 72($29)
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lwc1 $f7, 32($29)
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);  // mul.s $f5, $f5, $f9
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));  // lwc1 $f3, 40($29)
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);  // add.s $f2, $f2, $f8
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));  // lwc1 $f9, 36($29)
                ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);  // mul.s $f7, $f4, $f7
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);  // mul.s $f3, $f4, $f3
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));  // lwc1 $f8, 48($29)
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);  // mul.s $f4, $f4, $f9
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);  // add.s $f1, $f1, $f6
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);  // add.s $f0, $f0, $f5
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));  // lwc1 $f6, 52($29)
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);  // add.s $f2, $f2, $f7
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));  // lwc1 $f5, 56($29)
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);  // add.s $f1, $f1, $f4
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s $f0, $f0, $f3
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);  // add.s $f2, $f2, $f8
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);  // add.s $f1, $f1, $f6
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);  // add.s $f0, $f0, $f5
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(2));  // swc1 $f2, 96($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(1));  // swc1 $f1, 100($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));  // swc1 $f0, 104($29)
                // ldl at base+7 with ldr at base moves one 8-byte doubleword (x and y) without
                // needing 8-byte alignment; the lw/sw pair moves z. Together they copy the
                // transformed vector at sp+96 over the input at sp+64, which frees sp+96 for the
                // second point.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);  // ldl $2, 103($29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);  // ldr $2, 96($29)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));  // lw $3, 104($29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);  // sdl $2, 71($29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);  // sdr $2, 64($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(3));  // sw $3, 72($29)
                // Second point, same transform, applied to sp+80. sp+96 is free again because its
                // previous contents were already copied to sp+64.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));  // lwc1 $f0, 80($29)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lwc1 $f1, 0($29)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // lwc1 $f2, 4($29)
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));  // lwc1 $f6, 84($29)
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);  // mul.s $f1, $f0, $f1
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));  // lwc1 $f3, 8($29)
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s $f2, $f0, $f2
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // lwc1 $f7, 16($29)
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // lwc1 $f8, 20($29)
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);  // mul.s $f0, $f0, $f3
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));  // lwc1 $f9, 24($29)
                ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);  // mul.s $f7, $f6, $f7
                ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);  // mul.s $f8, $f6, $f8
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));  // lwc1 $f4, 88($29)
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lwc1 $f5, 32($29)
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);  // mul.s $f6, $f6, $f9
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));  // lwc1 $f3, 40($29)
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);  // add.s $f1, $f1, $f7
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));  // lwc1 $f9, 36($29)
                ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);  // mul.s $f5, $f4, $f5
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);  // mul.s $f3, $f4, $f3
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));  // lwc1 $f7, 48($29)
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);  // mul.s $f4, $f4, $f9
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);  // add.s $f2, $f2, $f8
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);  // add.s $f0, $f0, $f6
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));  // lwc1 $f8, 52($29)
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);  // add.s $f1, $f1, $f5
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));  // lwc1 $f6, 56($29)
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);  // add.s $f2, $f2, $f4
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s $f0, $f0, $f3
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);  // add.s $f1, $f1, $f7
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);  // add.s $f2, $f2, $f8
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);  // add.s $f0, $f0, $f6
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(1));  // swc1 $f1, 96($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(2));  // swc1 $f2, 100($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));  // swc1 $f0, 104($29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 103);  // ldl $8, 103($29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 96);  // ldr $8, 96($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));  // lw $2, 104($29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87);  // sdl $8, 87($29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80);  // sdr $8, 80($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));  // sw $2, 88($29)
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x003363f0));
                // $5 still holds sp+64 from the setup above, since no call has run since then, so
                // this is sub_002489D0(sp+96, sp+64). The next call pairs sp+112 with sp+80. Any
                // call inserted before this point would clobber $5.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // or $4, $19, $0
                sub_002489D0(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(29) + 112);  // addiu $17, $29, 112
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // or $5, $16, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336400));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $0
                sub_002489D0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 128);  // addiu $16, $29, 128
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or $5, $19, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336410));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                // sub_00248D78 gets the buffer that sub_002489D0 just filled: sp+128 from sp+96,
                // then sp+144 from sp+112.
                sub_00248D78(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(29) + 144);  // addiu $18, $29, 144
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // or $5, $17, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336420));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0
                sub_00248D78(ctx, ram);
                // The offset is -22880 written as an unsigned 32-bit constant. GetU32 returns
                // uint, so the sum wraps modulo 2^32 and yields 0x00510000 - 22880. Widening this
                // addition to 64 bits would give an address above 4 GiB instead. The same holds
                // for the -22888 and -22908 loads further down.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416));  // lw $4, -22880($22)
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // or $5, $16, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336430));
                ctx->SetS32(6, 1);  // li $6, 1
                // Both calls receive the word at base-22880 in $4 and 1 in $6. $4 is reloaded for
                // the second call because it does not survive the first. The first result is
                // parked in $16 because $2 is overwritten by the second call.
                sub_001CA2F8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416));  // lw $4, -22880($22)
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // or $16, $2, $0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // or $5, $18, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336444));
                ctx->SetS32(6, 1);  // li $6, 1
                sub_001CA2F8(ctx, ram);
                ctx->SetS32(3, 0x00350000);  // lui $3, 53
                // obj+64 gets the result for the +0.5 point and obj+60 the result for the -0.5
                // point. obj+56 and obj+52 both get the constant 0x00350000 - 14064.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 64, ctx->GetU32(16));  // sw $16, 64($21)
                ctx->SetS32(3, ctx->GetS32(3) + -14064);  // addiu $3, $3, -14064
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $0
                ctx->SetS32(5, 2);  // li $5, 2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 60, ctx->GetU32(2));  // sw $2, 60($21)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 56, ctx->GetU32(3));  // sw $3, 56($21)
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336468));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 52, ctx->GetU32(3));  // sw $3, 52($21)
                // Each buffer filled by sub_002489D0 (sp+96, sp+112) or sub_00248B50 (sp+32) in
                // this method is later passed to sub_00248BE0 with 2. Keep these pairings if code
                // moves.
                sub_00248BE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // or $4, $19, $0
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336474));
                ctx->SetS32(5, 2);  // li $5, 2
                sub_00248BE0(ctx, ram);
            }
            // The float argument is stored at obj+1424 on every path through the body, whether or
            // not the block above ran.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 1424, ctx->GetFpuBits(20));  // swc1 $f20, 1424($21)
            ctx->SetS32(3, 0x00510000);  // lui $3, 81
            // Copies 12 bytes from the third argument's vector into obj+1440..1451; the ldl/ldr
            // pair accepts an address that is only 4-byte aligned. This copy must stay before $23
            // is reused as the matrix pointer and before sub_003DB740 reads obj+1440.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(23) + 7);  // ldl $7, 7($23)
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(23));  // ldr $7, 0($23)
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8));  // lw $8, 8($23)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(21) + 1447);  // sdl $7, 1447($21)
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(21) + 1440);  // sdr $7, 1440($21)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 1448, ctx->GetU32(8));  // sw $8, 1448($21)
            ctx->SetS32(5, 1);  // li $5, 1
            ctx->SetS32(4, ctx->GetS32(29) + 32);  // addiu $4, $29, 32
            // sp+0..8 receives the vector at $20 unchanged. sp+16 and sp+20 receive its x and y
            // minus the floats at +52 and +56 of the record pointed to by the word at
            // 0x00510000+20136. The same two differences go to sub_00248B50 in f12/f13, with $4 =
            // sp+32 and $5 = 1. Example: vector (100, 40, 7) and record values 60 and 10 give f12
            // = 40, f13 = 30.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));  // lwc1 $f1, 8($20)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));  // lwc1 $f3, 0($20)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));  // lwc1 $f0, 4($20)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136));  // lw $2, 20136($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));  // swc1 $f3, 0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));  // swc1 $f0, 4($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));  // swc1 $f1, 8($29)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));  // lwc1 $f1, 56($2)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));  // lwc1 $f2, 52($2)
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);  // sub.s $f0, $f0, $f1
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);  // sub.s $f3, $f3, $f2
            ctx->SetFpuBits(13, ctx->GetFpuBits(0));  // mov.s $f13, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));  // swc1 $f0, 20($29)
            ctx->SetFpuBits(12, ctx->GetFpuBits(3));  // mov.s $f12, $f3
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003364dc));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3));  // swc1 $f3, 16($29)
            sub_00248B50(ctx, ram);
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003364e4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416));  // lw $4, -22880($22)
            sub_001E4378(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416));  // lw $4, -22880($22)
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003364f0));
            // $16 = (result of sub_001E4378) - 1 and $3 = (result of sub_001E4380) - 1. Each is
            // taken right after its own call because $2 is overwritten by the next one.
            ctx->SetS32(16, ctx->GetS32(2) + -1);  // addiu $16, $2, -1
            sub_001E4380(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(2) + -1);  // addiu $3, $2, -1
            // sp+32 and sp+33 are signed bytes written by sub_00248B50. sub_001E4540 runs only if
            // 1 <= byte0 <= $16 and 1 <= byte1 <= $3; otherwise $5 stays 0. Example: results 16
            // and 8 accept byte0 in 1..15 and byte1 in 1..7. A byte of 0x80 or more reads as
            // negative and is rejected, and a result of 0 leaves no valid range.
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32));  // lb $2, 32($29)
            bool condition2 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $5, $0
            if (!condition2)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));  // slt $2, $16, $2
                bool condition3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 0x00510000);  // lui $2, 81
                if (!condition3)
                {
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33));  // lb $2, 33($29)
                    bool condition4 = ctx->GetS64(2) <= 0L;
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));  // slt $2, $3, $2
                    if (!condition4)
                    {
                        bool condition5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 0x00510000);  // lui $2, 81
                        if (!condition5)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944416));  // lw $4, -22880($22)
                            // warning: function call setup: move $31, ...
                            ctx->SetU64(31, (uint)(0x0033652c));
                            ctx->SetS32(5, ctx->GetS32(29) + 32);  // addiu $5, $29, 32
                            sub_001E4540(ctx, ram);
                            // The sub_001E4540 result, or 0 when a check failed, stays in $5 as
                            // the second argument of sub_001DFEA0 below.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // or $5, $2, $0
                        }
                    }
                }
            }
            ctx->SetS32(2, 0x00510000);  // lui $2, 81
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x0033653c));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408));  // lw $4, -22888($2)
            sub_001DFEA0(ctx, ram);
            // A zero from sub_001DFEA0 forces bit 34 on. A nonzero result is passed to
            // sub_001BA7E8, and bit 34 then mirrors whether that call returned nonzero.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 1264));  // ld $2, 1264($21)
                // With the shift below, this forms 0x8000 << 19, a single bit at position 34 (15 +
                // 19). This is the path where sub_001DFEA0 returned zero, so bit 34 of obj+1264 is
                // forced on here.
                ctx->SetU64(3, ctx->GetU64(0) | 32768);  // ori $3, $0, 32768
                ctx->SetU64(3, ctx->GetU64(3) << 19);  // dsll $3, $3, 19
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));  // or $2, $2, $3
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(21) + 1264, ctx->GetU64(2));  // sd $2, 1264($21)
            }
            else
            {
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x0033654c));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $4, $2, $0
                sub_001BA7E8(ctx, ram);
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 1264));  // ld $3, 1264($21)
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));  // sltu $2, $0, $2
                // Mask built over the next four lines. lui sign-extends 0xBFFF0000 to
                // 0xFFFFFFFFBFFF0000, the ori gives 0xFFFFFFFFBFFFFFFF, the shift by 4 gives
                // 0xFFFFFFFBFFFFFFF0, and the final ori 15 gives 0xFFFFFFFBFFFFFFFF. The AND
                // therefore clears only bit 34 of the word at obj+1264 and keeps every other bit.
                ctx->SetS32(4, unchecked((int)0xbfff0000));  // lui $4, 49151
                ctx->SetU64(4, ctx->GetU64(4) | 65535);  // ori $4, $4, 65535
                ctx->SetU64(4, ctx->GetU64(4) << 4);  // dsll $4, $4, 4
                ctx->SetU64(4, ctx->GetU64(4) | 15);  // ori $4, $4, 15
                // Shifting the 0 or 1 from the sltu by 34 puts it in exactly the bit the mask
                // above cleared, so after the OR, bit 34 reads "sub_001BA7E8 returned nonzero".
                // Changing either shift count without the other would leave a stale bit 34 or set
                // a neighbouring bit.
                ctx->SetU64(2, ctx->GetU64(2) << 34);  // dsll32 $2, $2, 2
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));  // and $3, $3, $4
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));  // or $3, $3, $2
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(21) + 1264, ctx->GetU64(3));  // sd $3, 1264($21)
            }
            // $16 = sp+48, the matrix built by the next four calls. obj+1304 is parked at sp+280
            // because $5 does not survive calls and is needed later as the second argument of
            // sub_003DBEB8.
            ctx->SetS32(16, ctx->GetS32(29) + 48);  // addiu $16, $29, 48
            ctx->SetS32(5, ctx->GetS32(21) + 1304);  // addiu $5, $21, 1304
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280, ctx->GetU32(5));  // sw $5, 280($29)
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x0033659c));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
            sub_003DB680(ctx, ram);
            // From here on, $23 holds the matrix at sp+48, not the third argument. The later
            // sub_003DBDE0, sub_00404368 and sub_003DBEB8 calls depend on this.
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));  // or $23, $16, $0
            ctx->SetS32(5, ctx->GetS32(21) + 1440);  // addiu $5, $21, 1440
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003365ac));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
            // Reads obj+1440, so it must stay after the 12-byte copy above.
            sub_003DB740(ctx, ram);
            // The same f20 as in the first block: still the unchanged float argument at this
            // point.
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));  // mov.s $f12, $f20
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003365b8));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
            sub_003DBCF0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003365c4));
            // $5 = sp, whose first 12 bytes still hold the untouched vector from $20; the x/y
            // differences went to sp+16/20, not over it.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // or $5, $29, $0
            sub_003DBDE0(ctx, ram);
            // $fp = sp+276 survives all calls and is later passed as both $6 and $7 of
            // sub_003DBEB8.
            ctx->SetS32(30, ctx->GetS32(29) + 276);  // addiu $fp, $29, 276
            // The counter starts at 3, is decremented before the test, and the loop repeats while
            // it is still >= 0, so the body runs four times (counter 2, 1, 0, -1). $16 starts at
            // sp+48 and steps 16 bytes. Each pass swaps the first two floats of one 16-byte row
            // (sp+48, 64, 80, 96), exchanging columns 0 and 1 of the matrix built just above.
            ctx->SetS32(2, 3);  // li $2, 3
            bool condition14;
            do
            {
                // Both words are read before either is written; if a load moved after the first
                // store, one value would be copied into both slots.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lwc1 $f1, 0($16)
                ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $2, $2, -1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lwc1 $f0, 4($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(1));  // swc1 $f1, 4($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));  // swc1 $f0, 0($16)
                condition14 = ctx->GetS64(2) >= 0L;
                ctx->SetS32(16, ctx->GetS32(16) + 16);  // addiu $16, $16, 16
            }
            while (condition14);
            // The word at obj+912 plus 132 is passed to sub_00215868 with 4. The halfword at the
            // returned address gates the child update, and only its bit 0x20 is tested.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $4, 912($21)
            ctx->SetS32(5, 4);  // li $5, 4
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003365fc));
            ctx->SetS32(4, ctx->GetS32(4) + 132);  // addiu $4, $4, 132
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));  // lh $3, 0($2)
            ctx->SetU64(3, ctx->GetU64(3) & 32);  // andi $3, $3, 32
            bool condition15 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);  // lui $2, 81
            if (!condition15)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $4, 912($21)
                // $16 = word at 0x00510000 - 22908 (the same wrapped offset), the first argument
                // of sub_00255750. The second is the halfword returned through sub_00215868(word
                // at obj+912 + 132, 2).
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));  // lw $16, -22908($2)
                ctx->SetS32(5, 2);  // li $5, 2
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336620));
                ctx->SetS32(4, ctx->GetS32(4) + 132);  // addiu $4, $4, 132
                sub_00215868(ctx, ram);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));  // lh $5, 0($2)
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x0033662c));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                sub_00255750(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // or $16, $2, $0
                // A zero from sub_00255750 skips both update paths but still reaches sub_00330470
                // below.
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    // The word at +20 of that result chooses the path. Zero runs the flag updates
                    // on obj alone; nonzero does them and also walks the chain that starts from
                    // the word at obj+912.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));  // lw $2, 20($16)
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));  // lw $3, 80($16)
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));  // lh $4, 176($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));  // lw $2, 180($3)
                        uint callTarget12 = ctx->GetU32(2);
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x003367e8));
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // addu $4, $16, $4
                        RuntimeDispatcher.CallIndirect(callTarget12, ctx, ram);
                        // The table at $2+896 is reached through the pointer returned by the first
                        // call; its entry at +32 runs with receiver $2+896 plus the halfword
                        // adjustment.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 896));  // lw $3, 896($2)
                        ctx->SetS32(2, ctx->GetS32(2) + 896);  // addiu $2, $2, 896
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));  // lh $4, 32($3)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));  // lw $5, 36($3)
                        uint callTarget13 = ctx->GetU32(5);
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336800));
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));  // addu $4, $2, $4
                        RuntimeDispatcher.CallIndirect(callTarget13, ctx, ram);
                        // Bit 0x40 of that result is enough on its own. When it is clear,
                        // condition17 is true only if the word at +968 of the freshly returned
                        // object is nonzero and the word at +24 of what it points to is nonzero
                        // too.
                        ctx->SetU64(2, ctx->GetU64(2) & 64);  // andi $2, $2, 64
                        bool condition17 = true;
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));  // lw $3, 80($16)
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));  // lh $4, 176($3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));  // lw $2, 180($3)
                            uint callTarget14 = ctx->GetU32(2);
                            // warning: function call setup: move $31, ...
                            ctx->SetU64(31, (uint)(0x00336820));
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // addu $4, $16, $4
                            RuntimeDispatcher.CallIndirect(callTarget14, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 968));  // lw $2, 968($2)
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));  // lw $2, 24($2)
                            }
                            condition17 = ctx->GetU64(2) != ctx->GetU64(0);
                        }
                        if (condition17)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 896));  // lw $3, 896($21)
                            // $18 = obj+896 and $17 = the table entry at +24 go in callee-saved
                            // registers because the first call clobbers $3. $16 is the receiver
                            // for the entry at +24 (obj+896 plus the halfword there).
                            ctx->SetS32(18, ctx->GetS32(21) + 896);  // addiu $18, $21, 896
                            ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh $16, 24($3)
                            ctx->SetS32(17, ctx->GetS32(3) + 24);  // addiu $17, $3, 24
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));  // lh $4, 32($3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));  // lw $2, 36($3)
                            ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(16));  // addu $16, $18, $16
                            uint callTarget15 = ctx->GetU32(2);
                            // warning: function call setup: move $31, ...
                            ctx->SetU64(31, (uint)(0x0033685c));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
                            RuntimeDispatcher.CallIndirect(callTarget15, ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // lw $3, 4($17)
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                            uint callTarget16 = ctx->GetU32(3);
                            // warning: function call setup: move $31, ...
                            ctx->SetU64(31, (uint)(0x0033686c));
                            // The value returned by the entry at +32 is passed to the entry at +24
                            // with 0xC0 ORed in, setting bits 6 and 7 and keeping the rest.
                            // Example: 0x05 becomes 0xC5.
                            ctx->SetU64(5, ctx->GetU64(2) | 192);  // ori $5, $2, 192
                            RuntimeDispatcher.CallIndirect(callTarget16, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $2, 912($21)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));  // lw $3, 232($2)
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160));  // lh $4, 160($3)
                            // Gate on the halfword at +160 of the record at [[obj+912]+232]. Only
                            // when it is zero does the same call pair repeat, with 0x100 (bit 8)
                            // ORed in instead.
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 896));  // lw $3, 896($21)
                                ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh $16, 24($3)
                                ctx->SetS32(17, ctx->GetS32(3) + 24);  // addiu $17, $3, 24
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));  // lh $4, 32($3)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));  // lw $2, 36($3)
                                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(16));  // addu $16, $18, $16
                                uint callTarget17 = ctx->GetU32(2);
                                // warning: function call setup: move $31, ...
                                ctx->SetU64(31, (uint)(0x003368a0));
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
                                RuntimeDispatcher.CallIndirect(callTarget17, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // lw $3, 4($17)
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                                uint callTarget18 = ctx->GetU32(3);
                                // warning: function call setup: move $31, ...
                                ctx->SetU64(31, (uint)(0x003368b0));
                                ctx->SetU64(5, ctx->GetU64(2) | 256);  // ori $5, $2, 256
                                RuntimeDispatcher.CallIndirect(callTarget18, ctx, ram);
                            }
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 896));  // lw $3, 896($21)
                        ctx->SetS32(4, ctx->GetS32(21) + 896);  // addiu $4, $21, 896
                        // $22 becomes obj+896 for the rest of this path; the global base it held
                        // earlier is not read again after this.
                        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));  // or $22, $4, $0
                        ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh $16, 24($3)
                        ctx->SetS32(17, ctx->GetS32(3) + 24);  // addiu $17, $3, 24
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));  // lh $5, 32($3)
                        ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(16));  // addu $16, $4, $16
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));  // lw $2, 36($3)
                        uint callTarget2 = ctx->GetU32(2);
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x0033666c));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));  // addu $4, $4, $5
                        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // lw $3, 4($17)
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                        uint callTarget3 = ctx->GetU32(3);
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x0033667c));
                        ctx->SetU64(5, ctx->GetU64(2) | 192);  // ori $5, $2, 192
                        RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $2, 912($21)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));  // lw $3, 232($2)
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160));  // lh $4, 160($3)
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            // Both branches leave the word at obj+912 in $16 as the first argument
                            // of sub_002537D0 below.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $16, 912($21)
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 896));  // lw $3, 896($21)
                            ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh $16, 24($3)
                            ctx->SetS32(17, ctx->GetS32(3) + 24);  // addiu $17, $3, 24
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));  // lh $4, 32($3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));  // lw $2, 36($3)
                            ctx->SetS32(16, ctx->GetS32(22) + ctx->GetS32(16));  // addu $16, $22, $16
                            uint callTarget4 = ctx->GetU32(2);
                            // warning: function call setup: move $31, ...
                            ctx->SetU64(31, (uint)(0x003366b0));
                            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));  // addu $4, $22, $4
                            RuntimeDispatcher.CallIndirect(callTarget4, ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // lw $3, 4($17)
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                            uint callTarget5 = ctx->GetU32(3);
                            // warning: function call setup: move $31, ...
                            ctx->SetU64(31, (uint)(0x003366c0));
                            ctx->SetU64(5, ctx->GetU64(2) | 256);  // ori $5, $2, 256
                            RuntimeDispatcher.CallIndirect(callTarget5, ctx, ram);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $16, 912($21)
                        }
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $5, $0
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x003366d0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                        // If sub_002537D0(x, 0) or sub_002457B0 returns zero, $18 stays 0 and the
                        // chain loop does not run.
                        sub_002537D0(ctx, ram);
                        bool condition6 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // move $18, $0
                        if (!condition6)
                        {
                            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));  // lh $5, 4($2)
                            // warning: function call setup: move $31, ...
                            ctx->SetU64(31, (uint)(0x003366e4));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                            sub_002457B0(ctx, ram);
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // or $18, $2, $0
                        }
                        if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                        {
                            // Walks a chain of objects in $18. Each step calls the entry at +176
                            // of $18's table. A nonzero result $19 gets the same 0xC0 and
                            // conditional 0x100 treatment as obj, plus a call to its entry at +16.
                            // The next $18 is sub_002457B0($18, halfword at +4 of
                            // sub_002537D0($18, 0)), and the loop ends only when either of those
                            // two calls returns zero.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // lw $3, 80($18)
                            while (true)
                            {
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));  // lh $4, 176($3)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));  // lw $2, 180($3)
                                uint callTarget6 = ctx->GetU32(2);
                                // warning: function call setup: move $31, ...
                                ctx->SetU64(31, (uint)(0x00336708));
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
                                RuntimeDispatcher.CallIndirect(callTarget6, ctx, ram);
                                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // or $19, $2, $0
                                if (ctx->GetU64(19) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 896));  // lw $3, 896($21)
                                    // $20 no longer holds the second argument from here; its last
                                    // read as the vector pointer was before sub_00248B50.
                                    ctx->SetS32(20, ctx->GetS32(19) + 896);  // addiu $20, $19, 896
                                    // The value ORed into $19's flags comes from obj's own entry
                                    // at +32, called with receiver $22 = obj+896 plus the
                                    // adjustment. The entry at +24 that receives it comes from
                                    // $19's table, with receiver $19+896 plus its adjustment. So
                                    // each linked object takes obj's value with 0xC0 set.
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 896));  // lw $16, 896($19)
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));  // lh $4, 32($3)
                                    ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 24));  // lh $17, 24($16)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));  // lw $2, 36($3)
                                    ctx->SetS32(16, ctx->GetS32(16) + 24);  // addiu $16, $16, 24
                                    ctx->SetS32(17, ctx->GetS32(20) + ctx->GetS32(17));  // addu $17, $20, $17
                                    uint callTarget7 = ctx->GetU32(2);
                                    // warning: function call setup: move $31, ...
                                    ctx->SetU64(31, (uint)(0x0033673c));
                                    ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));  // addu $4, $22, $4
                                    RuntimeDispatcher.CallIndirect(callTarget7, ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $3, 4($16)
                                    ctx->SetU64(5, ctx->GetU64(2) | 192);  // ori $5, $2, 192
                                    uint callTarget8 = ctx->GetU32(3);
                                    // warning: function call setup: move $31, ...
                                    ctx->SetU64(31, (uint)(0x0033674c));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $0
                                    RuntimeDispatcher.CallIndirect(callTarget8, ctx, ram);
                                    // The bit-8 round is gated per link by the halfword at +160 of
                                    // the record at [$18+232], the link's own record rather than
                                    // obj's.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232));  // lw $2, 232($18)
                                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160));  // lh $3, 160($2)
                                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                    {
                                        // Both branches leave $19's table pointer in $2 for the
                                        // +16 entry call below.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 896));  // lw $2, 896($19)
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 896));  // lw $3, 896($21)
                                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 896));  // lw $16, 896($19)
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));  // lh $4, 32($3)
                                        ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 24));  // lh $17, 24($16)
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));  // lw $2, 36($3)
                                        ctx->SetS32(16, ctx->GetS32(16) + 24);  // addiu $16, $16, 24
                                        ctx->SetS32(17, ctx->GetS32(20) + ctx->GetS32(17));  // addu $17, $20, $17
                                        uint callTarget9 = ctx->GetU32(2);
                                        // warning: function call setup: move $31, ...
                                        ctx->SetU64(31, (uint)(0x00336780));
                                        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));  // addu $4, $22, $4
                                        RuntimeDispatcher.CallIndirect(callTarget9, ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $3, 4($16)
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $0
                                        uint callTarget10 = ctx->GetU32(3);
                                        // warning: function call setup: move $31, ...
                                        ctx->SetU64(31, (uint)(0x00336790));
                                        ctx->SetU64(5, ctx->GetU64(2) | 256);  // ori $5, $2, 256
                                        RuntimeDispatcher.CallIndirect(callTarget10, ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 896));  // lw $2, 896($19)
                                    }
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));  // lh $4, 16($2)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));  // lw $3, 20($2)
                                    uint callTarget11 = ctx->GetU32(3);
                                    // warning: function call setup: move $31, ...
                                    ctx->SetU64(31, (uint)(0x003367a4));
                                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));  // addu $4, $20, $4
                                    RuntimeDispatcher.CallIndirect(callTarget11, ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0
                                }
                                // warning: function call setup: move $31, ...
                                ctx->SetU64(31, (uint)(0x003367b0));
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $5, $0
                                sub_002537D0(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // move $18, $0
                                }
                                else
                                {
                                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));  // lh $5, 4($2)
                                    // warning: function call setup: move $31, ...
                                    ctx->SetU64(31, (uint)(0x003367c4));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0
                                    sub_002457B0(ctx, ram);
                                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // or $18, $2, $0
                                }
                                if (ctx->GetU64(18) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // lw $3, 80($18)
                            }
                        }
                    }
                }
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x003368b8));
                // Runs whenever bit 0x20 was set, whichever path ran above. Its float result in f0
                // replaces the z of the row at sp+96, the translation row of the matrix at sp+48;
                // that row is copied to obj+1316..1327 after sub_003DBEB8.
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));  // or $4, $21, $0
                sub_00330470(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));  // swc1 $f0, 104($29)
            }
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x003368c4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $4, 912($21)
            // $17 = sub_00253730(word at obj+912); zero means there are no links to accumulate.
            // $17 drives the loop below and is overwritten later with an unrelated value.
            sub_00253730(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // or $17, $2, $0
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));  // lw $2, 0($21)
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $4, 912($21)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232));  // lw $2, 232($4)
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));  // lh $3, 20($2)
                // A nonzero halfword at +20 of the record at [[obj+912]+232] also skips the
                // accumulation, leaving the matrix at sp+48 as built.
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));  // lw $2, 0($21)
                }
                else
                {
                    // Accumulators: sp+160..168 is an offset vector and sp+272 a scalar sum, all
                    // starting at 0.0. f20 is reused here as the constant 0.0625 (0x3D800000 is
                    // 2^-4). The float argument it held is not read after this point, and f20 is
                    // restored from sp+448 on exit.
                    ctx->SetFpuBits(0, ctx->GetU32(0));  // mtc1 $0, $f0
                    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // or $18, $4, $0
                    ctx->SetS32(1, unchecked((int)0x3d800000));  // lui $1, 15744
                    ctx->SetFpuBits(20, ctx->GetU32(1));  // mtc1 $1, $f20
                    ctx->SetS32(20, ctx->GetS32(29) + 176);  // addiu $20, $29, 176
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(0));  // swc1 $f0, 168($29)
                    ctx->SetS32(22, ctx->GetS32(29) + 272);  // addiu $22, $29, 272
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(0));  // swc1 $f0, 272($29)
                    ctx->SetS32(19, ctx->GetS32(29) + 160);  // addiu $19, $29, 160
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(0));  // swc1 $f0, 160($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(0));  // swc1 $f0, 164($29)
                    // One pass per link returned by sub_00253730, starting from the word at
                    // obj+912. The record from sub_002537D0 adds 0.0625 times its float at +24 to
                    // sp+164 and 0.0625 times its float at +28 to sp+160 (note the crossed order).
                    // Its float at +32 is added unscaled to sp+272. Example: +24 = 16 and +28 = 32
                    // add 1.0 to sp+164 and 2.0 to sp+160.
                    do
                    {
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336918));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0
                        sub_00253708(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));  // or $18, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $0
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336928));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // or $5, $2, $0
                        sub_002537D0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // or $16, $2, $0
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));  // lwc1 $f3, 164($29)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));  // lwc1 $f2, 24($16)
                        ctx->SetS32(4, ctx->GetS32(17) + 132);  // addiu $4, $17, 132
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));  // lwc1 $f1, 28($16)
                        ctx->SetS32(5, 1);  // li $5, 1
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);  // mul.s $f2, $f2, $f20
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));  // lwc1 $f0, 160($29)
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);  // mul.s $f1, $f1, $f20
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);  // add.s $f3, $f3, $f2
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);  // add.s $f0, $f0, $f1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(3));  // swc1 $f3, 164($29)
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336960));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(0));  // swc1 $f0, 160($29)
                        // The halfword at the address returned by sub_00215868(link+132, 1) is
                        // converted to float and multiplied by the constant 0xBF490FDB (about
                        // -0.785398). That product goes in f12 to sub_003DB990, which receives
                        // sp+176. Example: a halfword of 2 gives about -1.570796.
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));  // lh $3, 0($2)
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // or $4, $20, $0
                        ctx->SetS32(1, unchecked((int)0xbf490000));  // lui $1, 48969
                        ctx->SetU64(1, ctx->GetU64(1) | 4059);  // ori $1, $1, 4059
                        ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                        ctx->SetFpuBits(12, ctx->GetU32(3));  // mtc1 $3, $f12
                        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));  // cvt.s.w $f12, $f12
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336988));
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);  // mul.s $f12, $f12, $f0
                        sub_003DB990(ctx, ram);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));  // lwc1 $f0, 160($29)
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0
                        // Turns the running offset (sp+160, 164, 168) through the matrix at
                        // sp+176, with rows at 176, 192, 208 and 224 and the last row added as
                        // translation. The sum already holds this link's share, so every earlier
                        // contribution is turned again by each later link. The result is staged at
                        // sp+240..248 and copied back over sp+160..168.
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));  // lwc1 $f3, 176($29)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));  // lwc1 $f2, 180($29)
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));  // lwc1 $f6, 164($29)
                        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);  // mul.s $f3, $f0, $f3
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));  // lwc1 $f1, 184($29)
                        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s $f2, $f0, $f2
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));  // lwc1 $f9, 192($29)
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196));  // lwc1 $f7, 196($29)
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);  // mul.s $f0, $f0, $f1
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));  // lwc1 $f5, 200($29)
                        ctx->F[9] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);  // mul.s $f9, $f6, $f9
                        ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);  // mul.s $f7, $f6, $f7
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));  // lwc1 $f4, 168($29)
                        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);  // mul.s $f6, $f6, $f5
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));  // lwc1 $f8, 208($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216));  // lwc1 $f1, 216($29)
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[9]);  // add.s $f3, $f3, $f9
                        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));  // lwc1 $f10, 212($29)
                        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);  // mul.s $f8, $f4, $f8
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);  // mul.s $f1, $f4, $f1
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));  // lwc1 $f5, 232($29)
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);  // add.s $f2, $f2, $f7
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);  // add.s $f0, $f0, $f6
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224));  // lwc1 $f7, 224($29)
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[10]);  // mul.s $f4, $f4, $f10
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228));  // lwc1 $f6, 228($29)
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);  // add.s $f3, $f3, $f8
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);  // add.s $f0, $f0, $f1
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);  // add.s $f2, $f2, $f4
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);  // add.s $f3, $f3, $f7
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);  // add.s $f0, $f0, $f5
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);  // add.s $f2, $f2, $f6
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(3));  // swc1 $f3, 240($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248, ctx->GetFpuBits(0));  // swc1 $f0, 248($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244, ctx->GetFpuBits(2));  // swc1 $f2, 244($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 247);  // ldl $6, 247($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 240);  // ldr $6, 240($29)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248));  // lw $7, 248($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 167);  // sdl $6, 167($29)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 160);  // sdr $6, 160($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(7));  // sw $7, 168($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));  // lwc1 $f1, 32($16)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));  // lwc1 $f0, 272($29)
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);  // add.s $f0, $f0, $f1
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336a48));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(0));  // swc1 $f0, 272($29)
                        sub_00253730(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // or $17, $2, $0
                    }
                    while (!(ctx->GetU64(17) == ctx->GetU64(0)));
                    // warning: function call setup: move $31, ...
                    ctx->SetU64(31, (uint)(0x00336a5c));
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));  // or $4, $22, $0
                    // The scalar sum at sp+272 is passed by address to sub_00262078. Its float
                    // result replaces the z of the offset, so the z accumulated in the loop is
                    // discarded. sub_003DBDE0 then receives the matrix at sp+48 and the offset at
                    // sp+160.
                    sub_00262078(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(0));  // swc1 $f0, 168($29)
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or $5, $19, $0
                    // warning: function call setup: move $31, ...
                    ctx->SetU64(31, (uint)(0x00336a6c));
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));  // or $4, $23, $0
                    sub_003DBDE0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));  // lw $2, 0($21)
                }
            }
            // All three paths above leave the word at obj+0 in $2. The entry at +128/+132 of that
            // table runs with receiver obj plus its adjustment and $5 = the matrix at sp+48.
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));  // or $5, $23, $0
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));  // lh $4, 128($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));  // lw $3, 132($2)
            uint callTarget19 = ctx->GetU32(3);
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x00336a84));
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));  // addu $4, $21, $4
            RuntimeDispatcher.CallIndirect(callTarget19, ctx, ram);
            // $17 is reloaded here as the word at +192 of the record at [[obj+912]+232]. The
            // collision block and the later test before sub_0011D0B8 use this value, not the link
            // pointer from the loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $2, 912($21)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 380));  // lw $5, 380($21)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));  // lw $3, 232($2)
            bool condition7 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));  // lw $17, 192($3)
            // The block runs only if obj+380, this $17 and the word at $17+32 are all nonzero.
            if (!condition7)
            {
                bool condition8 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));  // or $6, $fp, $0
                if (!condition8)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));  // lw $2, 32($17)
                    bool condition9 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 160);  // addiu $4, $29, 160
                    if (!condition9)
                    {
                        // Zeroes sp+192..200 and copies that zero vector to sp+172..180, then to
                        // sp+160..168, so both vectors start at (0, 0, 0) before sub_003C5930. The
                        // second copy reads what the first wrote, so the order matters.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200, ctx->GetU32(0));  // sw $0, 200($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196, ctx->GetU32(0));  // sw $0, 196($29)
                        ctx->SetS32(5, ctx->GetS32(5) + 104);  // addiu $5, $5, 104
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU32(0));  // sw $0, 192($29)
                        ctx->SetS32(6, ctx->GetS32(21) + 144);  // addiu $6, $21, 144
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 199);  // ldl $3, 199($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 192);  // ldr $3, 192($29)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));  // lw $7, 200($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 179);  // sdl $3, 179($29)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 172);  // sdr $3, 172($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180, ctx->GetU32(7));  // sw $7, 180($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 179);  // ldl $3, 179($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 172);  // ldr $3, 172($29)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));  // lw $7, 180($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 167);  // sdl $3, 167($29)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 160);  // sdr $3, 160($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(7));  // sw $7, 168($29)
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336af8));
                        // $16 = obj+924 is set before the call because it is callee-saved and
                        // becomes the first argument of sub_00404368.
                        ctx->SetS32(16, ctx->GetS32(21) + 924);  // addiu $16, $21, 924
                        sub_003C5930(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(29) + 160);  // addiu $2, $29, 160
                        ctx->SetS32(5, ctx->GetS32(21) + 336);  // addiu $5, $21, 336
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $4, $2, $0
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336b0c));
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // or $19, $2, $0
                        sub_003C5AA0(ctx, ram);
                        ctx->SetS32(3, unchecked((int)0xffffffff));  // li $3, -1
                        ctx->SetS32(2, 1);  // li $2, 1
                        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $2, $2, -1
                        bool condition16;
                        do
                        {
                            condition16 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $2, $2, -1
                        }
                        while (condition16);
                        // Builds two vectors from the pair at sp+160 and sp+172. sp+192..200 =
                        // (sp+160 - 0.5, sp+164 - 0.5, sp+168) and sp+204..212 = (sp+172 + 0.5,
                        // sp+176 + 0.5, sp+180); z is unchanged in both. Example: (3, 4, 5) and
                        // (6, 7, 8) become (2.5, 3.5, 5) and (6.5, 7.5, 8).
                        ctx->SetS32(1, unchecked((int)0x3f000000));  // lui $1, 16128
                        ctx->SetFpuBits(3, ctx->GetU32(1));  // mtc1 $1, $f3
                        ctx->SetS32(4, ctx->GetS32(29) + 160);  // addiu $4, $29, 160
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));  // lwc1 $f1, 160($29)
                        ctx->SetS32(5, ctx->GetS32(29) + 192);  // addiu $5, $29, 192
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));  // lwc1 $f0, 164($29)
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);  // sub.s $f1, $f1, $f3
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));  // lwc1 $f2, 168($29)
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);  // sub.s $f0, $f0, $f3
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(2));  // swc1 $f2, 232($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(1));  // swc1 $f1, 224($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(0));  // swc1 $f0, 228($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 231);  // ldl $3, 231($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 224);  // ldr $3, 224($29)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));  // lw $7, 232($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 199);  // sdl $3, 199($29)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 192);  // sdr $3, 192($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200, ctx->GetU32(7));  // sw $7, 200($29)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172));  // lwc1 $f0, 172($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));  // lwc1 $f1, 176($29)
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s $f0, $f0, $f3
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));  // lwc1 $f2, 180($29)
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);  // add.s $f1, $f1, $f3
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(2));  // swc1 $f2, 232($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(0));  // swc1 $f0, 224($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(1));  // swc1 $f1, 228($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 231);  // ldl $3, 231($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 224);  // ldr $3, 224($29)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));  // lw $7, 232($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 211);  // sdl $3, 211($29)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 204);  // sdr $3, 204($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, ctx->GetU32(7));  // sw $7, 212($29)
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336bb8));
                        // sub_003D93C8 gets sp+160, sp+192 and 2. $4 and $5 were set before the
                        // stores above and are intact because no call runs in between.
                        ctx->SetS32(6, 2);  // li $6, 2
                        sub_003D93C8(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or $5, $19, $0
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336bc4));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));  // or $4, $21, $0
                        // $19 kept sp+160 across the two calls above because $4 and $5 are
                        // caller-clobbered.
                        sub_00193108(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                        ctx->SetS32(5, 1);  // li $5, 1
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336bd4));
                        // Call is sub_00404368(obj+924, 1, matrix at sp+48).
                        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));  // or $6, $23, $0
                        sub_00404368(ctx, ram);
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 1264));  // ld $2, 1264($21)
                        // Same construction as the bit-34 mask, with a shift of 2 instead of 4:
                        // 0xFFFFFFFFBFFFFFFF << 2 | 3 = 0xFFFFFFFEFFFFFFFF. This clears only bit
                        // 32 of obj+1264, and only on the path that reached sub_00404368; every
                        // other path leaves bit 32 as it was.
                        ctx->SetS32(3, unchecked((int)0xbfff0000));  // lui $3, 49151
                        ctx->SetU64(3, ctx->GetU64(3) | 65535);  // ori $3, $3, 65535
                        ctx->SetU64(3, ctx->GetU64(3) << 2);  // dsll $3, $3, 2
                        ctx->SetU64(3, ctx->GetU64(3) | 3);  // ori $3, $3, 3
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));  // and $2, $2, $3
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(21) + 1264, ctx->GetU64(2));  // sd $2, 1264($21)
                    }
                }
            }
            // sub_003DBEB8 gets the matrix at sp+48, obj+1304 from the stack slot, and sp+276 as
            // both its third and fourth argument.
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));  // or $6, $fp, $0
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280));  // lw $5, 280($29)
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));  // or $4, $23, $0
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x00336c04));
            ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));  // or $7, $6, $0
            sub_003DBEB8(ctx, ram);
            // Copies the translation row xyz of the matrix at sp+48 (sp+96..107) into
            // obj+1316..1327, after sub_003DBEB8 has run.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103);  // ldl $3, 103($29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96);  // ldr $3, 96($29)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));  // lw $4, 104($29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(21) + 1323);  // sdl $3, 1323($21)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(21) + 1316);  // sdr $3, 1316($21)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 1324, ctx->GetU32(4));  // sw $4, 1324($21)
            // obj+1392 heads a singly linked list: each node holds an element pointer at +0 and
            // the next node at +8. Every element's entry at +360/+364 is called with $5 = word at
            // obj+912. A zero head skips the loop, and each next pointer is read only after the
            // call returns.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1392));  // lw $16, 1392($21)
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1388));  // lw $2, 1388($21)
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $6, 0($16)
                while (true)
                {
                    // The word at obj+912 is reloaded on every pass because $5 does not survive
                    // the call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $5, 912($21)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw $2, 0($6)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 360));  // lh $4, 360($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364));  // lw $3, 364($2)
                    uint callTarget20 = ctx->GetU32(3);
                    // warning: function call setup: move $31, ...
                    ctx->SetU64(31, (uint)(0x00336c48));
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));  // addu $4, $6, $4
                    RuntimeDispatcher.CallIndirect(callTarget20, ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // lw $16, 8($16)
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $6, 0($16)
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1388));  // lw $2, 1388($21)
            }
            // Nothing is done for obj+1388 when it is zero or points back to obj itself.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1408));  // lw $16, 1408($21)
            }
            else if (ctx->GetU64(2) == ctx->GetU64(21))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1408));  // lw $16, 1408($21)
            }
            else
            {
                bool condition10 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(29) + 160);  // addiu $4, $29, 160
                // Runs only when the $17 loaded above is nonzero. Steps: sub_0011D0B8(sp+160,
                // sp+48); then sub_003DBDE0 with sp+160 and the vector (0, 0, 0.1) at sp+224
                // (0x3DCCCCCD is 0.1f); then the entry at +128/+132 of obj+1388's table with $5 =
                // sp+160.
                if (!condition10)
                {
                    // warning: function call setup: move $31, ...
                    ctx->SetU64(31, (uint)(0x00336c78));
                    ctx->SetS32(5, ctx->GetS32(29) + 48);  // addiu $5, $29, 48
                    sub_0011D0B8(ctx, ram);
                    ctx->SetS32(1, unchecked((int)0x3dcc0000));  // lui $1, 15820
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);  // ori $1, $1, 52429
                    ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                    ctx->SetS32(2, ctx->GetS32(29) + 224);  // addiu $2, $29, 224
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetU32(0));  // sw $0, 224($29)
                    ctx->SetS32(4, ctx->GetS32(29) + 160);  // addiu $4, $29, 160
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetU32(0));  // sw $0, 228($29)
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // or $5, $2, $0
                    // warning: function call setup: move $31, ...
                    ctx->SetU64(31, (uint)(0x00336ca0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));  // swc1 $f0, 8($2)
                    sub_003DBDE0(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1388));  // lw $6, 1388($21)
                    ctx->SetS32(5, ctx->GetS32(29) + 160);  // addiu $5, $29, 160
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw $2, 0($6)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));  // lh $4, 128($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));  // lw $3, 132($2)
                    uint callTarget21 = ctx->GetU32(3);
                    // warning: function call setup: move $31, ...
                    ctx->SetU64(31, (uint)(0x00336cbc));
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));  // addu $4, $6, $4
                    RuntimeDispatcher.CallIndirect(callTarget21, ctx, ram);
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1408));  // lw $16, 1408($21)
            }
            // obj+1408 names the object updated below. When it is zero, the mode block is skipped
            // and only the obj+28 step and the final sub_00248BE0 run.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28));  // lw $4, 28($21)
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 912));  // lw $2, 912($21)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));  // lw $3, 232($2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));  // lw $4, 192($3)
                // $6 is the word at +52 of the record reached through [[obj+912]+232]+192,
                // reloaded here; zero skips the mode block. $4 = obj+272 is set either way, as the
                // base of the 64-byte copy.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52));  // lw $6, 52($4)
                bool condition11 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(21) + 272);  // addiu $4, $21, 272
                if (!condition11)
                {
                    // Copies the 4x4 matrix at obj+272..335 into sp+160..223, one quadword per
                    // row. The float math below reads only this copy.
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(21) + 272));  // lq $3, 272($21)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(3));  // sq $3, 160($29)
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16));  // lq $2, 16($4)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(2));  // sq $2, 176($29)
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32));  // lq $3, 32($4)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(3));  // sq $3, 192($29)
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48));  // lq $2, 48($4)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(2));  // sq $2, 208($29)
                    // The word at $6+0 selects the mode. 0 transforms the point at $6+12..20 and
                    // passes it to sub_00193800. 1 writes a transformed point and a normalized
                    // direction into the object at $16. Any other value does nothing, not even the
                    // table call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw $3, 0($6)
                    bool condition12 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);  // li $2, 1
                    if (condition12)
                    {
                        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));  // lwc1 $f10, 12($6)
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // or $4, $16, $0
                        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));  // lwc1 $f11, 16($6)
                        ctx->SetS32(5, ctx->GetS32(29) + 224);  // addiu $5, $29, 224
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));  // lwc1 $f2, 160($29)
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));  // lwc1 $f6, 176($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));  // lwc1 $f1, 164($29)
                        // Point transform with translation: p' = px*row0 + py*row1 + pz*row2 +
                        // row3, rows at sp+160, 176, 192 and 208. The untransformed point is also
                        // stored at sp+256..264.
                        ctx->F[2] = Ps2Float.Mul(ctx->F[10], ctx->F[2]);  // mul.s $f2, $f10, $f2
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));  // lwc1 $f5, 180($29)
                        ctx->F[6] = Ps2Float.Mul(ctx->F[11], ctx->F[6]);  // mul.s $f6, $f11, $f6
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));  // lwc1 $f0, 168($29)
                        ctx->F[1] = Ps2Float.Mul(ctx->F[10], ctx->F[1]);  // mul.s $f1, $f10, $f1
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));  // lwc1 $f3, 184($29)
                        ctx->F[5] = Ps2Float.Mul(ctx->F[11], ctx->F[5]);  // mul.s $f5, $f11, $f5
                        ctx->F[0] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);  // mul.s $f0, $f10, $f0
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));  // lwc1 $f7, 20($6)
                        ctx->F[3] = Ps2Float.Mul(ctx->F[11], ctx->F[3]);  // mul.s $f3, $f11, $f3
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));  // lwc1 $f8, 192($29)
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196));  // lwc1 $f9, 196($29)
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);  // add.s $f2, $f2, $f6
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));  // lwc1 $f4, 200($29)
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);  // add.s $f1, $f1, $f5
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s $f0, $f0, $f3
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));  // lwc1 $f6, 208($29)
                        ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[4]);  // mul.s $f4, $f7, $f4
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));  // lwc1 $f5, 212($29)
                        ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);  // mul.s $f8, $f7, $f8
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216));  // lwc1 $f3, 216($29)
                        ctx->F[9] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);  // mul.s $f9, $f7, $f9
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256, ctx->GetFpuBits(10));  // swc1 $f10, 256($29)
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);  // add.s $f0, $f0, $f4
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260, ctx->GetFpuBits(11));  // swc1 $f11, 260($29)
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);  // add.s $f2, $f2, $f8
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264, ctx->GetFpuBits(7));  // swc1 $f7, 264($29)
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);  // add.s $f1, $f1, $f9
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s $f0, $f0, $f3
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);  // add.s $f2, $f2, $f6
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);  // add.s $f1, $f1, $f5
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(0));  // swc1 $f0, 232($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(2));  // swc1 $f2, 224($29)
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336dc4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(1));  // swc1 $f1, 228($29)
                        sub_00193800(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));  // lh $4, 80($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84));  // lw $3, 84($2)
                        uint callTarget22 = ctx->GetU32(3);
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336dd8));
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // addu $4, $16, $4
                        RuntimeDispatcher.CallIndirect(callTarget22, ctx, ram);
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));  // lwc1 $f0, 12($6)
                        ctx->SetS32(2, ctx->GetS32(16) + 176);  // addiu $2, $16, 176
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));  // lwc1 $f7, 16($6)
                        ctx->SetS32(3, ctx->GetS32(16) + 188);  // addiu $3, $16, 188
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));  // lwc1 $f9, 20($6)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetFpuBits(0));  // swc1 $f0, 176($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(9));  // swc1 $f9, 8($2)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(7));  // swc1 $f7, 4($2)
                        // The raw point just written to $16+176..184 is read back as the input and
                        // then overwritten with its transformed value, translation included.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));  // lwc1 $f0, 176($16)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));  // lwc1 $f2, 160($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));  // lwc1 $f1, 164($29)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));  // lwc1 $f3, 168($29)
                        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s $f2, $f0, $f2
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));  // lwc1 $f5, 176($29)
                        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);  // mul.s $f1, $f0, $f1
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));  // lwc1 $f4, 180($29)
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);  // mul.s $f0, $f0, $f3
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));  // lwc1 $f8, 184($29)
                        ctx->F[5] = Ps2Float.Mul(ctx->F[7], ctx->F[5]);  // mul.s $f5, $f7, $f5
                        ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[4]);  // mul.s $f4, $f7, $f4
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));  // lwc1 $f6, 192($29)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));  // lwc1 $f3, 200($29)
                        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);  // mul.s $f7, $f7, $f8
                        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196));  // lwc1 $f10, 196($29)
                        ctx->F[6] = Ps2Float.Mul(ctx->F[9], ctx->F[6]);  // mul.s $f6, $f9, $f6
                        ctx->F[3] = Ps2Float.Mul(ctx->F[9], ctx->F[3]);  // mul.s $f3, $f9, $f3
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));  // lwc1 $f8, 208($29)
                        ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);  // mul.s $f9, $f9, $f10
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);  // add.s $f2, $f2, $f5
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);  // add.s $f1, $f1, $f4
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));  // lwc1 $f5, 212($29)
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);  // add.s $f0, $f0, $f7
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216));  // lwc1 $f4, 216($29)
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);  // add.s $f2, $f2, $f6
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);  // add.s $f1, $f1, $f9
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s $f0, $f0, $f3
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);  // add.s $f2, $f2, $f8
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);  // add.s $f1, $f1, $f5
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);  // add.s $f0, $f0, $f4
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(2));  // swc1 $f2, 224($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(1));  // swc1 $f1, 228($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(0));  // swc1 $f0, 232($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 231);  // ldl $7, 231($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 224);  // ldr $7, 224($29)
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));  // lw $8, 232($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 183);  // sdl $7, 183($16)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 176);  // sdr $7, 176($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(8));  // sw $8, 184($16)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24));  // lwc1 $f0, 24($6)
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));  // lwc1 $f9, 32($6)
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28));  // lwc1 $f6, 28($6)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, ctx->GetFpuBits(0));  // swc1 $f0, 188($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(6));  // swc1 $f6, 4($3)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(9));  // swc1 $f9, 8($3)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188));  // lwc1 $f0, 188($16)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));  // lwc1 $f1, 160($29)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));  // lwc1 $f2, 164($29)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));  // lwc1 $f3, 168($29)
                        // Direction transform: the same rows as above, but row3 is not added, so
                        // the translation does not shift the direction. Each component is stored
                        // twice: at sp+224..232, which is copied into $16+188..196, and at
                        // sp+240..248.
                        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);  // mul.s $f1, $f0, $f1
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));  // lwc1 $f7, 176($29)
                        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s $f2, $f0, $f2
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180));  // lwc1 $f5, 180($29)
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);  // mul.s $f0, $f0, $f3
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));  // lwc1 $f8, 184($29)
                        ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);  // mul.s $f7, $f6, $f7
                        ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);  // mul.s $f5, $f6, $f5
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));  // lwc1 $f4, 192($29)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200));  // lwc1 $f3, 200($29)
                        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);  // mul.s $f6, $f6, $f8
                        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196));  // lwc1 $f10, 196($29)
                        ctx->F[4] = Ps2Float.Mul(ctx->F[9], ctx->F[4]);  // mul.s $f4, $f9, $f4
                        ctx->F[3] = Ps2Float.Mul(ctx->F[9], ctx->F[3]);  // mul.s $f3, $f9, $f3
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);  // add.s $f1, $f1, $f7
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);  // add.s $f2, $f2, $f5
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);  // add.s $f0, $f0, $f6
                        ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);  // mul.s $f9, $f9, $f10
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);  // add.s $f1, $f1, $f4
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s $f0, $f0, $f3
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);  // add.s $f2, $f2, $f9
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(1));  // swc1 $f1, 240($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(1));  // swc1 $f1, 224($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228, ctx->GetFpuBits(2));  // swc1 $f2, 228($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244, ctx->GetFpuBits(2));  // swc1 $f2, 244($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(0));  // swc1 $f0, 232($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248, ctx->GetFpuBits(0));  // swc1 $f0, 248($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 231);  // ldl $5, 231($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 224);  // ldr $5, 224($29)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));  // lw $6, 232($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 195);  // sdl $5, 195($16)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 188);  // sdr $5, 188($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(6));  // sw $6, 196($16)
                        // Normalizes $16+188..196 in place, with length sqrt(x^2 + y^2 + z^2). A
                        // length of exactly 0.0 leaves the vector unchanged, which avoids dividing
                        // by zero. Example: (3, 0, 4) has length 5 and becomes (0.6, 0, 0.8).
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188));  // lwc1 $f3, 188($16)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));  // lwc1 $f1, 4($3)
                        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);  // mul.s $f2, $f3, $f3
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));  // lwc1 $f0, 8($3)
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);  // mul.s $f1, $f1, $f1
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);  // mul.s $f0, $f0, $f0
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);  // add.s $f2, $f2, $f1
                        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);  // add.s $f1, $f2, $f0
                        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);  // sqrt.s $f1, $f1
                        ctx->SetFpuBits(0, ctx->GetU32(0));  // mtc1 $0, $f0
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);  // c.eq.s $f1, $f0
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                        }
                        else
                        {
                            // 0x3F800000 is 1.0f. The reciprocal of the length is computed once
                            // and multiplied into all three components.
                            ctx->SetS32(1, unchecked((int)0x3f800000));  // lui $1, 16256
                            ctx->SetFpuBits(2, ctx->GetU32(1));  // mtc1 $1, $f2
                            ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);  // div.s $f2, $f2, $f1
                            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);  // mul.s $f0, $f3, $f2
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, ctx->GetFpuBits(0));  // swc1 $f0, 188($16)
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));  // lwc1 $f1, 4($3)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));  // lwc1 $f0, 8($3)
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);  // mul.s $f1, $f1, $f2
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s $f0, $f0, $f2
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(1));  // swc1 $f1, 4($3)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));  // swc1 $f0, 8($3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                        }
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));  // lh $4, 80($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84));  // lw $3, 84($2)
                        uint callTarget23 = ctx->GetU32(3);
                        // warning: function call setup: move $31, ...
                        ctx->SetU64(31, (uint)(0x00336fd0));
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // addu $4, $16, $4
                        RuntimeDispatcher.CallIndirect(callTarget23, ctx, ram);
                    }
                }
                // Reloaded because the calls in the mode block clobbered $4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28));  // lw $4, 28($21)
            }
            // When the word at obj+28 is nonzero, it is passed to sub_001965D0 with obj as the
            // second argument.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(29) + 32);  // addiu $4, $29, 32
            }
            else
            {
                // warning: function call setup: move $31, ...
                ctx->SetU64(31, (uint)(0x00336fe4));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));  // or $5, $21, $0
                sub_001965D0(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 32);  // addiu $4, $29, 32
            }
            // warning: function call setup: move $31, ...
            ctx->SetU64(31, (uint)(0x00336ff0));
            // sp+32 was filled by sub_00248B50 near the top of the body. This is its matching
            // sub_00248BE0 call, and it runs on every path through the body.
            ctx->SetS32(5, 2);  // li $5, 2
            sub_00248BE0(ctx, ram);
        }
        // Restores each register from the slot it was saved to. The stack pointer moves back by
        // 464 only after the last load, because every slot is addressed from it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));  // lq $16, 432($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));  // lq $17, 416($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));  // lq $18, 400($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));  // lq $19, 384($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));  // lq $20, 368($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));  // lq $21, 352($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));  // lq $22, 336($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));  // lq $23, 320($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));  // lq $fp, 304($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288));  // ld $31, 288($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 448));  // lwc1 $f20, 448($29)
        ctx->SetS32(29, ctx->GetS32(29) + 464);  // addiu $29, $29, 464
        // Hands the return address restored into $31 to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
