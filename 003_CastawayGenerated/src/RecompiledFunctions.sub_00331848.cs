using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>MIPS address: 0x00331848</summary>
    public static void sub_00331848(CpuContext* ctx, byte* ram)
    {
        // Builds and registers a child for the parent passed in a0. If the dispatcher claims this
        // entry, the routine returns before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x00331848u, ctx, ram)) return;

        // The frame is 192 bytes: sp+0..+63 hold the matrix copy, sp+64..+107 are scratch, sp+112
        // holds $ra, and sp+128..+191 hold s3, s2, s1, s0 as full 128-bit quadwords. The epilogue
        // must read each one back from the same offset.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-192);    // 0x00331848: addiu $sp, $sp, -192
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));    // 0x00331854: sq $s2, 144($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));    // 0x0033185C: sq $s0, 176($sp)
        // s2 keeps the parent pointer from a0, because a0 is reused as an argument for every call
        // below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));    // 0x00331860: daddu $s2, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));    // 0x00331864: sq $s1, 160($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));    // 0x0033186C: sq $s3, 128($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));    // 0x00331874: sd $ra, 112($sp)
        // Follows parent +912 → +232 → +192 to reach s3, then reads s3 +52 into s1 as the spawn
        // data. A null s1 skips creation, but the registration step at the end still runs if
        // parent +1408 is non-null.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u));    // 0x0033187C: lw $v0, 912($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232u));    // 0x00331880: lw $v1, 232($v0)
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192u));    // 0x00331884: lw $s3, 192($v1)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52u));    // 0x00331888: lw $s1, 52($s3)
        // The test is taken before a0 is set because the branch delay slot instruction, a0 =
        // parent + 272, runs whichever way the branch goes.
        bool branchCond_3348552 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(18) + (int)272);    // 0x00331890: addiu $a0, $s2, 272
        if (!branchCond_3348552)
        {
            // The 64 bytes at parent +272 are copied to sp+0..+63 as four 16-byte rows. Every
            // transform below reads the rows from this stack copy, after the calls, and not from
            // the parent.
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 272u));    // 0x00331894: lq $v1, 272($s2)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(3));    // 0x00331898: sq $v1, 0($sp)
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));    // 0x0033189C: lq $v0, 16($a0)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(2));    // 0x003318A0: sq $v0, 16($sp)
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u));    // 0x003318A4: lq $v1, 32($a0)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(3));    // 0x003318A8: sq $v1, 32($sp)
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u));    // 0x003318AC: lq $v0, 48($a0)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(2));    // 0x003318B0: sq $v0, 48($sp)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));    // 0x003318B4: lw $s0, 0($s1)
            bool branchCond_3348616 = ctx->GetU64(16) == ctx->GetU64(0);
            // v0 = 1 is loaded here for the type-1 comparison below.
            ctx->SetS32(2, 1);    // 0x003318B8: addiu $v0, $zero, 1
            if (branchCond_3348616)
            {
                // $ra gets the guest return address before each call, matching how this routine
                // passes $ra to RuntimeDispatcher.OnReturn on exit.
                ctx->SetU64(31, 3348672u);
                ctx->SetS32(4, (int)212);    // 0x003318D4: addiu $a0, $zero, 212
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3348680u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // 0x003318E4: daddu $a0, $v0, $zero
                sub_00193530(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));    // 0x003318F0: daddu $s0, $v0, $zero
                // a1 points at sp+80, where the transformed position is stored before sub_00193800
                // is called with the child in a0.
                ctx->SetS32(5, ctx->GetS32(29) + (int)80);    // 0x003318F4: addiu $a1, $sp, 80
                // The new child is stored at parent +1408 straight away. Every step after the type
                // branch reaches the child only through this field, so each creating path must set
                // it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1408u, ctx->GetU32(16));    // 0x003318F8: sw $s0, 1408($s2)
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));    // 0x003318FC: daddu $a0, $s0, $zero
                // Spawn +44/+48 are written to child +200/+204 both before sub_00193800 and again
                // after it. The later writes are what remain once that call returns.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                // The spawn point at spawn +12, +16, +20 is transformed as a row vector by the
                // copied matrix, with the translation row at sp+48. For example, point (1, 2, 3)
                // with identity rotation and translation (10, 0, 0) gives (11, 2, 3) at
                // sp+80..+88.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[10], ctx->F[2]);    // 0x00331900: mul.s $f2, $f10, $f2
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->F[6] = Ps2Float.Mul(ctx->F[11], ctx->F[6]);    // 0x00331908: mul.s $f6, $f11, $f6
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[10], ctx->F[1]);    // 0x00331910: mul.s $f1, $f10, $f1
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[11], ctx->F[5]);    // 0x00331918: mul.s $f5, $f11, $f5
                ctx->F[0] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);    // 0x00331920: mul.s $f0, $f10, $f0
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[11], ctx->F[3]);    // 0x00331928: mul.s $f3, $f11, $f3
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);    // 0x00331930: add.s $f2, $f2, $f6
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);    // 0x00331938: add.s $f1, $f1, $f5
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);    // 0x00331940: add.s $f0, $f0, $f3
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[4]);    // 0x00331948: mul.s $f4, $f7, $f4
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);    // 0x00331950: mul.s $f8, $f7, $f8
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[9] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);    // 0x00331958: mul.s $f9, $f7, $f9
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(10));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);    // 0x00331960: add.s $f0, $f0, $f4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(11));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);    // 0x00331968: add.s $f2, $f2, $f8
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(7));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);    // 0x00331970: add.s $f1, $f1, $f9
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);    // 0x00331978: add.s $f0, $f0, $f3
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);    // 0x00331980: add.s $f2, $f2, $f6
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);    // 0x00331988: add.s $f1, $f1, $f5
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(2));
                ctx->SetU64(31, 3348872u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                sub_00193800(ctx, ram);
                // The type-0 child receives 1 at both +128 and +208.
                ctx->SetS32(2, 1);    // 0x002E8EEC: addiu $v0, $zero, 1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetU32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetFpuBits(1));
            }
            else
            {
                // Types 0 and 1 create different children. Any other type creates nothing here,
                // yet the colour, owner and registration steps below still go through whatever
                // parent +1408 already holds.
                bool branchCond_3348620 = ctx->GetU64(16) == ctx->GetU64(2);
                if (branchCond_3348620)
                {
                    ctx->SetU64(31, 3348912u);
                    ctx->SetS32(4, (int)228);    // 0x003318F0: addiu $a0, $zero, 228
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3348920u);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // 0x00331934: daddu $a0, $v0, $zero
                    sub_00193D08(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));    // 0x00332A38: daddu $v1, $v0, $zero
                    // The word 0x3C8EFA36 is single-precision π/180, about 0.0174533. Spawn +36
                    // and +40 are scaled by it before they land at child +208 and +212, so 90.0
                    // becomes about 1.5708.
                    ctx->SetS32(1, (int)1015939072u);    // 0x00332A3C: lui $at, 15502
                    ctx->SetU64(1, ctx->GetU64(1) | 64054u);    // 0x00332A40: ori $at, $at, 64054
                    ctx->SetFpuBits(2, ctx->GetU32(1));    // 0x00332A44: mtc1 $at, $f2
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1408u, ctx->GetU32(3));    // 0x00332A48: sw $v1, 1408($s2)
                    ctx->SetS32(2, ctx->GetS32(3) + (int)188);    // 0x00332A4C: addiu $v0, $v1, 188
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);    // 0x00332A54: mul.s $f0, $f0, $f2
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 208u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);    // 0x00332A60: mul.s $f1, $f1, $f2
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 212u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 200u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 204u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 188u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(8));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    // The direction from spawn +24..+32 is rotated by the upper 3×3 of the stack
                    // matrix only, with no translation row. The result is x' = dx*m[0] + dy*m[4] +
                    // dz*m[8], with y' using m[1], m[5], m[9] and z' using m[2], m[6], m[10].
                    ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);    // 0x00332AA0: mul.s $f3, $f1, $f3
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);    // 0x00332AA4: mul.s $f2, $f1, $f2
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);    // 0x00332AA8: mul.s $f1, $f1, $f0
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);    // 0x00332AAC: mul.s $f7, $f6, $f7
                    ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);    // 0x00332AB0: mul.s $f5, $f6, $f5
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);    // 0x00332AB8: mul.s $f6, $f6, $f9
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[8], ctx->F[4]);    // 0x00332AC0: mul.s $f4, $f8, $f4
                    ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);    // 0x00332AC8: mul.s $f0, $f8, $f0
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);    // 0x00332AD0: add.s $f3, $f3, $f7
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);    // 0x00332AD8: add.s $f2, $f2, $f5
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);    // 0x00332AE0: add.s $f1, $f1, $f6
                    ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[10]);    // 0x00332AE8: mul.s $f8, $f8, $f10
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);    // 0x00332AF0: add.s $f3, $f3, $f4
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);    // 0x00332AF8: add.s $f1, $f1, $f0
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);    // 0x00332B00: add.s $f2, $f2, $f8
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(1));
                    // The ldl/ldr pair at sp+71/+64 and the sdl/sdr pair at child +195/+188 move x
                    // and y as one 8-byte unit without needing 8-byte alignment. z follows as a
                    // separate word, so all three floats end up at child +188..+196.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 195u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 188u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 196u, ctx->GetU32(5));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);    // 0x00332B28: mul.s $f2, $f3, $f3
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);    // 0x00332B30: mul.s $f1, $f1, $f1
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);    // 0x00332B38: mul.s $f0, $f0, $f0
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);    // 0x00332B40: add.s $f2, $f2, $f1
                    ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);    // 0x00332B48: add.s $f1, $f2, $f0
                    ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);    // 0x00332B50: sqrt.s $f1, $f1
                    // A zero length skips the 1/length divide and leaves the direction exactly as
                    // transformed. Otherwise the direction is scaled to unit length; for example
                    // (3, 0, 4) has length 5 and becomes (0.6, 0, 0.8).
                    ctx->SetFpuBits(0, ctx->GetU32(0));    // 0x00332B54: mtc1 $zero, $f0
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    else
                    {
                        // 0x3F800000 is 1.0f. The reciprocal of the length is computed once and
                        // multiplied into all three components.
                        ctx->SetS32(1, (int)1065353216u);    // 0x00332B64: lui $at, 16256
                        ctx->SetFpuBits(2, ctx->GetU32(1));    // 0x00332B68: mtc1 $at, $f2
                        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);    // 0x00332B6C: div.s $f2, $f2, $f1
                        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);    // 0x00332B74: mul.s $f0, $f3, $f2
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 188u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);    // 0x00332B80: mul.s $f1, $f1, $f2
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);    // 0x00332B88: mul.s $f0, $f0, $f2
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    // v0 now points at child +176. The raw spawn point goes there first and is
                    // overwritten with its transformed value below.
                    ctx->SetS32(2, ctx->GetS32(3) + (int)176);    // 0x00332B98: addiu $v0, $v1, 176
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 176u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(9));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(5));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 176u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    // This is the same point transform as the type-0 path, translation included.
                    // The result replaces the raw point just written at child +176..+184.
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);    // 0x00332BD8: mul.s $f2, $f0, $f2
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);    // 0x00332BDC: mul.s $f1, $f0, $f1
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);    // 0x00332BE0: mul.s $f0, $f0, $f3
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);    // 0x00332BE8: mul.s $f6, $f5, $f6
                    ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);    // 0x00332BF0: mul.s $f4, $f5, $f4
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);    // 0x00332BF8: mul.s $f5, $f5, $f8
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[9], ctx->F[7]);    // 0x00332C00: mul.s $f7, $f9, $f7
                    ctx->F[3] = Ps2Float.Mul(ctx->F[9], ctx->F[3]);    // 0x00332C08: mul.s $f3, $f9, $f3
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);    // 0x00332C10: add.s $f2, $f2, $f6
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);    // 0x00332C18: add.s $f1, $f1, $f4
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);    // 0x00332C20: add.s $f0, $f0, $f5
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);    // 0x00332C28: mul.s $f9, $f9, $f10
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);    // 0x00332C30: add.s $f2, $f2, $f7
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);    // 0x00332C38: add.s $f0, $f0, $f3
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);    // 0x00332C40: add.s $f1, $f1, $f9
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);    // 0x00332C48: add.s $f2, $f2, $f8
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);    // 0x00332C50: add.s $f0, $f0, $f4
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);    // 0x00332C58: add.s $f1, $f1, $f6
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 183u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 176u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 184u, ctx->GetU32(4));
                    // s0 still holds the type value here, which is 1 on this path. So +128 and
                    // +216 receive 1, the same value the type-0 path writes at +128.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 128u, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 216u, ctx->GetU32(16));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 200u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 204u, ctx->GetFpuBits(1));
                }
            }
            // The bytes at spawn +4, +5, +6 are zero-extended, converted from int to float and
            // scaled. Through sp+64..+72 they land at child +148, +152, +156 in that order.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 6u));    // 0x00331B08: lbu $v1, 6($s1)
            ctx->SetS32(5, (int)4849664u);    // 0x00331B10: lui $a1, 74
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 4u));    // 0x00331B14: lbu $v0, 4($s1)
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 5u));    // 0x00331B1C: lbu $a0, 5($s1)
            ctx->SetFpuBits(2, ctx->GetU32(3));    // 0x00331B24: mtc1 $v1, $f2
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));    // 0x00331B28: cvt.s.w $f2, $f2
            ctx->SetFpuBits(3, ctx->GetU32(2));    // 0x00331B2C: mtc1 $v0, $f3
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));    // 0x00331B30: cvt.s.w $f3, $f3
            // The word 0x3B808081 is single-precision 1/255, about 0.0039216. Each colour byte
            // 0..255 therefore maps to 0.0..1.0: 255 gives about 1.0 and 128 about 0.502.
            ctx->SetS32(1, (int)998244352u);    // 0x00331B34: lui $at, 15232
            ctx->SetU64(1, ctx->GetU64(1) | 32897u);    // 0x00331B38: ori $at, $at, 32897
            ctx->SetFpuBits(0, ctx->GetU32(1));    // 0x00331B3C: mtc1 $at, $f0
            ctx->SetFpuBits(1, ctx->GetU32(4));    // 0x00331B40: mtc1 $a0, $f1
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));    // 0x00331B44: cvt.s.w $f1, $f1
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1408u));    // 0x00331B48: lw $v0, 1408($s2)
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);    // 0x00331B4C: mul.s $f2, $f2, $f0
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);    // 0x00331B50: mul.s $f3, $f3, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);    // 0x00331B54: mul.s $f1, $f1, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 155u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 148u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 156u, ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1408u));    // 0x00331B80: lw $v1, 1408($s2)
            // The offset is 2^32 − 21080, so the unsigned add wraps. It reads the fixed word at
            // 0x004A0000 − 0x5258 = 0x0049ADA8.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294946216u));
            // Register 0 always reads as zero, so child +140 is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 140u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1408u));    // 0x00331B90: lw $v0, 1408($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 144u, ctx->GetFpuBits(0));
            // A nonzero byte at s3 +12 links the parent into child +136; a zero byte clears that
            // field.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 12u));    // 0x00331B98: lbu $v1, 12($s3)
            bool branchCond_3351088 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1408u));    // 0x00331BA8: lw $v0, 1408($s2)
            if (!branchCond_3351088)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 136u, ctx->GetU32(18));    // 0x00331BB0: sw $s2, 136($v0)
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 136u, ctx->GetU32(0));    // 0x00331BB8: sw $zero, 136($v0)
            }
        }
        // This runs even when no spawn data was found, as long as parent +1408 is non-null. The
        // child gets 0x0034C698 at +52 and parent +912 at +64, then sub_00196308 receives the word
        // at +28 of parent +1264 in a0 and the child in a1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1408u));    // 0x00331BC0: lw $a0, 1408($s2)
        bool branchCond_3351120 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, (int)3473408u);    // 0x00331BC8: lui $v1, 53
        if (!branchCond_3351120)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u));    // 0x00331BCC: lw $v0, 912($s2)
            // 0x00350000 − 14696 gives 0x0034C698, the value stored at child +52.
            ctx->SetS32(3, ctx->GetS32(3) + (int)-14696);    // 0x00331BD0: addiu $v1, $v1, -14696
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetU32(3));    // 0x00331BD4: sw $v1, 52($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetU32(2));    // 0x00331BD8: sw $v0, 64($a0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1264u));    // 0x00331BDC: lw $v1, 1264($s2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1408u));    // 0x00331BE0: lw $a1, 1408($s2)
            ctx->SetU64(31, 3349688u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));    // 0x00331BE8: lw $a0, 28($v1)
            sub_00196308(ctx, ram);
        }
        // The saved registers are restored from the prologue offsets, and $ra is reloaded before
        // it is handed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));    // 0x00331BF8: lq $s0, 176($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));    // 0x00331BFC: lq $s1, 160($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));    // 0x00331C00: lq $s2, 144($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));    // 0x00331C04: lq $s3, 128($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));    // 0x00331C08: ld $ra, 112($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)192);    // 0x00331C10: addiu $sp, $sp, 192
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
