using Castaway.Core;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Saves $vf16-$vf23, $vf30, $31 and $f20-$f22 in a 368-byte frame. It returns without doing
    /// anything else when the object's word at +400 is zero.
    /// </summary>
    public static void sub_0015E820(CpuContext* ctx, byte* ram)
    {
        // 0x0015E820 | Function
        if (RuntimeDispatcher.CheckEntry(1435680, ctx, ram)) return;

        // Saved registers sit at 176..355. Locals sit below them at 0..163.
        ctx->SetS32(29, ctx->GetS32(29) + -368);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(19)); // sqc2 $vf19, 272($sp)
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $19, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(20)); // sqc2 $vf20, 256($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16)); // sqc2 $vf16, 320($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17)); // sqc2 $vf17, 304($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18)); // sqc2 $vf18, 288($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(21)); // sqc2 $vf21, 240($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(22)); // sqc2 $vf22, 224($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(23)); // sqc2 $vf23, 208($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(30)); // sqc2 $vf30, 192($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31)); // sd $31, 176($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetFpuBits(22)); // swc1 $f22, 352($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 344u, ctx->GetFpuBits(21)); // swc1 $f21, 344($sp)
        // $31 is set to the resume address before each call, as a callee's jr $31 expects.
        ctx->SetU64(31, 0x0015E860);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetFpuBits(20)); // swc1 $f20, 336($sp)
        sub_0015A5A8(ctx, ram);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 400u)); // lw $20, 400($19)
        // The flag does two jobs. It marks that the early exit at the matching branch has already
        // reloaded $vf16, so the epilogue must not reload it again. It also makes that path skip
        // the whole main block.
        bool _vf16Restored = false;
        // When the pointer is zero, only the epilogue runs.
        bool _isNull = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(29) + 16); // addiu $17, $sp, 16
        if (!_isNull)
        {
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $5, $29, $0
        // The ldl/ldr pair and the sdl/sdr pair each move one unaligned 8-byte value, here from
        // $20+196 to $sp+0. 203 and 7 are the start offsets plus 7. Keep each pair together.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(20) + 203u)); // ldl $2, 203($20)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(20) + 196u)); // ldr $2, 196($20)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u)); // sdl $2, 7($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 0u)); // sdr $2, 0($29)
        ctx->SetS32(6, 1); // addiu $6, $0, 1
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        ctx->SetU64(31, 0x0015E890);
        // obj+560 is also saved at 160($sp), because $18 is later overwritten with obj+400 and the
        // value is reloaded from the stack.
        ctx->SetS32(18, ctx->GetS32(19) + 560); // addiu $18, $19, 560
        sub_00248AF0(ctx, ram);
        ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $22, $17, $0
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 564u)); // lw $5, 564($19)
        ctx->SetS32(16, ctx->GetS32(29) + 32); // addiu $16, $sp, 32
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $7, $0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 68u)); // lw $2, 68($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 72u)); // lw $3, 72($5)
        // Adding the sign bit before the arithmetic shift halves the value with truncation toward
        // zero. For example, 7 gives 3 and -7 gives -3, where a plain shift would give -4. $23 and
        // $30 are callee-saved, so the halves survive every later call.
        ctx->SetS32(6, (int)(ctx->GetU32(2) >> 31)); // srl $6, $2, 31
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(18)); // sw $18, 160($sp)
        ctx->SetS32(5, (int)(ctx->GetU32(3) >> 31)); // srl $5, $3, 31
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6)); // addu $2, $2, $6
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5)); // addu $3, $3, $5
        ctx->SetS32(23, ctx->GetS32(2) >> 1); // sra $23, $2, 1
        ctx->SetS32(30, ctx->GetS32(3) >> 1); // sra $30, $3, 1
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0)); // daddu $5, $23, $0
        ctx->SetU64(31, 0x0015E8D4);
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0)); // daddu $6, $30, $0
        sub_00248B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        ctx->SetU64(31, 0x0015E8E0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $5, $16, $0
        sub_00248CE8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        ctx->SetU64(31, 0x0015E8EC);
        ctx->SetS32(5, 2); // addiu $5, $0, 2
        // Each stack buffer gets sub_00248BE0 with argument 2 once it is no longer used.
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(20) + 132); // addiu $4, $20, 132
        ctx->SetU64(31, 0x0015E8F8);
        ctx->SetS32(5, 1); // addiu $5, $0, 1
        sub_00215868(ctx, ram);
        ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh $21, 0($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        ctx->SetU64(31, 0x0015E908);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $5, $18, $0
        sub_00248C28(ctx, ram);
        // A zero result skips the global comparison and always takes the main path.
        bool _noMatch = ctx->GetU64(2) == ctx->GetU64(0);
        // $3 stays the global's base until the store below. Nothing on the non-exit paths
        // overwrites it.
        ctx->SetS32(3, 4784128); // lui $3, 73
        if (!_noMatch)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8284u)); // lh $2, 8284($3)
        if (ctx->GetU64(2) != ctx->GetU64(21))
        {
        // The word at +80 is a table. The halfword at +296 is added to $20 to form the first
        // argument, and the word at +300 is the address that gets called.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u)); // lw $2, 80($20)
        }
        else
        {
        // Early-exit path. It reloads $vf16 here and skips the main block.
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $4, $22, $0
        ctx->SetU64(31, 0x0015E928);
        ctx->SetS32(5, 2); // addiu $5, $0, 2
        sub_00248BE0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u)); // lqc2 $vf16, 320($sp)
        _vf16Restored = true;
        }
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u)); // lw $2, 80($20)
        }
        if (!_vf16Restored)
        {
        // Records $21 in the global halfword. A later call with the same value and a nonzero match
        // then takes the early exit.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 8284u, (ushort)(ctx->GetU32(21))); // sh $21, 8284($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296u)); // lh $4, 296($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300u)); // lw $3, 300($2)
        {
        // The target is taken before $4 changes. $31 must hold the resume address before the
        // dispatcher is entered.
        uint _t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0015E948);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4)); // addu $4, $20, $4
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 568u)); // lw $4, 568($19)
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $6, $22, $0
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 564u)); // lw $5, 564($19)
        ctx->SetU64(31, 0x0015E95C);
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0)); // daddu $7, $21, $0
        // Tests the projected point at sp+16. A nonzero result applies it directly, and a zero
        // result starts the search.
        sub_002EF458(ctx, ram);
        bool _found = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0)); // daddu $7, $21, $0
        if (_found)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 400u)); // lw $3, 400($19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 568u)); // lw $2, 568($19)
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $6, $22, $0
        ctx->SetS32(20, ctx->GetS32(19) + 476); // addiu $20, $19, 476
        ctx->SetS32(18, ctx->GetS32(19) + 400); // addiu $18, $19, 400
        // Stores the pointer from obj+400 into the object at obj+568. This must happen before
        // sub_002EF6A0 runs with the same arguments as the test.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3)); // sw $3, 4($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 568u)); // lw $4, 568($19)
        ctx->SetU64(31, 0x0015E988);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 564u)); // lw $5, 564($19)
        sub_002EF6A0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u)); // lw $4, 160($sp)
        ctx->SetU64(31, 0x0015E994);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $5, $22, $0
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
        }
        else
        {
        ctx->SetS32(4, ctx->GetS32(29) + 32); // addiu $4, $sp, 32
        ctx->SetU64(31, 0x0015E9A8);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $5, $22, $0
        sub_00248AD0(ctx, ram);
        ctx->SetS32(16, (5308416)); // lui $16, 81
        ctx->SetU64(31, 0x0015E9B4);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u)); // lw $4, -22880($16)
        sub_001E4378(ctx, ram);
        // Both integer results are converted to float and stored at 48/52.
        ctx->SetFpuBits(20, ctx->GetU32(2)); // mtc1 $2, $f20
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20)); // cvt.s.w $f20, $f20
        ctx->SetU64(31, 0x0015E9C8);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u)); // lw $4, -22880($16)
        sub_001E4380(ctx, ram);
        ctx->SetFpuBits(1, ctx->GetU32(2)); // mtc1 $2, $f1
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w $f1, $f1
        // 0x3F000000 is 0.5f, so 64/68 hold half the two returned sizes. For example, 640 becomes
        // 320.0.
        ctx->SetS32(1, (1056964608)); // lui $1, 16128
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $1, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20)); // swc1 $f20, 48($sp)
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $4, $22, $0
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]); // mul.s $f20, $f20, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); // mul.s $f0, $f1, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1)); // swc1 $f1, 52($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20)); // swc1 $f20, 64($sp)
        ctx->SetU64(31, 0x0015E9FC);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0)); // swc1 $f0, 68($sp)
        sub_00248DB8(ctx, ram);
        // Turns the returned coordinate back into the same frame as the centre by adding the half
        // offset.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(23)); // addu $2, $2, $23
        ctx->SetFpuBits(20, ctx->GetU32(2)); // mtc1 $2, $f20
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20)); // cvt.s.w $f20, $f20
        ctx->SetU64(31, 0x0015EA14);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $4, $22, $0
        sub_00248DC0(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(30)); // addu $2, $2, $30
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)); // lwc1 $f0, 64($sp)
        ctx->SetFpuBits(2, ctx->GetU32(2)); // mtc1 $2, $f2
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2)); // cvt.s.w $f2, $f2
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u)); // lwc1 $f1, 68($sp)
        // d = point - centre. It is kept raw at 96/100 and copied to 112/116, which the
        // normalisation below overwrites.
        ctx->F[4] = Ps2Float.Sub(ctx->F[20], ctx->F[0]); // sub.s $f4, $f20, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20)); // swc1 $f20, 80($sp)
        ctx->F[3] = Ps2Float.Sub(ctx->F[2], ctx->F[1]); // sub.s $f3, $f2, $f1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(2)); // swc1 $f2, 84($sp)
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]); // mul.s $f1, $f4, $f4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(4)); // swc1 $f4, 96($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4)); // swc1 $f4, 112($sp)
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]); // mul.s $f0, $f3, $f3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3)); // swc1 $f3, 100($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(3)); // swc1 $f3, 116($sp)
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]); // add.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]); // sqrt.s $f1, $f1
        ctx->SetFpuBits(2, ctx->GetU32(0)); // mtc1 $0, $f2
        // When the length is exactly zero, the direction at 112/116 stays the unscaled zero
        // vector, which avoids dividing by zero. Otherwise it is scaled to unit length. For
        // example, d = (3, 4) with length 5 becomes (0.6, 0.8).
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]); // c.eq.s $f1, $f2
        if (ctx->Cop1Condition)
        {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u)); // lwc1 $f1, 96($sp)
        }
        else
        {
        ctx->SetS32(1, (1065353216)); // lui $1, 16256
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $1, $f0
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]); // div.s $f0, $f0, $f1
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]); // mul.s $f1, $f3, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]); // mul.s $f0, $f4, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1)); // swc1 $f1, 116($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0)); // swc1 $f0, 112($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u)); // lwc1 $f1, 96($sp)
        }
        // f20 = |d| - 1.0, with f22 = 1.0 as the step and f21 = 0.0 as the lower bound. $17 is the
        // hit flag.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u)); // lwc1 $f0, 100($sp)
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]); // mul.s $f1, $f1, $f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]); // mul.s $f0, $f0, $f0
        ctx->F[20] = Ps2Float.Add(ctx->F[1], ctx->F[0]); // add.s $f20, $f1, $f0
        ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]); // sqrt.s $f20, $f20
        ctx->SetS32(1, (1065353216)); // lui $1, 16256
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $1, $f0
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $17, $0, $0
        ctx->SetS32(18, ctx->GetS32(19) + 400); // addiu $18, $19, 400
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]); // sub.s $f20, $f20, $f0
        // The loop runs only when the starting distance is above zero, that is, when |d| > 1.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]); // c.lt.s $f2, $f20
        ctx->SetS32(20, ctx->GetS32(19) + 476); // addiu $20, $19, 476
        if (ctx->Cop1Condition)
        {
        ctx->SetFpuBits(22, ctx->GetFpuBits(0)); // mov.s $f22, $f0
        ctx->SetFpuBits(21, ctx->GetFpuBits(2)); // mov.s $f21, $f2
        ctx->SetS32(16, ctx->GetS32(29) + 144); // addiu $16, $sp, 144
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u)); // lwc1 $f1, 112($sp)
        // Walks inward from the original point toward the centre in steps of 1.0, stopping at the
        // first hit. For example, with |d| = 4.5 it tries distances 3.5, 2.5, 1.5 and 0.5, then
        // stops when the distance reaches -0.5. The centre itself is never tried.
        bool _loop;
        do
        {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u)); // lwc1 $f2, 116($sp)
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $7, $0, $0
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]); // mul.s $f1, $f1, $f20
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u)); // lwc1 $f0, 68($sp)
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]); // mul.s $f2, $f2, $f20
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)); // lwc1 $f3, 64($sp)
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]); // add.s $f1, $f1, $f3
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]); // add.s $f2, $f2, $f0
        // The converted integers, not the floats, are what gets passed on.
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1])); // cvt.w.s $f0, $f1
        ctx->SetS32(5, (int)ctx->GetFpuBits(0)); // mfc1 $5, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(1)); // swc1 $f1, 128($sp)
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2])); // cvt.w.s $f0, $f2
        ctx->SetS32(6, (int)ctx->GetFpuBits(0)); // mfc1 $6, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(2)); // swc1 $f2, 132($sp)
        // Removes the same half offsets that are added back after sub_00248DB8 and sub_00248DC0.
        // Keep both sides in step.
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(23)); // subu $5, $5, $23
        ctx->SetU64(31, 0x0015EB38);
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(30)); // subu $6, $6, $30
        sub_00248B20(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 568u)); // lw $4, 568($19)
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $6, $16, $0
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 564u)); // lw $5, 564($19)
        ctx->SetU64(31, 0x0015EB4C);
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0)); // daddu $7, $21, $0
        sub_002EF458(ctx, ram);
        bool _hit = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $6, $16, $0
        if (_hit)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 568u)); // lw $4, 568($19)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 564u)); // lw $5, 564($19)
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0)); // daddu $7, $21, $0
        ctx->SetU64(31, 0x0015EB68);
        ctx->SetS32(17, 1); // addiu $17, $0, 1
        sub_002EF6A0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u)); // lw $4, 160($sp)
        ctx->SetU64(31, 0x0015EB74);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $5, $16, $0
        sub_00248C08(ctx, ram);
        }
        // The step and the bound test follow every attempt, including a hit.
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[22]); // sub.s $f20, $f20, $f22
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        ctx->SetU64(31, 0x0015EB84);
        ctx->SetS32(5, 2); // addiu $5, $0, 2
        sub_00248BE0(ctx, ram);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]); // c.lt.s $f21, $f20
        bool _exhausted = !ctx->Cop1Condition;
        ctx->SetS32(4, ctx->GetS32(29) + 32); // addiu $4, $sp, 32
        if (_exhausted) break;
        // Stops after the first hit. Otherwise the next step reloads the x direction.
        _loop = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u)); // lwc1 $f1, 112($sp)
        } while (_loop);
        }
        // Both loop exits release the sp+32 buffer, including when the loop never ran.
        ctx->SetS32(4, ctx->GetS32(29) + 32); // addiu $4, $sp, 32
        ctx->SetU64(31, 0x0015EBA8);
        ctx->SetS32(5, 2); // addiu $5, $0, 2
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
        }
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); // daddu $5, $20, $0
        ctx->SetS32(6, ctx->GetS32(29) + 32); // addiu $6, $sp, 32
        // The 12 bytes at sp+32 are zeroed before being passed as the third argument to
        // sub_0015D5E8. Both branches set $4 = obj+400 and $5 = obj+476 before this.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32u, ushort.CreateTruncating(ctx->GetU32(0))); // sh $0, 32($sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 34u, ushort.CreateTruncating(ctx->GetU32(0))); // sh $0, 34($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0)); // sw $0, 36($sp)
        ctx->SetU64(31, 0x0015EBC8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0)); // sw $0, 40($sp)
        sub_0015D5E8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $4, $22, $0
        ctx->SetU64(31, 0x0015EBD4);
        ctx->SetS32(5, 2); // addiu $5, $0, 2
        sub_00248BE0(ctx, ram);
        }
        }
        // Avoids a second reload after the early exit.
        if (!_vf16Restored)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u)); // lqc2 $vf16, 320($sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u)); // lqc2 $vf17, 304($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u)); // lqc2 $vf18, 288($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u)); // lqc2 $vf19, 272($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); // lqc2 $vf20, 256($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u)); // lqc2 $vf21, 240($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u)); // lqc2 $vf22, 224($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u)); // lqc2 $vf23, 208($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u)); // lqc2 $vf30, 192($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u)); // ld $31, 176($sp)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352u)); // lwc1 $f22, 352($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 344u)); // lwc1 $f21, 344($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336u)); // lwc1 $f20, 336($sp)
        // Frees the frame only after every saved value is reloaded. The offsets must match the
        // prologue.
        ctx->SetS32(29, ctx->GetS32(29) + 368); // addiu $29, $sp, 368
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }
}
