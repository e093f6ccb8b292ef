using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from sub_00159928 @ 0x00159928</summary>
    public static void sub_00159928(CpuContext* ctx, byte* ram)
    {
        // Returns without running the body when the dispatcher reports it has handled entry at
        // this address. Otherwise the body finds an object, links it to the owner in $r4, writes a
        // rotated direction and a scaled velocity into the owner, then calls its hooks.
        if (RuntimeDispatcher.CheckEntry((uint)1415464ul, ctx, ram)) return;
        // Opens a 128-byte frame. Registers are saved at offsets 16 to 112, and bytes 0 to 11 are
        // scratch for float staging, so the two areas never overlap. The restores at the end must
        // use the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -128); // addiu $r29, $r29, -0x80
        // Saves full 128-bit registers so that the Read128 restores give back the upper halves
        // unchanged.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(18)); // sd $r18, 0x50($r29)
        // Arguments $r4, $r6, $r7 and $r8 are copied into saved registers because every call below
        // may overwrite the argument registers.
        ctx->SetU64(18, (ctx->GetU64(4) + (ctx->GetU64(0)))); // daddu $r18, $r4, $r0
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(16)); // sd $r16, 0x70($r29)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(19)); // sd $r19, 0x40($r29)
        ctx->SetU64(16, (ctx->GetU64(6) + (ctx->GetU64(0)))); // daddu $r16, $r6, $r0
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(21)); // sd $r21, 0x20($r29)
        ctx->SetU64(19, (ctx->GetU64(7) + (ctx->GetU64(0)))); // daddu $r19, $r7, $r0
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(17)); // sd $r17, 0x60($r29)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(20)); // sd $r20, 0x30($r29)
        // The return address has to be saved, because each call below sets $r31 to its own resume
        // point.
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd $r31, 0x10($r29)
        ctx->SetU64(31, 1415516UL);
        ctx->SetU64(21, (ctx->GetU64(8) + (ctx->GetU64(0)))); // daddu $r21, $r8, $r0
        sub_0015A078(ctx, ram);
        // A zero result skips all linking. Only $r16 is restored inside each branch, and the rest
        // are restored after the branches join.
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
        }
        else
        {
            ctx->SetU64(4, (ctx->GetU64(2) + (ctx->GetU64(0)))); // daddu $r4, $r2, $r0
            ctx->SetU64(31, 1415536UL);
            ctx->SetU64(5, (ctx->GetU64(16) + (ctx->GetU64(0)))); // daddu $r5, $r16, $r0
            sub_001513B0(ctx, ram);
            ctx->SetU64(20, (ctx->GetU64(2) + (ctx->GetU64(0)))); // daddu $r20, $r2, $r0
            // The null test is taken before $r2 is overwritten with the 1 that is stored at 0x10c.
            bool isNull = ctx->GetU64(20) == (ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!isNull)
            {
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 272), ctx->GetU32(0)); // sw $r0, 0x110($r18)
                ctx->SetS32(4, 5308416); // lui
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 268), ctx->GetU32(2)); // sw $r2, 0x10c($r18)
                ctx->SetU64(31, 1415568UL);
                ctx->SetS32(4, (ctx->GetS32(4) + 19760)); // addiu $r4, $r4, 0x4d30
                sub_0034A448(ctx, ram);
                // Takes two float triples at +0x6FC and +0x660 of the pointer returned above, and
                // subtracts the second from the first component by component.
                ctx->SetS32(3, (ctx->GetS32(2) + 1788)); // addiu $r3, $r2, 0x6fc
                ctx->SetS32(4, (ctx->GetS32(2) + 1632)); // addiu $r4, $r2, 0x660
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 4))); // lwc1 $f3, 4($r4)
                ctx->SetS32(5, (ctx->GetS32(18) + 56)); // addiu $r5, $r18, 0x38
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 1632))); // lwc1 $f5, 0x660($r2)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8))); // lwc1 $f2, 8($r3)
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8))); // lwc1 $f4, 8($r4)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 1788))); // lwc1 $f0, 0x6fc($r2)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4))); // lwc1 $f1, 4($r3)
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]); // sub.s $f2, $f2, $f4
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]); // sub.s $f0, $f0, $f5
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                // Staged on the stack so the 12 bytes can be copied with ldl/ldr and sdl/sdr. This
                // pair works even when owner+0x38 is not 8-byte aligned.
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8), ctx->GetFpuBits(2)); // swc1 $f2, 0x8($r29)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetFpuBits(0)); // swc1 $f0, 0x0($r29)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetFpuBits(1)); // swc1 $f1, 0x4($r29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(29) + 7)); // ldl $r2, 7($r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(29))); // ldr $r2, 0($r29)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8))); // lw $r3, 8($r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(18) + 63)); // sdl $r2, 0x3f($r18)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(18) + 56)); // sdr $r2, 0x38($r18)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 64), ctx->GetU32(3)); // sw $r3, 0x40($r18)
                // Swaps the first two components and negates the new first one, so (x, y, z)
                // becomes (-y, x, z). For example (3, 4, 2) becomes (-4, 3, 2).
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 60))); // lwc1 $f0, 0x3c($r18)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 56))); // lwc1 $f1, 0x38($r18)
                ctx->F[3] = Ps2Float.Neg(ctx->F[0]); // neg.s $f3, $f0
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 60), ctx->GetFpuBits(1)); // swc1 $f1, 0x3c($r18)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 56), ctx->GetFpuBits(3)); // swc1 $f3, 0x38($r18)
                // $r5 points at owner+0x38, so this is the length of the rotated triple. For (-4,
                // 3, 0) it is 5.
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]); // mul.s $f2, $f3, $f3
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4))); // lwc1 $f0, 4($r5)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8))); // lwc1 $f1, 8($r5)
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]); // mul.s $f0, $f0, $f0
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]); // mul.s $f1, $f1, $f1
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]); // add.s $f2, $f2, $f0
                ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[1]); // add.s $f1, $f2, $f1
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]); // sqrt.s $f1, $f1
                // A zero length skips the scaling, which avoids a divide by zero and leaves the
                // zero triple as written.
                ctx->SetFpuBits(0, ctx->GetU32(0)); // mtc1 $r0, $f0
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]); // c.eq.s $f1, $f0
                if (!ctx->Cop1Condition) // bc1fl
                {
                    // Divides a float constant by the length once, then multiplies all three
                    // components by that factor.
                    ctx->SetS32(1, 1065353216); // lui
                    ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $r1, $f2
                    ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]); // div.s $f2, $f2, $f1
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]); // mul.s $f0, $f3, $f2
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 56), ctx->GetFpuBits(0)); // swc1 $f0, 0x38($r18)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4))); // lwc1 $f1, 4($r5)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8))); // lwc1 $f0, 8($r5)
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]); // mul.s $f1, $f1, $f2
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); // mul.s $f0, $f0, $f2
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), ctx->GetFpuBits(1)); // swc1 $f1, 0x4($r5)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8), ctx->GetFpuBits(0)); // swc1 $f0, 0x8($r5)
                }
                // Copies the triple at the original $r7 argument into owner+0x2C..0x37 unchanged.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(19) + 7)); // ldl $r7, 7($r19)
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(19))); // ldr $r7, 0($r19)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 8))); // lw $r2, 8($r19)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(18) + 51)); // sdl $r7, 0x33($r18)
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(18) + 44)); // sdr $r7, 0x2c($r18)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 52), ctx->GetU32(2)); // sw $r2, 0x34($r18)
                ctx->SetU64(5, (ctx->GetU64(21) + (ctx->GetU64(0)))); // daddu $r5, $r21, $r0
                ctx->SetS32(2, 5373952); // lui
                ctx->SetU64(4, (ctx->GetU64(21) + (ctx->GetU64(0)))); // daddu $r4, $r21, $r0
                // Loads the scale factor from a fixed address. The original $r7 triple is
                // multiplied by it and stored at owner+0x1C..0x27.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 21368))); // lwc1 $f3, 21368($r2)
                // $r16 no longer holds the original $r6 from here on. It becomes the base for the
                // object pointer read at +8168.
                ctx->SetS32(16, 4784128); // lui
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 8))); // lwc1 $f2, 8($r19)
                ctx->SetS32(17, (ctx->GetS32(18) + 28)); // addiu $r17, $r18, 0x1c
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19)))); // lwc1 $f0, 0x0($r19)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 4))); // lwc1 $f1, 4($r19)
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]); // mul.s $f2, $f2, $f3
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]); // mul.s $f0, $f0, $f3
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]); // mul.s $f1, $f1, $f3
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8), ctx->GetFpuBits(2)); // swc1 $f2, 0x8($r29)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetFpuBits(0)); // swc1 $f0, 0x0($r29)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetFpuBits(1)); // swc1 $f1, 0x4($r29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(29) + 7)); // ldl $r6, 7($r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(29))); // ldr $r6, 0($r29)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8))); // lw $r7, 8($r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(18) + 35)); // sdl $r6, 0x23($r18)
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(18) + 28)); // sdr $r6, 0x1c($r18)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 36), ctx->GetU32(7)); // sw $r7, 0x24($r18)
                ctx->SetU64(31, 1415900UL);
                // $f12 carries the float argument, and $r4 and $r5 both carry the original $r8.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 152))); // lwc1 $f12, 0x98($r20)
                sub_003DB1D8(ctx, ram);
                // This is a table call. The object's table at +0x60 gives a signed 16-bit
                // adjustment at +368, which is added to the object to form $r4, and the target at
                // +372.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8168))); // lw $r6, 8168($r16)
                ctx->SetU64(5, (ctx->GetU64(17) + (ctx->GetU64(0)))); // daddu $r5, $r17, $r0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 96))); // lw $r2, 0x60($r6)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(2) + 368))); // lh $r4, 368($r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 372))); // lw $r3, 372($r2)
                uint found = ctx->GetU32(3);
                ctx->SetU64(31, 1415928UL);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4))); // daddu $r4, $r6, $r4
                RuntimeDispatcher.CallIndirect(found, ctx, ram);
                // The object pointer is read again because the indirect call may have changed $r6.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8168))); // lw $r7, 8168($r16)
                ctx->SetU64(5, (ctx->GetU64(21) + (ctx->GetU64(0)))); // daddu $r5, $r21, $r0
                ctx->SetS32(6, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + 96))); // lw $r2, 0x60($r7)
                // The second table entry uses the adjustment at +240 and the target at +244, with
                // $r5 set to the original $r8 and $r6 set to 1.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(2) + 240))); // lh $r4, 240($r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 244))); // lw $r3, 244($r2)
                uint found_13 = ctx->GetU32(3);
                ctx->SetU64(31, 1415960UL);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4))); // daddu $r4, $r7, $r4
                RuntimeDispatcher.CallIndirect(found_13, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8168))); // lw $r5, 8168($r16)
                ctx->SetU64(31, 1415972UL);
                // Passes the found object in $r4 and the object at +8168 in $r5.
                ctx->SetU64(4, (ctx->GetU64(20) + (ctx->GetU64(0)))); // daddu $r4, $r20, $r0
                sub_00453E38(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16))); // ld $r31, 0x10($r29)
        // The frame is released only after every saved register has been reloaded from it.
        ctx->SetS32(29, (ctx->GetS32(29) + 128)); // addiu $r29, $r29, 0x80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $r31
    }
}
