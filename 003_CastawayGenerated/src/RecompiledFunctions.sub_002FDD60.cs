/*
 * Runs a recompiled MIPS routine against the emulated CPU context and RAM: it saves the
 * callee-saved registers in a 464-byte stack frame, obtains two handles from sub_004127D8 and sets
 * up a stack buffer with sub_003FE098. It then loops, calling methods through function tables
 * reached from objects at fixed RAM offsets. Each pass draws with up to two handles, the second
 * one using a rectangle scaled by a factor in FPU register 21 that eases from 0.1 toward 1.0.
 * After the loop it passes each non-zero handle to sub_004525B8, finishes with sub_0040B620,
 * restores the registers and returns through the dispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function: sub_002FDD60 at 0x2FDD60.</summary>
    public static unsafe void sub_002FDD60(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the whole body is skipped, including the prologue, so no
        // stack frame is built and no registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x2FDD60u, ctx, ram))
            return;

        // Prologue: addiu sp, sp, -0x1d0
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-464)));
        // Upper half of a 32-bit argument constant for the first sub_004127D8 call; the OR a few
        // lines below fills in the low 16 bits.
        ctx->SetS32(5, 2136604672);
        // sq $16, 416($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1A0u), ctx->GetVec(16));
        // Completes the a1 constant. The ORed value is below 0x10000, so the upper half set
        // earlier stays intact.
        ctx->SetU64(5, ctx->GetU64(5) | 48173ul);
        // Upper half of an address kept in s0; the addiu below adds -6384 to it, and the result is
        // passed as a0 to both sub_004127D8 calls.
        ctx->SetS32(16, 5832704);
        // sq $17, 400($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x190u), ctx->GetVec(17));
        // addiu s0, s0, -0x18f0
        ctx->SetS32(16, (int)((ctx->GetS32(16)) + (-6384)));
        // sq $18, 384($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x180u), ctx->GetVec(18));
        // sq $19, 368($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x170u), ctx->GetVec(19));
        // daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sq $20, 352($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x160u), ctx->GetVec(20));
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $21, 336($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x150u), ctx->GetVec(21));
        // daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $22, 320($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x140u), ctx->GetVec(22));
        // sq $23, 304($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x130u), ctx->GetVec(23));
        // sq $30, 288($29)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x120u), ctx->GetVec(30));
        // addiu s7, $0, 0x1
        ctx->SetS32(23, (int)(0 + 1));
        // swc1 $f23, 456($29)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1C8u), ctx->GetFpuBits(23));
        // swc1 $f22, 448($29)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1C0u), ctx->GetFpuBits(22));
        // swc1 $f21, 440($29)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1B8u), ctx->GetFpuBits(21));
        // swc1 $f20, 432($29)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1B0u), ctx->GetFpuBits(20));
        // sd $31, 272($29)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 0x110u), ctx->GetU64(31));
        // jal 0x4127d8 (sub_004127D8)
        ctx->SetU64(31, 0x002FDDC4ul);  // return address
        // Branch delay slot of the jal: fp gets the base 4849664 before sub_004127D8 runs. fp is
        // callee-saved, so it still holds this base when the loop reads offsets 0x728 from it.
        ctx->SetS32(30, 4849664);
        // First call: a0 = s0 address, a1 = constant, a2 = a3 = 0. Its result comes back in v0.
        sub_004127D8(ctx, ram);
        // FPU register 21 is loaded with the float bit pattern for 0.1, built in $at from an upper
        // half ORed with a low half. This is the starting scale factor the loop eases toward 1.0.
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetS32(5, -1513881600);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 56939ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x4127d8 (sub_004127D8)
        ctx->SetU64(31, 0x002FDDECul);  // return address
        // Delay slot of the second jal. It copies the first call's v0 into s5 before the second
        // call overwrites v0. Moving this after the call would make s5 hold the second result
        // instead.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        // f20 = 1.0 (0x3F800000). It is used as the target of the easing step and as a fill value
        // in the rectangle buffers.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Delay slot of the next jal, which saves the second sub_004127D8 result in s4. s5 and s4
        // are each tested for zero before every use.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // jal 0x3fe098 (sub_003FE098)
        ctx->SetU64(31, 0x002FDE00ul);  // return address
        // a0 = sp, so sub_003FE098 works on the bottom of this frame. The same address is passed
        // again to sub_003FE168 and sub_0040B620.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003FE098(ctx, ram);
        // f23 = 0.3 (upper half 0x3E99 ORed with 0x999A). It scales both the easing step and the
        // second rectangle's half-extent.
        ctx->SetS32(1, 1050214400);
        ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        // f22 = 0.5, the centre coordinate of the rectangle built in the s4 branch.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(22, ctx->GetU32(1));
        // s6, s3, s2 and s1 point at stack slots sp+176, sp+192, sp+224 and sp+256. Being
        // callee-saved, they survive the indirect calls inside the loop.
        ctx->SetS32(22, (int)((ctx->GetS32(29)) + 176));
        ctx->SetS32(19, (int)((ctx->GetS32(29)) + 192));
        ctx->SetS32(18, (int)((ctx->GetS32(29)) + 224));
        ctx->SetS32(17, (int)((ctx->GetS32(29)) + 256));
        // v0 = base used by the first load of the loop body. It is reset at the end of each pass
        // because the calls overwrite v0.
        ctx->SetS32(2, 4849664);

        // Holds the bgez s7 result. s7 starts at 1 and is decremented only when the scale factor
        // has reached its limit, so the loop ends on the second such pass.
        bool p;
        do
        {
            // lw a1, 1800(v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0x708u)));
            // lw v0, 0x0(a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 0x0u)));
            // lh a0, 56(v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 0x38u)));
            // lw v1, 60(v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0x3Cu)));

            {
                // The target is captured from v1 before the delay-slot addu changes a0. The call
                // gets a0 = object pointer plus the signed 16-bit adjustment read at offset 56 of
                // the object's table.
                uint target = ctx->GetU32(3);
                // jalr v1
                ctx->SetU64(31, 0x002FDE40ul);  // return address
                // addu a0, a1, a0
                ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                // Calls through the table entry at offset 60 of the table whose address is the
                // first word of the object stored at base+0x708.
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // lw a2, 1832(fp)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + 0x728u)));
            // daddu a1, $0, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // lw v1, 0x0(a2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6)) + 0x0u)));
            // lh a0, 144(v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x90u)));
            // lw v0, 148(v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x94u)));

            {
                // Same table pattern on the object at fp+0x728, using entries 144/148 with a1 = 0.
                // Its v0 result becomes s0, the object used for the rest of this pass.
                uint target = ctx->GetU32(2);
                // jalr v0
                ctx->SetU64(31, 0x002FDE5Cul);  // return address
                // addu a0, a2, a0
                ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // daddu s0, v0, $0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // jal 0x3fe168 (sub_003FE168)
            ctx->SetU64(31, 0x002FDE6Cul);  // return address
            // daddu $5, $16, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_003FE168 receives the stack buffer (a0 = sp) and the object just returned (a1 =
            // s0).
            sub_003FE168(ctx, ram);
            // This block runs only when the first handle (s5) is non-zero.
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                // lw a0, 20(s5)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(21)) + 0x14u)));
                // a3 takes the word at s5+20. When that word is zero, the nested branch falls back
                // to the word at offset 20 of the pointer at s5+24, or to 0 when that pointer is
                // also zero.
                bool t0 = !((ctx->GetU64(4) == ctx->GetU64(0)));
                // daddu a3, a0, $0
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                if (!t0)
                {
                    // lw v0, 24(s5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(21)) + 0x18u)));
                    bool t1 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // daddu a3, $0, $0
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!t1)
                    {
                        // lw a3, 20(v0)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0x14u)));
                    }
                }

                // lw v1, 76(a3)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)) + 0x4Cu)));
                // daddu $5, $16, $0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // daddu $6, $0, $0
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // lh a0, 16(v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x10u)));
                // lw v0, 20(v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x14u)));

                {
                    // Calls a3's method through the table at a3+76 (entries 16/20), with a1 = s0
                    // and a2 = 0.
                    uint target = ctx->GetU32(2);
                    // jalr v0
                    ctx->SetU64(31, 0x002FDEACul);  // return address
                    // addu a0, a3, a0
                    ctx->SetS32(4, (int)((ctx->GetS32(7)) + (ctx->GetS32(4))));
                    // Through the table at s0+0x60, entries 408/412, a call is set up with a1 =
                    // sp+160 (0,0), a2 = sp+176 (1,1), a3 = sp+192 (0,1), t0 = sp+208 (1,0), t1 =
                    // sp+224 (four 1.0 values) and f12 = 0.
                    Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // lw v1, 96(s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0x60u)));
                // addiu a1, $29, 160
                ctx->SetS32(5, (int)((ctx->GetS32(29)) + 160));
                // mtc1 $0, $f12
                ctx->SetFpuBits(12, ctx->GetU32(0));
                // daddu a2, s6, $0
                ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                // lh a0, 408(v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x198u)));
                // daddu a3, s3, $0
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                // swc1 $f12, 160($29)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xA0u), ctx->GetFpuBits(12));
                // addiu t0, $29, 208
                ctx->SetS32(8, (int)((ctx->GetS32(29)) + 208));
                // swc1 $f12, 164($29)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xA4u), ctx->GetFpuBits(12));
                // addu a0, s0, a0
                ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
                // swc1 $f20, 176($29)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xB0u), ctx->GetFpuBits(20));
                // swc1 $f20, 4(s6)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(22)) + 0x4u), ctx->GetFpuBits(20));
                // swc1 $f12, 192($29)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xC0u), ctx->GetFpuBits(12));
                // swc1 $f20, 4(s3)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19)) + 0x4u), ctx->GetFpuBits(20));
                // swc1 $f20, 208($29)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xD0u), ctx->GetFpuBits(20));
                // swc1 $f12, 212($29)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xD4u), ctx->GetFpuBits(12));
                // swc1 $f20, 224($29)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xE0u), ctx->GetFpuBits(20));
                // swc1 $f20, 4(s2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18)) + 0x4u), ctx->GetFpuBits(20));
                // swc1 $f20, 0x8(s2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18)) + 0x8u), ctx->GetFpuBits(20));
                // swc1 $f20, 0xc(s2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18)) + 0xCu), ctx->GetFpuBits(20));
                // lw v0, 412(v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x19Cu)));

                {
                    // The target is read before the delay-slot write of t1, so the order of these
                    // two lines does not matter to the call.
                    uint target = ctx->GetU32(2);
                    // jalr v0
                    ctx->SetU64(31, 0x002FDF08ul);  // return address
                    // Delay slot: t1 = s2 (sp+224), the fifth pointer argument, holding four 1.0
                    // values.
                    ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
            }

            {
                // This block runs only for the second handle (s4). a2 is reloaded in either case,
                // because code after the block uses a2 for the final table call.
                bool t0 = ctx->GetU64(20) == ctx->GetU64(0);
                // lw a2, 1832(fp)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + 0x728u)));
                // Same a3 selection as the s5 branch, with offsets 20 and 24 read from s4.
                if (!t0)
                {
                    // lw a0, 20(s4)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + 0x14u)));
                    bool t1 = !((ctx->GetU64(4) == ctx->GetU64(0)));
                    // daddu a3, a0, $0
                    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!t1)
                    {
                        // lw v0, 24(s4)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20)) + 0x18u)));
                        bool t2 = (ctx->GetU64(2) == ctx->GetU64(0));
                        // daddu a3, $0, $0
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!t2)
                        {
                            // lw a3, 20(v0)
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0x14u)));
                        }
                    }

                    // lw v1, 76(a3)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)) + 0x4Cu)));
                    // daddu $5, $16, $0
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // daddu $6, $0, $0
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // lh a0, 16(v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x10u)));
                    // lw v0, 20(v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x14u)));

                    {
                        uint target = ctx->GetU32(2);
                        // jalr v0
                        ctx->SetU64(31, 0x002FDF48ul);  // return address
                        // addu a0, a3, a0
                        ctx->SetS32(4, (int)((ctx->GetS32(7)) + (ctx->GetS32(4))));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // f0 gets a second float constant from $at. Multiplied by the scale factor, it
                    // gives the vertical half-extent of the rectangle.
                    ctx->SetS32(1, 1046151168);
                    ctx->SetU64(1, ctx->GetU64(1) | 28088ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // mul.s $f1, $f21, $f23
                    ctx->F[1] = Ps2Float.Mul(ctx->F[21], ctx->F[23]);
                    // lw v1, 96(s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0x60u)));
                    // addiu a1, $29, 160
                    ctx->SetS32(5, (int)((ctx->GetS32(29)) + 160));
                    // mul.s $f0, $f21, $f0
                    ctx->F[0] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
                    // a2 = sp+176, the slot that receives the larger x value.
                    ctx->SetS32(6, (int)((ctx->GetS32(29)) + 176));
                    // add.s $f3, $f1, $f22
                    ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[22]);
                    // lh a0, 408(v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x198u)));
                    // sub.s $f1, $f22, $f1
                    ctx->F[1] = Ps2Float.Sub(ctx->F[22], ctx->F[1]);
                    // Stores integer zero at sp+192, so the a3 pair holds (0, 1.0) once 1.0 is
                    // written to its second word below.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xC0u), ctx->GetU32(0));
                    // add.s $f2, $f0, $f22
                    ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
                    // addu a0, s0, a0
                    ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
                    // sub.s $f0, $f22, $f0
                    ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[0]);
                    // swc1 $f3, 176($29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xB0u), ctx->GetFpuBits(3));
                    // swc1 $f1, 160($29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xA0u), ctx->GetFpuBits(1));
                    // daddu a3, s3, $0
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    // swc1 $f2, 180($29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xB4u), ctx->GetFpuBits(2));
                    // t0 = sp+240, not the first branch's sp+208, which leaves that branch's slots
                    // untouched.
                    ctx->SetS32(8, (int)((ctx->GetS32(29)) + 240));
                    // swc1 $f0, 164($29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xA4u), ctx->GetFpuBits(0));
                    // swc1 $f20, 4(s3)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19)) + 0x4u), ctx->GetFpuBits(20));
                    // swc1 $f20, 240($29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xF0u), ctx->GetFpuBits(20));
                    // Zero at sp+244, so the t0 pair is (1.0, 0).
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0xF4u), ctx->GetU32(0));
                    // swc1 $f20, 256($29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x100u), ctx->GetFpuBits(20));
                    // swc1 $f20, 4(s1)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17)) + 0x4u), ctx->GetFpuBits(20));
                    // swc1 $f20, 0x8(s1)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17)) + 0x8u), ctx->GetFpuBits(20));
                    // swc1 $f20, 0xc(s1)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17)) + 0xCu), ctx->GetFpuBits(20));
                    // mtc1 $0, $f12
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    // lw v0, 412(v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x19Cu)));

                    {
                        // Same indirect call as the first branch, except that t1 = s1 (sp+256) is
                        // set in the delay slot.
                        uint target = ctx->GetU32(2);
                        // jalr v0
                        ctx->SetU64(31, 0x002FDFC8ul);  // return address
                        ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }

                    // a2 is reloaded after the calls, because the table read after this block goes
                    // through a2 and the calls may have changed it.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(30)) + 0x728u)));
                }
            }
            // daddu a1, s0, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // lw v1, 0x0(a2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6)) + 0x0u)));
            // lh a0, 152(v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 0x98u)));
            // lw v0, 156(v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 0x9Cu)));

            {
                // The object at fp+0x728 is called again through entries 152/156, with a1 = s0.
                uint target = ctx->GetU32(2);
                // jalr v0
                ctx->SetU64(31, 0x002FDFE4ul);  // return address
                // addu a0, a2, a0
                ctx->SetS32(4, (int)((ctx->GetS32(6)) + (ctx->GetS32(4))));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            // f0 = 0.99 (0x3F7D70A4). The compare is true while the scale factor is below 0.99.
            ctx->SetS32(1, 1065156608);
            ctx->SetU64(1, ctx->GetU64(1) | 28836ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
            // When the factor has reached 0.99, s7 is decremented and the factor is pinned to 1.0.
            // Starting from s7 = 1, two such passes occur before the loop exits.
            if (!ctx->Cop1Condition)
            {
                // daddiu s7, s7, -0x1
                ctx->SetS32(23, (int)((ctx->GetS32(23)) + (-1)));
                // Pins the scale to exactly 1.0, so the last two passes draw at full size.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(21, ctx->GetU32(1));
            }
            else
            {
                // sub.s $f0, $f20, $f21
                ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
                // mul.s $f0, $f0, $f23
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                // add.s $f21, $f21, $f0
                ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
            }

            // The base is reset because the calls above overwrote v0. The object at base+0x708 is
            // used again through entries 64/68.
            ctx->SetS32(2, 4849664);
            // lw a1, 1800(v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0x708u)));
            // lw v0, 0x0(a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 0x0u)));
            // lh a0, 64(v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 0x40u)));
            // lw v1, 68(v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0x44u)));

            {
                uint target = ctx->GetU32(3);
                // jalr v1
                ctx->SetU64(31, 0x002FE038ul);  // return address
                // addu a0, a1, a0
                ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                // This call pairs with the entry 56/60 call at the top of the pass. Both go to the
                // same object.
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            // bgez s7
            p = (ctx->GetS64(23)) >= (0L);
            // Delay slot of bgez. It runs whether or not the loop continues, so v0 is ready for
            // the next pass's first load.
            ctx->SetS32(2, 4849664);
        }
        while (p);

        {
            // After the loop, each handle that was non-zero is passed to sub_004525B8, s5 first,
            // then s4.
            bool t0 = ctx->GetU64(21) == ctx->GetU64(0);
            if (!t0)
            {
                // jal 0x4525b8 (sub_004525B8)
                ctx->SetU64(31, 0x002FE050ul);  // return address
                // daddu a0, s5, $0
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_004525B8(ctx, ram);
            }
            // a0 is set to sp before the s4 test. Inside the branch it is set to sp again after
            // the call, because that call may change a0, and sub_0040B620 needs a0 = sp.
            bool t1 = ctx->GetU64(20) == ctx->GetU64(0);
            // daddu a0, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!t1)
            {
                // jal 0x4525b8 (sub_004525B8)
                ctx->SetU64(31, 0x002FE060ul);  // return address
                // daddu a0, s4, $0
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_004525B8(ctx, ram);

                // daddu a0, $29, $0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
        }

        // jal 0x40b620 (sub_0040B620)
        ctx->SetU64(31, 0x002FE06Cul);  // return address
        // Delay slot: a1 = 2 is the second argument to sub_0040B620, with a0 = sp.
        ctx->SetS32(5, 2);
        sub_0040B620(ctx, ram);
        // The epilogue restores the 128-bit s0-s7 and fp from the same frame offsets the prologue
        // used. It must run before sp is raised.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1A0u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x190u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x180u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x170u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x160u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x150u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x140u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x130u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 0x120u)));
        // ld $31, 272($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 0x110u)));
        // Restores f20-f23 from their saved 32-bit slots, which also undoes the changes the loop
        // made to the scale factor and the constants.
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1C8u)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1C0u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1B8u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 0x1B0u)));
        // daddiu sp, sp, 0x1d0
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 464));
        // jr $31
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
