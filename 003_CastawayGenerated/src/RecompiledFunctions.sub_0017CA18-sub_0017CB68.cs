using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method translates one guest routine at the address in its summary. Guest registers live in
/// ctx and guest memory in ram, and every load and store passes a 32-bit guest address to
/// Ps2Memory. r29 is the stack pointer, r31 the return address, r4 to r6 the arguments and r2 the
/// result.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>Address 0x0017ca18.</summary>
    public static unsafe void sub_0017CA18(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before the frame is built, so nothing
        // is pushed and nothing needs restoring. The prologue below drops sp by 64 (0xC0 read as
        // sbyte is -64). It saves r16 and r17 as full 128-bit values at sp+48 and sp+32, and ra at
        // sp+16. sq needs 16-byte aligned addresses; this holds when the incoming sp is
        // 16-aligned, because a 64-byte drop keeps that alignment. lui 91 gives 0x005B0000, and
        // 32558 is 0x7F2E, which is positive as a short, so the flag halfword is read from
        // 0x005B7F2E. r16 takes the second argument (the object) and r17 the first (the field
        // base).
        if (RuntimeDispatcher.CheckEntry(0x0017CA18u, ctx, ram)) return;
        // addiu $r29, $r29, -64
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0xC0u))));

        // lui $r2, 91
        ctx->SetS32(2, 0x005B0000);

        // sq $r16, 48($r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x30u)))), ctx->GetVec(16));

        // sq $r17, 32($r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x20u)))), ctx->GetVec(17));

        // addu $r16, $r5, $r0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));

        // lhu $r3, 32558($r2)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(2))) + (uint)(int)(short)(0x7F2Eu))));

        // addu $r17, $r4, $r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        // beq $r3, $r0
        var branchCond_20 = (ctx->GetU64(3) == ctx->GetU64(0));
        // sd $r31, 16($r29)
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x10u)))), ctx->GetU64(31));
        // The sd of r31 sits in the beq delay slot, so it runs on both paths. The condition is
        // captured before it because the branch tests r3 as it was before the slot executed. The
        // store must also land before the first jal or jalr, since each of those overwrites r31. A
        // flag of 0 takes this path.
        if (branchCond_20) {

            // lw $r3, 24($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x18u))))));

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // addiu $r5, $r17, 112
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x70u))));

            // lh $r4, 48($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x30u))))));

            // lw $r2, 52($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x34u))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // Every callback is found the same way. The word at object+24 points to a
                // descriptor; the signed halfword at descriptor+48 is added to the object pointer
                // to form the first argument, and the word at descriptor+52 is the call target.
                // For example, object 0x00400000 with halfword 0xFFF0 gives first argument
                // 0x003FFFF0. Here the second argument is r17+112 and the third is 4.
                uint callTarget_0017ca64 = ((uint)(ctx->GetS32(2)));

                // The return address is the jalr address plus 8, past its delay slot: 0x0017ca64 +
                // 8 = 0x0017ca6c. It must equal what the guest would hold in r31 after the jalr.
                ctx->SetU64(31, 0x0017ca6cu);
                // r2 and r3 are not relied on across the call, which is why each later callback
                // reloads the descriptor through r16. Only r16 and r17 are expected to survive,
                // and this routine saved both for that reason.
                RuntimeDispatcher.CallIndirect(callTarget_0017ca64, ctx, ram);
            }

            // addu $r4, $r16, $r0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            // jal 0x00195e20
            ctx->SetU64(31, 0x0017ca78u);
            // addiu $r5, $r17, 28
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x1Cu))));
            // The delay-slot addiu that sets r5 to r17+28 is emitted before the call because on
            // the guest it executes before the target is entered. r4 is still the original object.
            sub_00195E20(ctx, ram);

            // addu $r4, $r2, $r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

            // jal 0x003d96c8
            ctx->SetU64(31, 0x0017ca84u);
            // addiu $r5, $r17, 80
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x50u))));
            // The helpers are chained: r4 is the result of sub_00195E20 and r5 is r17+80. The
            // result of sub_003D96C8 then replaces r16, so later callbacks act on the returned
            // object, not the argument.
            sub_003D96C8(ctx, ram);

            // addu $r16, $r2, $r0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // lw $r3, 24($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x18u))))));

            // addiu $r5, $r17, 116
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x74u))));

            // lh $r4, 48($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x30u))))));

            // lw $r2, 52($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x34u))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // This is the same descriptor lookup as before, now on the object returned by
                // sub_003D96C8, with second argument r17+116.
                uint callTarget_0017ca9c = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017caa4u);
                RuntimeDispatcher.CallIndirect(callTarget_0017ca9c, ctx, ram);
            }

            // addu $r4, $r16, $r0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            // jal 0x003d1b40
            ctx->SetU64(31, 0x0017cab0u);
            // addiu $r5, $r17, 84
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x54u))));
            // The result of sub_003D1B40 replaces r16 again before the two stack-slot callbacks.
            sub_003D1B40(ctx, ram);

            // addu $r16, $r2, $r0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

            // addu $r5, $r29, $r0
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

            // lw $r3, 24($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x18u))))));

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // lh $r4, 48($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x30u))))));

            // lw $r2, 52($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x34u))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // The second argument is sp itself, so the callback receives a guest address
                // inside this frame. The slots sp+0 through sp+7 lie below the saved ra at sp+16.
                uint callTarget_0017cac8 = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017cad0u);
                RuntimeDispatcher.CallIndirect(callTarget_0017cac8, ctx, ram);
            }

            // lw $r3, 24($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x18u))))));

            // ori $r5, $r29, 4
            ctx->SetU64(5, ctx->GetU64(29) | 4ul);

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // lh $r4, 48($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x30u))))));

            // lw $r2, 52($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x34u))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // ori with 4 equals sp+4 only while bit 2 of sp is clear, which the 16-byte
                // alignment required by the sq stores keeps true.
                uint callTarget_0017cae4 = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017caecu);
                RuntimeDispatcher.CallIndirect(callTarget_0017cae4, ctx, ram);
            }
        } else {

            // addiu $r2, $r0, 1
            ctx->SetS32(2, unchecked((int)((int)0 + (int)(int)(sbyte)(0x01u))));
            // A flag of 1 runs the same chain as flag 0 but stops after sub_003D1B40, with no
            // stack-slot callbacks. Any other value, such as 2 or 0xFFFF from the zero-extended
            // read, skips every call and falls through to the epilogue with r2 left as 1.
            if ((ctx->GetU64(3) == ctx->GetU64(2))) {

                // lw $r3, 24($r16)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x18u))))));

                // addiu $r6, $r0, 4
                ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

                // addiu $r5, $r17, 112
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x70u))));

                // lh $r4, 48($r3)
                ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x30u))))));

                // lw $r2, 52($r3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x34u))))));

                // addu $r4, $r16, $r4
                ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

                // jalr $r2
                {
                    uint callTarget_0017cb04 = ((uint)(ctx->GetS32(2)));

                    ctx->SetU64(31, 0x0017cb0cu);
                    RuntimeDispatcher.CallIndirect(callTarget_0017cb04, ctx, ram);
                }

                // addu $r4, $r16, $r0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                // jal 0x00195e20
                ctx->SetU64(31, 0x0017cb18u);
                // addiu $r5, $r17, 28
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x1Cu))));
                sub_00195E20(ctx, ram);

                // addu $r4, $r2, $r0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

                // jal 0x003d96c8
                ctx->SetU64(31, 0x0017cb24u);
                // addiu $r5, $r17, 80
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x50u))));
                sub_003D96C8(ctx, ram);

                // addu $r16, $r2, $r0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                // addiu $r5, $r17, 116
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x74u))));

                // lw $r3, 24($r16)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x18u))))));

                // addiu $r6, $r0, 4
                ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

                // lh $r4, 48($r3)
                ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x30u))))));

                // lw $r2, 52($r3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x34u))))));

                // addu $r4, $r16, $r4
                ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

                // jalr $r2
                {
                    uint callTarget_0017cb3c = ((uint)(ctx->GetS32(2)));

                    ctx->SetU64(31, 0x0017cb44u);
                    RuntimeDispatcher.CallIndirect(callTarget_0017cb3c, ctx, ram);
                }

                // addu $r4, $r16, $r0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                // jal 0x003d1b40
                ctx->SetU64(31, 0x0017cb50u);
                // addiu $r5, $r17, 84
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x54u))));
                sub_003D1B40(ctx, ram);
            }
        }

        // lq $r16, 48($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x30u))))));

        // lq $r17, 32($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x20u))))));

        // ld $r31, 16($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x10u))))));

        // addiu $r29, $r29, 64
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x40u))));
        // The epilogue is shared by all three flag paths. It reloads r16, r17 and ra from the
        // frame and pops the 64 bytes; the reload must come before OnReturn, which is handed r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Address 0x0017cb68.</summary>
    public static unsafe void sub_0017CB68(CpuContext* ctx, byte* ram)
    {
        // This routine has the same frame layout, flag address and three-way flag test as
        // sub_0017CA18. The differences are that the descriptor pointer sits at object+40, and the
        // descriptor holds the signed halfword at +24 and the target at +28.
        if (RuntimeDispatcher.CheckEntry(0x0017CB68u, ctx, ram)) return;
        // addiu $r29, $r29, -64
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0xC0u))));

        // lui $r2, 91
        ctx->SetS32(2, 0x005B0000);

        // sq $r16, 48($r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x30u)))), ctx->GetVec(16));

        // sq $r17, 32($r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x20u)))), ctx->GetVec(17));

        // addu $r16, $r5, $r0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));

        // lhu $r3, 32558($r2)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(2))) + (uint)(int)(short)(0x7F2Eu))));

        // addu $r17, $r4, $r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        // beq $r3, $r0
        var branchCond_20 = (ctx->GetU64(3) == ctx->GetU64(0));
        // sd $r31, 16($r29)
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x10u)))), ctx->GetU64(31));
        // With a flag of 0, this path makes six callbacks and calls two helpers. Only the first
        // callback uses the object passed in; the rest use the result of sub_003D9708.
        if (branchCond_20) {

            // lw $r3, 40($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // addiu $r5, $r17, 112
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x70u))));

            // lh $r4, 24($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

            // lw $r2, 28($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // The first argument is the object plus the signed halfword at descriptor+24, and
                // the target is the word at descriptor+28. The return address is 0x0017cbb4 + 8 =
                // 0x0017cbbc.
                uint callTarget_0017cbb4 = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017cbbcu);
                RuntimeDispatcher.CallIndirect(callTarget_0017cbb4, ctx, ram);
            }

            // addu $r4, $r16, $r0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            // jal 0x00195e60
            ctx->SetU64(31, 0x0017cbc8u);
            // addiu $r5, $r17, 28
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x1Cu))));
            // r5 is set to r17+28 in the delay slot before the call, and r4 is the original
            // object.
            sub_00195E60(ctx, ram);

            // addu $r4, $r2, $r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

            // jal 0x003d9708
            ctx->SetU64(31, 0x0017cbd4u);
            // addiu $r5, $r17, 80
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x50u))));
            // The result of sub_00195E60 is passed on in r4, and the result of sub_003D9708
            // replaces r16 for every later callback.
            sub_003D9708(ctx, ram);

            // addu $r16, $r2, $r0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

            // addiu $r5, $r17, 116
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x74u))));

            // lw $r3, 40($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // lh $r4, 24($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

            // lw $r2, 28($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // The descriptor is reloaded from r16 before each callback because r3 and r2 are
                // not expected to survive the previous one.
                uint callTarget_0017cbec = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017cbf4u);
                RuntimeDispatcher.CallIndirect(callTarget_0017cbec, ctx, ram);
            }

            // lw $r3, 40($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

            // addiu $r5, $r17, 84
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x54u))));

            // addiu $r6, $r0, 12
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x0Cu))));

            // lh $r4, 24($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

            // lw $r2, 28($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // The third argument becomes 12 for the fields at r17+84 and r17+96. The two
                // offsets differ by that same value: 84 + 12 = 96.
                uint callTarget_0017cc08 = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017cc10u);
                RuntimeDispatcher.CallIndirect(callTarget_0017cc08, ctx, ram);
            }

            // lw $r3, 40($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

            // addiu $r5, $r17, 96
            ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x60u))));

            // addiu $r6, $r0, 12
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x0Cu))));

            // lh $r4, 24($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

            // lw $r2, 28($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                uint callTarget_0017cc24 = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017cc2cu);
                RuntimeDispatcher.CallIndirect(callTarget_0017cc24, ctx, ram);
            }

            // lw $r3, 40($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

            // addu $r5, $r29, $r0
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // lh $r4, 24($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

            // lw $r2, 28($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // The second argument is sp, the slot at sp+0 in this frame, below the saved ra at
                // sp+16.
                uint callTarget_0017cc40 = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017cc48u);
                RuntimeDispatcher.CallIndirect(callTarget_0017cc40, ctx, ram);
            }

            // lw $r3, 40($r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

            // ori $r5, $r29, 4
            ctx->SetU64(5, ctx->GetU64(29) | 4ul);

            // addiu $r6, $r0, 4
            ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

            // lh $r4, 24($r3)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

            // lw $r2, 28($r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

            // addu $r4, $r16, $r4
            ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

            // jalr $r2
            {
                // The second argument is sp+4, formed with ori, which relies on bit 2 of the
                // 16-aligned sp being clear.
                uint callTarget_0017cc5c = ((uint)(ctx->GetS32(2)));

                ctx->SetU64(31, 0x0017cc64u);
                RuntimeDispatcher.CallIndirect(callTarget_0017cc5c, ctx, ram);
            }
        } else {

            // addiu $r2, $r0, 1
            ctx->SetS32(2, unchecked((int)((int)0 + (int)(int)(sbyte)(0x01u))));
            // A flag of 1 runs the same chain as flag 0 up to the r17+96 callback, without the two
            // stack-slot callbacks. Any other flag value skips straight to the epilogue.
            if ((ctx->GetU64(3) == ctx->GetU64(2))) {

                // lw $r3, 40($r16)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

                // addiu $r6, $r0, 4
                ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

                // addiu $r5, $r17, 112
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x70u))));

                // lh $r4, 24($r3)
                ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

                // lw $r2, 28($r3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

                // addu $r4, $r16, $r4
                ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

                // jalr $r2
                {
                    uint callTarget_0017cc7c = ((uint)(ctx->GetS32(2)));

                    ctx->SetU64(31, 0x0017cc84u);
                    RuntimeDispatcher.CallIndirect(callTarget_0017cc7c, ctx, ram);
                }

                // addu $r4, $r16, $r0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                // jal 0x00195e60
                ctx->SetU64(31, 0x0017cc90u);
                // addiu $r5, $r17, 28
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x1Cu))));
                // As on the flag-0 path, r5 is r17+28, set before the call to match the delay
                // slot.
                sub_00195E60(ctx, ram);

                // addu $r4, $r2, $r0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

                // jal 0x003d9708
                ctx->SetU64(31, 0x0017cc9cu);
                // addiu $r5, $r17, 80
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x50u))));
                // The result of sub_003D9708 replaces r16, so the three callbacks that follow act
                // on it.
                sub_003D9708(ctx, ram);

                // addu $r16, $r2, $r0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                // addiu $r5, $r17, 116
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x74u))));

                // lw $r3, 40($r16)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

                // addiu $r6, $r0, 4
                ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x04u))));

                // lh $r4, 24($r3)
                ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

                // lw $r2, 28($r3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

                // addu $r4, $r16, $r4
                ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

                // jalr $r2
                {
                    uint callTarget_0017ccb4 = ((uint)(ctx->GetS32(2)));

                    ctx->SetU64(31, 0x0017ccbcu);
                    RuntimeDispatcher.CallIndirect(callTarget_0017ccb4, ctx, ram);
                }

                // lw $r3, 40($r16)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

                // addiu $r5, $r17, 84
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x54u))));

                // addiu $r6, $r0, 12
                ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x0Cu))));

                // lh $r4, 24($r3)
                ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

                // lw $r2, 28($r3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

                // addu $r4, $r16, $r4
                ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

                // jalr $r2
                {
                    uint callTarget_0017ccd0 = ((uint)(ctx->GetS32(2)));

                    ctx->SetU64(31, 0x0017ccd8u);
                    RuntimeDispatcher.CallIndirect(callTarget_0017ccd0, ctx, ram);
                }

                // lw $r3, 40($r16)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(16))) + (uint)(int)(sbyte)(0x28u))))));

                // addiu $r5, $r17, 96
                ctx->SetS32(5, unchecked((int)((int)(ctx->GetS32(17)) + (int)(int)(sbyte)(0x60u))));

                // addiu $r6, $r0, 12
                ctx->SetS32(6, unchecked((int)((int)0 + (int)(int)(sbyte)(0x0Cu))));

                // lh $r4, 24($r3)
                ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x18u))))));

                // lw $r2, 28($r3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(((uint)(ctx->GetS32(3))) + (uint)(int)(sbyte)(0x1Cu))))));

                // addu $r4, $r16, $r4
                ctx->SetS32(4, unchecked((int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))));

                // jalr $r2
                {
                    uint callTarget_0017ccec = ((uint)(ctx->GetS32(2)));

                    ctx->SetU64(31, 0x0017ccf4u);
                    RuntimeDispatcher.CallIndirect(callTarget_0017ccec, ctx, ram);
                }
            }
        }

        // lq $r16, 48($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x30u))))));

        // lq $r17, 32($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x20u))))));

        // ld $r31, 16($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x10u))))));

        // addiu $r29, $r29, 64
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29)) + (int)(int)(sbyte)(0x40u))));
        // This epilogue is the same as in sub_0017CA18: saved registers are reloaded and 64 bytes
        // popped before OnReturn reads r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
