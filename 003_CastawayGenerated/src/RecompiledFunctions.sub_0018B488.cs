using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Incoming a0 is the base of a large state block (kept in s3), a1 a record pointer (kept in
    /// s2) and a2 a flag (kept in s0). The routine reserves a 224-byte frame and saves s0–s6 as
    /// 128-bit quads, ra as 64 bits and f20/f21 as raw bits. It then copies the two stack vectors
    /// and fields of the record into blocks at s3+194216 (0x20000 | 63144), s3+194404, s3+194580
    /// and s3+175128. Each 12-byte copy is an ldl/ldr pair for the first eight bytes plus a lw for
    /// the last four. The pair must stay together, since either half alone fills only part of the
    /// register. Slots 240 and 244 of the last block get 1 and 0 after the saved registers are
    /// reloaded. This works because a1 is not among the restored registers.
    /// </summary>
    public static void sub_0018B488(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this address, the routine returns before touching sp or any
        // register. Nothing may be moved ahead of this check.
        if (RuntimeDispatcher.CheckEntry(0x0018B488u, ctx, ram)) return;
        // addiu sp, sp, -224
        ctx->SetS32(Reg.sp, ctx->GetS32(Reg.sp) + unchecked((int)0xFFFFFF20));
        // sq s2, 160(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.sp) + 160u, ctx->GetVec(Reg.s2));
        // sq s3, 144(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.sp) + 144u, ctx->GetVec(Reg.s3));
        // addu s2, a1, $zero
        ctx->SetU64(Reg.s2, ctx->GetU64(Reg.a1) + ctx->GetU64(Reg.zero));
        // sq s0, 192(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.sp) + 192u, ctx->GetVec(Reg.s0));
        // addu s3, a0, $zero
        ctx->SetU64(Reg.s3, ctx->GetU64(Reg.a0) + ctx->GetU64(Reg.zero));
        // sq s1, 176(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.sp) + 176u, ctx->GetVec(Reg.s1));
        // addu s0, a2, $zero
        ctx->SetU64(Reg.s0, ctx->GetU64(Reg.a2) + ctx->GetU64(Reg.zero));
        // sq s4, 128(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.sp) + 128u, ctx->GetVec(Reg.s4));
        // sq s5, 112(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.sp) + 112u, ctx->GetVec(Reg.s5));
        // sq s6, 96(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.sp) + 96u, ctx->GetVec(Reg.s6));
        // sd ra, 80(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.sp) + 80u, ctx->GetU64(Reg.ra));
        // swc1 $f21, 216(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 216u, ctx->GetFpuBits(21));
        // jal 0x0018AF88
        ctx->SetU64(Reg.ra, 0x0018B4C4ul);
        // swc1 $f20, 208(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 208u, ctx->GetFpuBits(20));
        // The f20 save ahead of this call is the delay slot and must stay before it, so the value
        // restored at exit is the caller's own. a0–a2 still hold the incoming values here; only
        // their s copies have been made.
        sub_0018AF88(ctx, ram);
        // addiu ra, $zero, 1619148
        ctx->SetU64(Reg.ra, 0x0018B4CCul);
        // addu a0, s2, $zero
        ctx->SetU64(Reg.a0, ctx->GetU64(Reg.s2) + ctx->GetU64(Reg.zero));
        // ra is set by hand to the next address. a0 now carries the incoming a1 record pointer
        // rather than the incoming a0.
        sub_0018AA48(ctx, ram);
        // lui at, 0x3f80
        ctx->SetS32(Reg.at, 1065353216);
        // mtc1 at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(Reg.at));
        // lui v0, 0x0051
        ctx->SetS32(Reg.v0, 5308416);
        // lui at, 0xbf80
        ctx->SetS32(Reg.at, -1082130432);
        // mtc1 at, $f1
        ctx->SetFpuBits(1, ctx->GetU32(Reg.at));
        // addiu v1, sp, 16
        ctx->SetS32(Reg.v1, ctx->GetS32(Reg.sp) + 16);
        // swc1 $f0, 0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp), ctx->GetFpuBits(0));
        // swc1 $f0, 8(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 8u, ctx->GetFpuBits(0));
        // swc1 $f0, 4(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 4u, ctx->GetFpuBits(0));
        // lw a0, -22876(v0)
        ctx->SetS32(Reg.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 4294944420u));
        // swc1 $f1, 4(v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.v1) + 4u, ctx->GetFpuBits(1));
        // swc1 $f1, 8(v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.v1) + 8u, ctx->GetFpuBits(1));
        // swc1 $f1, 16(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 16u, ctx->GetFpuBits(1));
        // This is set only when the copy branch ran, so the fallback below is skipped. Both paths
        // must leave v1 = 0x20000 and full three-float vectors at sp+0 and sp+16, because the
        // shared tail reads all of them.
        bool skipToStore = false;
        // beq s0, $zero
        bool s0IsZero = ctx->GetU64(Reg.s0) == ctx->GetU64(Reg.zero);
        // lwc1 $f1, 172(a0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a0) + 172u));
        // The value at a0+172 is loaded before the s0 test because it sits in the branch delay
        // slot. The test result was captured first, as the hardware does. Here a0 is the pointer
        // read from 0x510000 - 22876 = 5285540. A zero incoming a2 goes straight to the fallback.
        if (!s0IsZero)
        {
            // mtc1 $zero, $f0
            ctx->SetFpuBits(0, ctx->GetU32(Reg.zero));
            // c.le.s $f1, $f0
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            // bc1f
            bool conditionFalse = !ctx->Cop1Condition;
            // addiu v0, a0, 1124
            ctx->SetS32(Reg.v0, ctx->GetS32(Reg.a0) + 1124);
            // This branch is taken only when Ps2Float.CompareLe finds the value at a0+172 to be at
            // or below zero. Any value the comparison rejects falls through to the fallback.
            // Setting v0 = a0+1124 is the delay slot and runs either way; the fallback overwrites
            // it. The branch copies three words at a0+1124 into sp+0 and three at a0+1172 into
            // sp+16, staging each through sp+32..40.
            if (!conditionFalse)
            {
                // lwc1 $f1, 1124(a0)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a0) + 1124u));
                // addiu v1, a0, 1172
                ctx->SetS32(Reg.v1, ctx->GetS32(Reg.a0) + 1172);
                // swc1 $f1, 32(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 32u, ctx->GetFpuBits(1));
                // lwc1 $f0, 4(v0)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 4u));
                // swc1 $f0, 36(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 36u, ctx->GetFpuBits(0));
                // lwc1 $f1, 8(v0)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 8u));
                // swc1 $f1, 40(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 40u, ctx->GetFpuBits(1));
                // ldl v0, 39(sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp) + 39u);
                // ldr v0, 32(sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp) + 32u);
                // lw a1, 40(sp)
                ctx->SetS32(Reg.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 40u));
                // sdl v0, 7(sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp) + 7u);
                // sdr v0, 0(sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp));
                // sw a1, 8(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 8u, ctx->GetU32(Reg.a1));
                // lwc1 $f0, 1172(a0)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a0) + 1172u));
                // swc1 $f0, 32(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 32u, ctx->GetFpuBits(0));
                // lwc1 $f1, 4(v1)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v1) + 4u));
                // swc1 $f1, 36(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 36u, ctx->GetFpuBits(1));
                // lwc1 $f0, 8(v1)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v1) + 8u));
                // swc1 $f0, 40(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 40u, ctx->GetFpuBits(0));
                // ldl t1, 39(sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.t1, ctx->GetU32(Reg.sp) + 39u);
                // ldr t1, 32(sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, Reg.t1, ctx->GetU32(Reg.sp) + 32u);
                // lw t2, 40(sp)
                ctx->SetS32(Reg.t2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 40u));
                // sdl t1, 23(sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.t1, ctx->GetU32(Reg.sp) + 23u);
                // sdr t1, 16(sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, Reg.t1, ctx->GetU32(Reg.sp) + 16u);
                // sw t2, 24(sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 24u, ctx->GetU32(Reg.t2));
                // lui v1, 2
                ctx->SetS32(Reg.v1, 131072);
                // v1 is preset to 0x20000 because the tail only ORs a low half into it. Left at
                // a0+1172, it would send every tail store to the wrong block.
                skipToStore = true;
            }
        }
        // In the fallback, each vector comes from two sub_003E93E0 calls. s4 keeps 0x510000 across
        // the calls so a2 can be rebuilt as 0x510000 - 17872 = 5290544. Call A, B and C, D the
        // words at sp+68, sp+64, sp+72 and sp+76. Each vector is then (A*D, A*C, B), stored to
        // sp+0 and later to sp+16.
        if (!skipToStore)
        {
            // lui v0, 0x0051
            ctx->SetS32(Reg.v0, 5308416);
            // lui v1, 2
            ctx->SetS32(Reg.v1, 131072);
            // addu s4, v0, $zero
            ctx->SetU64(Reg.s4, ctx->GetU64(Reg.v0) + ctx->GetU64(Reg.zero));
            // addiu a0, v0, -17872
            ctx->SetS32(Reg.a0, ctx->GetS32(Reg.v0) + -17872);
            // ori v1, v1, 32768
            ctx->SetU64(Reg.v1, ctx->GetU64(Reg.v1) | 32768ul);
            // lw v0, 168(a0)
            ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a0) + 168u));
            // addu v1, s3, v1
            ctx->SetS32(Reg.v1, ctx->GetS32(Reg.s3) + ctx->GetS32(Reg.v1));
            // beq v0, $zero
            bool v0IsZero = ctx->GetU64(Reg.v0) == ctx->GetU64(Reg.zero);
            // lwc1 $f21, 30940(v1)
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v1) + 30940u));
            // The delay-slot load from s3+194780 (163840 + 30940) runs before this test. If the
            // word at 5290544+168 is nonzero, f21 is replaced by the value at +12. If it is zero,
            // f21 keeps the s3 value and writes it to +12. Either way, after this branch f21 and
            // that slot hold the same bits.
            if (!v0IsZero)
            {
                // lwc1 $f21, 12(a0)
                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a0) + 12u));
            }
            else
            {
                // swc1 $f21, 12(a0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a0) + 12u, ctx->GetFpuBits(21));
            }
            // lwc1 $f12, 28(s2)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 28u));
            // addiu s1, sp, 64
            ctx->SetS32(Reg.s1, ctx->GetS32(Reg.sp) + 64);
            // lui at, 0x3c8e
            ctx->SetS32(Reg.at, 1015939072);
            // ori at, at, 64054
            ctx->SetU64(Reg.at, ctx->GetU64(Reg.at) | 64054ul);
            // mtc1 at, $f20
            ctx->SetFpuBits(20, ctx->GetU32(Reg.at));
            // addiu s0, sp, 68
            ctx->SetS32(Reg.s0, ctx->GetS32(Reg.sp) + 68);
            // addu a0, s1, $zero
            ctx->SetU64(Reg.a0, ctx->GetU64(Reg.s1) + ctx->GetU64(Reg.zero));
            // addu a1, s0, $zero
            ctx->SetU64(Reg.a1, ctx->GetU64(Reg.s0) + ctx->GetU64(Reg.zero));
            // jal 0x003E93E0
            ctx->SetU64(Reg.ra, 0x0018B5E4ul);
            // mul.s $f12, $f12, $f20
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
            // f12 = record[28] * f20. The multiply is the delay slot and must stay ahead of the
            // call. The call gets a0 = sp+64 and a1 = sp+68, and the code reads both words after
            // it returns.
            sub_003E93E0(ctx, ram);
            // lwc1 $f12, 32(s2)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 32u));
            // addiu a0, sp, 72
            ctx->SetS32(Reg.a0, ctx->GetS32(Reg.sp) + 72);
            // addiu a1, sp, 76
            ctx->SetS32(Reg.a1, ctx->GetS32(Reg.sp) + 76);
            // addu s6, a0, $zero
            ctx->SetU64(Reg.s6, ctx->GetU64(Reg.a0) + ctx->GetU64(Reg.zero));
            // add.s $f12, $f21, $f12
            ctx->F[12] = Ps2Float.Add(ctx->F[21], ctx->F[12]);
            // addu s5, a1, $zero
            ctx->SetU64(Reg.s5, ctx->GetU64(Reg.a1) + ctx->GetU64(Reg.zero));
            // jal 0x003E93E0
            ctx->SetU64(Reg.ra, 0x0018B604ul);
            // mul.s $f12, $f12, $f20
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
            // The second call uses f21 + record[32] scaled by f20, with a0 = sp+72 and a1 = sp+76.
            // s6 and s5 keep those two addresses for the second vector.
            sub_003E93E0(ctx, ram);
            // lwc1 $f0, 68(sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 68u));
            // addiu a2, s4, -17872
            ctx->SetS32(Reg.a2, ctx->GetS32(Reg.s4) + -17872);
            // lwc1 $f1, 76(sp)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 76u));
            // lui v0, 2
            ctx->SetS32(Reg.v0, 131072);
            // lwc1 $f2, 72(sp)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 72u));
            // ori v0, v0, 32768
            ctx->SetU64(Reg.v0, ctx->GetU64(Reg.v0) | 32768ul);
            // mul.s $f1, $f0, $f1
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // lwc1 $f3, 64(sp)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 64u));
            // mul.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            // lw v1, 168(a2)
            ctx->SetS32(Reg.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a2) + 168u));
            // swc1 $f3, 8(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 8u, ctx->GetFpuBits(3));
            // addu v0, s3, v0
            ctx->SetS32(Reg.v0, ctx->GetS32(Reg.s3) + ctx->GetS32(Reg.v0));
            // swc1 $f1, 0(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp), ctx->GetFpuBits(1));
            // addu a0, s1, $zero
            ctx->SetU64(Reg.a0, ctx->GetU64(Reg.s1) + ctx->GetU64(Reg.zero));
            // swc1 $f0, 4(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 4u, ctx->GetFpuBits(0));
            // addu a1, s0, $zero
            ctx->SetU64(Reg.a1, ctx->GetU64(Reg.s0) + ctx->GetU64(Reg.zero));
            // beq v1, $zero
            bool v1IsZero = ctx->GetU64(Reg.v1) == ctx->GetU64(Reg.zero);
            // lwc1 $f21, 30944(v0)
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 30944u));
            // This applies the same rule to the word at 5290544+168, using s3+194784 (163840 +
            // 30944) and slot +40. Afterwards f21 equals the value at a2+40.
            if (!v1IsZero)
            {
                // lwc1 $f21, 40(a2)
                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a2) + 40u));
            }
            else
            {
                // swc1 $f21, 40(a2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a2) + 40u, ctx->GetFpuBits(21));
            }
            // lwc1 $f12, 44(s2)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 44u));
            // lui at, 0x3c8e
            ctx->SetS32(Reg.at, 1015939072);
            // ori at, at, 64054
            ctx->SetU64(Reg.at, ctx->GetU64(Reg.at) | 64054ul);
            // mtc1 at, $f20
            ctx->SetFpuBits(20, ctx->GetU32(Reg.at));
            // jal 0x003E93E0
            ctx->SetU64(Reg.ra, 0x0018B670ul);
            // mul.s $f12, $f12, $f20
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
            // a0 and a1 still hold sp+64 and sp+68, set before the branch. f20 is rebuilt from the
            // same constant before this multiply.
            sub_003E93E0(ctx, ram);
            // lwc1 $f12, 48(s2)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 48u));
            // addu a0, s6, $zero
            ctx->SetU64(Reg.a0, ctx->GetU64(Reg.s6) + ctx->GetU64(Reg.zero));
            // addu a1, s5, $zero
            ctx->SetU64(Reg.a1, ctx->GetU64(Reg.s5) + ctx->GetU64(Reg.zero));
            // add.s $f12, $f21, $f12
            ctx->F[12] = Ps2Float.Add(ctx->F[21], ctx->F[12]);
            // jal 0x003E93E0
            ctx->SetU64(Reg.ra, 0x0018B688ul);
            // mul.s $f12, $f12, $f20
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
            // record[48] offset by f21 is scaled like the others, with outputs at sp+72 and sp+76.
            // These calls reuse sp+64..76, so the sp+0 vector must already be stored before they
            // run.
            sub_003E93E0(ctx, ram);
            // lwc1 $f1, 68(sp)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 68u));
            // lwc1 $f0, 76(sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 76u));
            // lwc1 $f3, 72(sp)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 72u));
            // mul.s $f0, $f1, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // lwc1 $f2, 64(sp)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 64u));
            // mul.s $f1, $f1, $f3
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            // swc1 $f2, 24(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 24u, ctx->GetFpuBits(2));
            // swc1 $f0, 16(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 16u, ctx->GetFpuBits(0));
            // swc1 $f1, 20(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 20u, ctx->GetFpuBits(1));
            // lui v1, 2
            ctx->SetS32(Reg.v1, 131072);
        }
        // lui a2, 2
        ctx->SetS32(Reg.a2, 131072);
        // ori v1, v1, 63144
        ctx->SetU64(Reg.v1, ctx->GetU64(Reg.v1) | 63144ul);
        // ori a2, a2, 63332
        ctx->SetU64(Reg.a2, ctx->GetU64(Reg.a2) | 63332ul);
        // addu v1, s3, v1
        ctx->SetS32(Reg.v1, ctx->GetS32(Reg.s3) + ctx->GetS32(Reg.v1));
        // addu a2, s3, a2
        ctx->SetS32(Reg.a2, ctx->GetS32(Reg.s3) + ctx->GetS32(Reg.a2));
        // ldl v0, 7(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp) + 7u);
        // ldr v0, 0(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp));
        // lw a0, 8(sp)
        ctx->SetS32(Reg.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 8u));
        // sdl v0, 183(v1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.v0, ctx->GetU32(Reg.v1) + 183u);
        // sdr v0, 176(v1)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.v0, ctx->GetU32(Reg.v1) + 176u);
        // sw a0, 184(v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.v1) + 184u, ctx->GetU32(Reg.a0));
        // addiu t0, $zero, 1
        ctx->SetS32(Reg.t0, 1);
        // lui a0, 2
        ctx->SetS32(Reg.a0, 131072);
        // addiu a3, s2, 60
        ctx->SetS32(Reg.a3, ctx->GetS32(Reg.s2) + 60);
        // lw v0, 36(s2)
        ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 36u));
        // ori a0, a0, 63508
        ctx->SetU64(Reg.a0, ctx->GetU64(Reg.a0) | 63508ul);
        // addu a0, s3, a0
        ctx->SetS32(Reg.a0, ctx->GetS32(Reg.s3) + ctx->GetS32(Reg.a0));
        // lui a1, 2
        ctx->SetS32(Reg.a1, 131072);
        // ldl t1, 7(v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.t1, ctx->GetU32(Reg.v0) + 7u);
        // ldr t1, 0(v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.t1, ctx->GetU32(Reg.v0));
        // lw t2, 8(v0)
        ctx->SetS32(Reg.t2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 8u));
        // sdl t1, 155(v1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.t1, ctx->GetU32(Reg.v1) + 155u);
        // sdr t1, 148(v1)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.t1, ctx->GetU32(Reg.v1) + 148u);
        // sw t2, 156(v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.v1) + 156u, ctx->GetU32(Reg.t2));
        // ori a1, a1, 44056
        ctx->SetU64(Reg.a1, ctx->GetU64(Reg.a1) | 44056ul);
        // addu a1, s3, a1
        ctx->SetS32(Reg.a1, ctx->GetS32(Reg.s3) + ctx->GetS32(Reg.a1));
        // lwc1 $f0, 40(s2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 40u));
        // swc1 $f0, 144(v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.v1) + 144u, ctx->GetFpuBits(0));
        // lw v0, 4(s2)
        ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 4u));
        // ldl v1, 7(v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.v1, ctx->GetU32(Reg.v0) + 7u);
        // ldr v1, 0(v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.v1, ctx->GetU32(Reg.v0));
        // lw t1, 8(v0)
        ctx->SetS32(Reg.t1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 8u));
        // sdl v1, 155(a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.v1, ctx->GetU32(Reg.a2) + 155u);
        // sdr v1, 148(a2)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.v1, ctx->GetU32(Reg.a2) + 148u);
        // sw t1, 156(a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a2) + 156u, ctx->GetU32(Reg.t1));
        // lwc1 $f0, 8(s2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 8u));
        // swc1 $f0, 144(a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a2) + 144u, ctx->GetFpuBits(0));
        // ldl t4, 23(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.t4, ctx->GetU32(Reg.sp) + 23u);
        // ldr t4, 16(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.t4, ctx->GetU32(Reg.sp) + 16u);
        // lw v0, 24(sp)
        ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 24u));
        // sdl t4, 183(a0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.t4, ctx->GetU32(Reg.a0) + 183u);
        // sdr t4, 176(a0)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.t4, ctx->GetU32(Reg.a0) + 176u);
        // sw v0, 184(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a0) + 184u, ctx->GetU32(Reg.v0));
        // lw v0, 52(s2)
        ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 52u));
        // ldl t1, 7(v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.t1, ctx->GetU32(Reg.v0) + 7u);
        // ldr t1, 0(v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.t1, ctx->GetU32(Reg.v0));
        // lw t2, 8(v0)
        ctx->SetS32(Reg.t2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 8u));
        // sdl t1, 155(a0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.t1, ctx->GetU32(Reg.a0) + 155u);
        // sdr t1, 148(a0)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.t1, ctx->GetU32(Reg.a0) + 148u);
        // sw t2, 156(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a0) + 156u, ctx->GetU32(Reg.t2));
        // lwc1 $f0, 56(s2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 56u));
        // swc1 $f0, 144(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a0) + 144u, ctx->GetFpuBits(0));
        // lwc1 $f1, 12(s2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 12u));
        // swc1 $f1, 20(s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.s3) + 20u, ctx->GetFpuBits(1));
        // lw v0, 8(a3)
        ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a3) + 8u));
        // lwc1 $f0, 12(a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a3) + 12u));
        // lwc1 $f1, 8(v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 8u));
        // lwc1 $f2, 0(v0)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0)));
        // lwc1 $f3, 4(v0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 4u));
        // mul.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // mul.s $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // mul.s $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        // swc1 $f1, 56(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 56u, ctx->GetFpuBits(1));
        // swc1 $f2, 48(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 48u, ctx->GetFpuBits(2));
        // swc1 $f3, 52(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 52u, ctx->GetFpuBits(3));
        // ldl v0, 55(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp) + 55u);
        // ldr v0, 48(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.v0, ctx->GetU32(Reg.sp) + 48u);
        // lw v1, 56(sp)
        ctx->SetS32(Reg.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 56u));
        // sdl v0, 7(a1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.v0, ctx->GetU32(Reg.a1) + 7u);
        // sdr v0, 0(a1)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.v0, ctx->GetU32(Reg.a1));
        // sw v1, 8(a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a1) + 8u, ctx->GetU32(Reg.v1));
        // lw v0, 60(s2)
        ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.s2) + 60u));
        // lwc1 $f0, 4(a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.a3) + 4u));
        // lwc1 $f1, 0(v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0)));
        // lwc1 $f2, 8(v0)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 8u));
        // lwc1 $f3, 4(v0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.v0) + 4u));
        // mul.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // mul.s $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // mul.s $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        // swc1 $f1, 48(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 48u, ctx->GetFpuBits(1));
        // swc1 $f2, 56(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 56u, ctx->GetFpuBits(2));
        // swc1 $f3, 52(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.sp) + 52u, ctx->GetFpuBits(3));
        // ldl a3, 55(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.a3, ctx->GetU32(Reg.sp) + 55u);
        // ldr a3, 48(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.a3, ctx->GetU32(Reg.sp) + 48u);
        // lw t1, 56(sp)
        ctx->SetS32(Reg.t1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 56u));
        // sdl a3, 23(a1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.a3, ctx->GetU32(Reg.a1) + 23u);
        // sdr a3, 16(a1)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.a3, ctx->GetU32(Reg.a1) + 16u);
        // sw t1, 24(a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a1) + 24u, ctx->GetU32(Reg.t1));
        // ldl t4, 7(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, Reg.t4, ctx->GetU32(Reg.sp) + 7u);
        // ldr t4, 0(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, Reg.t4, ctx->GetU32(Reg.sp));
        // lw v0, 8(sp)
        ctx->SetS32(Reg.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 8u));
        // sdl t4, 35(a1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, Reg.t4, ctx->GetU32(Reg.a1) + 35u);
        // sdr t4, 28(a1)
        Ps2Memory.StoreDoubleRight(ctx, ram, Reg.t4, ctx->GetU32(Reg.a1) + 28u);
        // sw v0, 36(a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a1) + 36u, ctx->GetU32(Reg.v0));
        // lq s0, 192(sp)
        ctx->SetVec(Reg.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.sp) + 192u));
        // lq s1, 176(sp)
        ctx->SetVec(Reg.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.sp) + 176u));
        // lq s2, 160(sp)
        ctx->SetVec(Reg.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.sp) + 160u));
        // lq s3, 144(sp)
        ctx->SetVec(Reg.s3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.sp) + 144u));
        // lq s4, 128(sp)
        ctx->SetVec(Reg.s4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.sp) + 128u));
        // lq s5, 112(sp)
        ctx->SetVec(Reg.s5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.sp) + 112u));
        // lq s6, 96(sp)
        ctx->SetVec(Reg.s6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.sp) + 96u));
        // ld $ra, 80(sp)
        ctx->SetU64(Reg.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.sp) + 80u));
        // lwc1 $f21, 216(sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 216u));
        // lwc1 $f20, 208(sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.sp) + 208u));
        // sw t0, 240(a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a1) + 240u, ctx->GetU32(Reg.t0));
        // sw $zero, 244(a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.a1) + 244u, ctx->GetU32(Reg.zero));
        // addiu sp, sp, 224
        ctx->SetS32(Reg.sp, ctx->GetS32(Reg.sp) + 224);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.ra));
    }
}
