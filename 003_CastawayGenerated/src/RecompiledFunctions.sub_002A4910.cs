using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// r4 is a record whose words 0, 0x1C, 0x7C, 0x90, 0x9C and 0xA0 are used. r5 supplies a block
    /// at +44 and words 0x40 and 0x44.
    /// </summary>
    public static unsafe void sub_002A4910(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before the stack pointer or
        // any register changes.
        if (RuntimeDispatcher.CheckEntry(0x002A4910u, ctx, ram))
            return;
        // 0x002A4910
            ctx->SetS32(29, ctx->GetS32(29) + -176);  // addiu r29, r29, -176
            // r16-r21 are saved as 128-bit values and r31 as 64-bit. These offsets must match the
            // restores at the end and stay 16-byte aligned for sq/lq.
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0x80u, ctx->GetVec(18));  // sq r18, 128(r29)
            ctx->SetU64(18, ctx->GetU64(5) + (0u << 0));  // daddu r18, r5, r0
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0x90u, ctx->GetVec(17));  // sq r17, 144(r29)
            ctx->SetU64(17, ctx->GetU64(4) + (0u << 0));  // daddu r17, r4, r0
            ctx->SetS32(5, 5046272);  // lui r5, 0x4d00
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0x70u, ctx->GetVec(19));  // sq r19, 112(r29)
            ctx->SetS32(5, ctx->GetS32(5) + -17944);  // addiu r5, r5, -17944
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0x60u, ctx->GetVec(20));  // sq r20, 96(r29)
            ctx->SetU64(4, ctx->GetU64(29) + (0u << 0));  // daddu r4, r29, r0
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0x50u, ctx->GetVec(21));  // sq r21, 80(r29)
            ctx->SetS32(19, ctx->GetS32(18) + 44);  // addiu r19, r18, 44
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 0xa0u, ctx->GetVec(16));  // sq r16, 160(r29)
            ctx->SetU64(21, (uint)ctx->GetU64(0) + (0u << 0));  // addu r21, r0, r0
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 0x40u, ctx->GetU64(31));  // sd r31, 64(r29)
            ctx->SetU64(31, 2771284ul);  // jal 0x0025EA20
            // This is a delay-slot instruction. MIPS executes it before the jump takes effect, so
            // it runs ahead of the call. The same holds for each line between a SetU64(31, ...)
            // and its call.
            ctx->SetU64(20, (uint)ctx->GetU64(0) + (0u << 0));  // addu r20, r0, r0
            sub_0025EA20(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + (0u << 0));  // daddu r4, r19, r0
            ctx->SetU64(31, 2771296ul);  // jal 0x0025F9A0
            ctx->SetU64(5, ctx->GetU64(29) + (0u << 0));  // daddu r5, r29, r0
            sub_0025F9A0(ctx, ram);
            // A non-zero r2 from the first check sets r21. The sp+16 temporary is only built and
            // checked when the first check returns zero.
            if (!(ctx->GetU64(2) == (0u << 0)))
            {
                ctx->SetS32(21, 1);  // addiu r21, r0, 1
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(29) + 16);  // addiu r16, r29, 16
                ctx->SetS32(5, 5046272);  // lui r5, 0x4d00
                ctx->SetS32(5, ctx->GetS32(5) + -17936);  // addiu r5, r5, -17936
                ctx->SetU64(31, 2771324ul);  // jal 0x0025EA20
                ctx->SetU64(4, ctx->GetU64(16) + (0u << 0));  // daddu r4, r16, r0
                sub_0025EA20(ctx, ram);
                ctx->SetS32(20, 1);  // addiu r20, r0, 1
                ctx->SetU64(4, ctx->GetU64(19) + (0u << 0));  // daddu r4, r19, r0
                ctx->SetU64(31, 2771340ul);  // jal 0x0025F9A0
                ctx->SetU64(5, ctx->GetU64(16) + (0u << 0));  // daddu r5, r16, r0
                sub_0025F9A0(ctx, ram);
                if (!(ctx->GetU64(2) == (0u << 0)))
                    ctx->SetS32(21, 1);  // addiu r21, r0, 1
            }
            // r20 records that the sp+16 temporary was built, so only then is it released. The
            // sp+0 temporary is always released.
            bool r20IsZero = ctx->GetU64(20) == (0u << 0);
            // This is set ahead of the branch and is only consumed by the conditional release. The
            // unconditional release reloads r4 with sp+0.
            ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu r4, r29, 16
            if (!r20IsZero)
            {
                ctx->SetU64(31, 2771364ul);  // jal 0x00261698
                ctx->SetS32(5, 2);  // addiu r5, r0, 2
                sub_00261698(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(29) + (0u << 0));  // daddu r4, r29, r0
            ctx->SetU64(31, 2771376ul);  // jal 0x00261698
            ctx->SetS32(5, 2);  // addiu r5, r0, 2
            sub_00261698(ctx, ram);
            // When r21 is set, fields 0x9C and 0xA0 are cleared and all drawing is skipped.
            if (ctx->GetU64(21) == (0u << 0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x90u));  // lw r4, 144(r17)
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 0xa0u, (uint)ctx->GetU32(0));  // sw r0, 160(r17)
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 0x9cu, (uint)ctx->GetU32(0));  // sw r0, 156(r17)
                goto label_002A4B3C;
            }
            ctx->SetS32(7, -65536);  // lui r7, 0xffff
            ctx->SetU64(6, (uint)ctx->GetU64(0) + (0u << 0));  // addu r6, r0, r0
            ctx->SetS32(5, ctx->GetS32(18) + 44);  // addiu r5, r18, 44
            // r7 ends as all ones (-1): lui sign-extends to 0xFFFF...0000 and the ori fills the
            // low 16 bits.
            ctx->SetU64(7, ctx->GetU64(7) | 65535ul);  // ori r7, r7, 65535
            ctx->SetU64(31, 2771420ul);  // jal 0x00261950
            ctx->SetU64(19, (uint)ctx->GetU64(0) + (0u << 0));  // addu r19, r0, r0
            sub_00261950(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 0x40u));  // lw r6, 64(r18)
            bool r6IsZero = ctx->GetU64(6) == (0u << 0);
            ctx->SetS32(2, 5046272);  // lui r2, 0x4d00
            // Every branch below calls only when words 0 and 0x1C of r17 are both non-zero.
            // Otherwise it falls through to the sp+32 buffer. r6 carries word 0x40, word 0x44, or
            // a fixed constant.
            if (!r6IsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17)));  // lw r3, 0(r17)
                bool r3IsZero = ctx->GetU64(3) == (0u << 0);
                ctx->SetS32(5, ctx->GetS32(2) + -17992);  // addiu r5, r2, -17992
                if (r3IsZero)
                    goto label_002A4A78;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x1cu));  // lw r4, 28(r17)
                bool r4IsZero = ctx->GetU64(4) == (0u << 0);
                ctx->SetS32(16, ctx->GetS32(29) + 32);  // addiu r16, r29, 32
                if (r4IsZero)
                    goto label_002A4A7C;
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x7cu));  // lw r7, 124(r17)
                ctx->SetU64(31, 2771468ul);  // jal 0x0027a268
                ctx->SetU64(8, (uint)ctx->GetU64(0) + (0u << 0));  // addu r8, r0, r0
                sub_0027A268(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 32);  // addiu r16, r29, 32
                goto label_002A4A7C;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 0x44u));  // lw r6, 68(r18)
            if (ctx->GetU64(6) == (0u << 0))
            {
                ctx->SetS32(2, 5046272);  // lui r2, 0x4d00
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17)));  // lw r3, 0(r17)
                bool r3IsZero = ctx->GetU64(3) == (0u << 0);
                ctx->SetS32(5, ctx->GetS32(2) + -17992);  // addiu r5, r2, -17992
                if (!r3IsZero)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x1cu));  // lw r4, 28(r17)
                    bool r4IsZero = ctx->GetU64(4) == (0u << 0);
                    // r19 ends as 1 only when word 0x40 of r18 is zero and word 0x44 is non-zero.
                    // It alone gates the two draw calls below.
                    ctx->SetS32(19, 1);  // addiu r19, r0, 1
                    if (r4IsZero)
                        goto label_002A4A78;
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x7cu));  // lw r7, 124(r17)
                    ctx->SetU64(31, 2771524ul);  // jal 0x0027a1d0
                    ctx->SetU64(8, (uint)ctx->GetU64(0) + (0u << 0));  // addu r8, r0, r0
                    sub_0027A1D0(ctx, ram);
                }
                ctx->SetS32(19, 1);  // addiu r19, r0, 1
                goto label_002A4A78;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17)));  // lw r3, 0(r17)
            bool ownerIsZero = ctx->GetU64(3) == (0u << 0);
            ctx->SetS32(5, ctx->GetS32(2) + -17992);  // addiu r5, r2, -17992
            if (!ownerIsZero)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x1cu));  // lw r4, 28(r17)
                bool r4IsZero = ctx->GetU64(4) == (0u << 0);
                ctx->SetS32(16, ctx->GetS32(29) + 32);  // addiu r16, r29, 32
                if (r4IsZero)
                    goto label_002A4A7C;
                ctx->SetS32(6, -1617756160);  // lui r6, 0x9f94
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x7cu));  // lw r7, 124(r17)
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);  // ori r6, r6, 65396
                ctx->SetU64(31, 2771576ul);  // jal 0x0027a1d0
                ctx->SetU64(8, (uint)ctx->GetU64(0) + (0u << 0));  // addu r8, r0, r0
                sub_0027A1D0(ctx, ram);
            }
        label_002A4A78:
            ctx->SetS32(16, ctx->GetS32(29) + 32);  // addiu r16, r29, 32
        label_002A4A7C:
            ctx->SetU64(4, ctx->GetU64(16) + (0u << 0));  // daddu r4, r16, r0
            ctx->SetU64(31, 2771592ul);  // jal 0x0027ca40
            // r18 takes over the sp+32 buffer here. The second argument is not read after this
            // point, and r16 is overwritten at 162, so this copy must come first.
            ctx->SetU64(18, ctx->GetU64(16) + (0u << 0));  // daddu r18, r16, r0
            sub_0027CA40(ctx, ram);
            ctx->SetS32(3, 5046272);  // lui r3, 0x4d00
            ctx->SetU64(4, ctx->GetU64(16) + (0u << 0));  // daddu r4, r16, r0
            ctx->SetS32(16, ctx->GetS32(3) + -18064);  // addiu r16, r3, -18064
            ctx->SetS32(6, 12);  // addiu r6, r0, 12
            ctx->SetU64(31, 2771616ul);  // jal 0x0027ce50
            ctx->SetU64(5, ctx->GetU64(16) + (0u << 0));  // daddu r5, r16, r0
            sub_0027CE50(ctx, ram);
            bool r19IsZero = ctx->GetU64(19) == (0u << 0);
            ctx->SetU64(4, ctx->GetU64(18) + (0u << 0));  // daddu r4, r18, r0
            if (!r19IsZero)
            {
                ctx->SetU64(5, ctx->GetU64(16) + (0u << 0));  // daddu r5, r16, r0
                // The two draw calls differ only in callee and the number in r6 (104 versus 170).
                // Both pass 24 in r7 and the r16 pointer in r5.
                ctx->SetS32(6, 104);  // addiu r6, r0, 104
                ctx->SetU64(31, 2771640ul);  // jal 0x0027cc10
                ctx->SetS32(7, 24);  // addiu r7, r0, 24
                sub_0027CC10(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + (0u << 0));  // daddu r5, r16, r0
                ctx->SetU64(4, ctx->GetU64(18) + (0u << 0));  // daddu r4, r18, r0
                ctx->SetS32(6, 170);  // addiu r6, r0, 170
                ctx->SetU64(31, 2771660ul);  // jal 0x0027cac8
                ctx->SetS32(7, 24);  // addiu r7, r0, 24
                sub_0027CAC8(ctx, ram);
            }
            ctx->SetU64(31, 2771668ul);  // jal 0x00261f98
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 0x90u));  // lw r4, 144(r17)
            sub_00261F98(ctx, ram);
            // A negative r2 would convert to a negative float, so that case takes the halving
            // path.
            bool r2IsNegative = ctx->GetS64(2) < (0u << 0);
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 1);  // srl r3, r2, 1
            if (!r2IsNegative)
            {
                ctx->SetFpuBits(2, ctx->GetU32(2));  // mtc1 r2, $f2
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));  // cvt.s.w $f2, $f2
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);  // andi r2, r2, 1
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));  // or r2, r2, r3
                ctx->SetFpuBits(2, ctx->GetU32(2));  // mtc1 r2, $f2
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));  // cvt.s.w $f2, $f2
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);  // add.s $f2, $f2, $f2
            }
            ctx->SetS32(1, 1020002304);  // lui r1, 0x3ccc
            ctx->SetU64(1, ctx->GetU64(1) | 52429ul);  // ori r1, r1, 52429
            ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 r1, $f0
            ctx->SetS32(2, 1);  // li r2, 1
            ctx->SetS32(1, 1082130432);  // lui r1, 0x4080
            // 0x40800000 is 4.0f in IEEE single precision, so the stored value is the converted
            // count times f0 plus 4.0.
            ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 r1, $f1
            ctx->SetU64(4, ctx->GetU64(18) + (0u << 0));  // daddu r4, r18, r0
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);  // mul.s $f0, $f2, $f0
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 0x9cu, (uint)ctx->GetU32(2));  // sw r2, 156(r17)
            ctx->SetS32(5, 2);  // li r5, 2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);  // add.s $f0, $f0, $f1
            ctx->SetU64(31, 2771772ul);  // jal 0x0027ca60
            // 0xA0 receives the raw float bits, paired with the flag 1 at 0x9C. The other path
            // clears both fields instead, and zero bits read as 0.0f.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 0xa0u, (uint)ctx->GetFpuBits(0));  // swc1 $f0, 160(r17)
            // r4 still holds the sp+32 buffer and is passed with 2 only after both fields are
            // written.
            sub_0027CA60(ctx, ram);
        label_002A4B3C:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0xa0u));  // lq r16, 160(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0x90u));  // lq r17, 144(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0x80u));  // lq r18, 128(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0x70u));  // lq r19, 112(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0x60u));  // lq r20, 96(r29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 0x50u));  // lq r21, 80(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 0x40u));  // ld r31, 64(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 176);  // addiu r29, r29, 176
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
    }
}
