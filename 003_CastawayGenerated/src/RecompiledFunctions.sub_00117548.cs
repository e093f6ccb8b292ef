using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x00117548.</summary>
    public static void sub_00117548(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this address itself, the body is skipped before any frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x00117548, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(-96))); // 00117548 [EE ] addiu r29, r29, -0x60
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 48u), ctx->GetVec(17)); // 0011754c [EE ] sq r17, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32u), ctx->GetVec(18)); // 00117550 [EE ] sq r18, 0x20(r29)
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)))); // 00117554 [EE ] daddu r17, r4, zero
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16u), ctx->GetVec(19)); // 00117558 [EE ] sq r19, 0x10(r29)
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)))); // 0011755c [EE ] daddu r18, r5, zero
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 80u), ctx->GetFpuBits(20)); // 00117560 [EE ] swc1 $f20, 0x50(r29)
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0)))); // 00117564 [EE ] daddu r19, r6, zero
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 64u), ctx->GetVec(16)); // 00117568 [EE ] sq r16, 0x40(r29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // 0011756c [EE ] sd r31, 0x0(r29)
        // f20 starts at +0.0 from all-zero bits, and that is the value used when any lookup fails.
        ctx->SetFpuBits(20, ctx->GetU32(0)); // 00117570 [EE ] mtc1 zero, $f20
        ctx->SetU64(31, 0x0011757Cul); // 00117574 [EE ] jal 0x00121230
        // This store sits in the call's delay slot, so f21 is saved before the callee can change
        // it.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 88u), ctx->GetFpuBits(21)); // 00117578 [EE ] swc1 $f21, 0x58(r29)
        sub_00121230(ctx, ram);
        // This copy sits in the branch delay slot, so it runs whether or not the branch is taken.
        // Every early exit therefore leaves f6 equal to f20.
        ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // 00117580 [EE ] mov.s $f6, $f20
        // A zero result from any call in this chain skips the remaining lookups and keeps f20 at
        // zero.
        if (!(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)))) // 0011757c [EE ] beq v0, zero, 0x00117618
        {
            ctx->SetU64(31, 0x0011758Cul); // 00117584 [EE ] jal 0x001dcba0
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + 144u))))); // 00117588 [EE ] lw a0, 0x90(r17)
            sub_001DCBA0(ctx, ram);
            ctx->SetU64(31, 0x00117594ul); // 0011758c [EE ] jal 0x0024d730
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))); // 00117590 [EE ] daddu a0, v0, zero
            sub_0024D730(ctx, ram);
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))); // 00117594 [EE ] daddu s0, v0, zero
            ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // 0011759c [EE ] mov.s $f6, $f20
            if (!(ctx->GetU64(16) == (ulong)(ctx->GetU64(0)))) // 00117598 [EE ] beq s0, zero, 0x00117618
            {
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 80u))))); // 001175a0 [EE ] lw v1, 0x50(s0)
                // lh sign-extends, so the object adjustment read from the table can be negative.
                ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 16u)))); // 001175a4 [EE ] lh a0, 0x10(v1)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 20u))))); // 001175a8 [EE ] lw v0, 0x14(v1)
                // The target is captured before a0 is rewritten in the delay slot. a0 = s0 plus
                // that offset is the adjusted object passed to the handler.
                uint _jmp1 = (uint)((uint)(ctx->GetU32(2))); // 001175ac [EE ] jalr ra, v0
                ctx->SetU64(31, 0x001175B4ul); // 001175ac [EE ] jalr ra, v0
                ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))); // 001175b0 [EE ] addu a0, s0, a0
                RuntimeDispatcher.CallIndirect(_jmp1, ctx, ram); // 001175ac [EE ] jalr ra, v0
                ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // 001175b8 [EE ] mov.s $f6, $f20
                if (!(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)))) // 001175b4 [EE ] beq v0, zero, 0x00117618
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))))); // 001175bc [EE ] lw v0, 0x0(r17)
                    ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 560u)))); // 001175c0 [EE ] lh a0, 0x230(v0)
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 564u))))); // 001175c4 [EE ] lw v1, 0x234(v0)
                    uint _jmp2 = (uint)((uint)(ctx->GetU32(3))); // 001175c8 [EE ] jalr ra, v1
                    ctx->SetU64(31, 0x001175D0ul); // 001175c8 [EE ] jalr ra, v1
                    ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + (int)(ctx->GetS32(4)))); // 001175cc [EE ] addu a0, s1, a0
                    RuntimeDispatcher.CallIndirect(_jmp2, ctx, ram); // 001175c8 [EE ] jalr ra, v1
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 80u))))); // 001175d0 [EE ] lw v1, 0x50(s0)
                    // The first float result is kept in f21 before the next call overwrites f0.
                    ctx->SetFpuBits(21, ctx->GetFpuBits(0)); // 001175d4 [EE ] mov.s $f21, $f0
                    ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 16u)))); // 001175d8 [EE ] lh a0, 0x10(v1)
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 20u))))); // 001175dc [EE ] lw v0, 0x14(v1)
                    uint _jmp3 = (uint)((uint)(ctx->GetU32(2))); // 001175e0 [EE ] jalr ra, v0
                    ctx->SetU64(31, 0x001175E8ul); // 001175e0 [EE ] jalr ra, v0
                    ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)))); // 001175e4 [EE ] addu a0, s0, a0
                    RuntimeDispatcher.CallIndirect(_jmp3, ctx, ram); // 001175e0 [EE ] jalr ra, v0
                    ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // 001175ec [EE ] mov.s $f6, $f20
                    if (!(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)))) // 001175e8 [EE ] beq v0, zero, 0x00117618
                    {
                        // The object returned by the previous call is followed through its 0x5f0
                        // field to a second object, and that object's handler gives the value
                        // compared against f21.
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 1520u))))); // 001175f0 [EE ] lw a1, 0x5f0(v0)
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))))); // 001175f4 [EE ] lw v0, 0x0(a1)
                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 560u)))); // 001175f8 [EE ] lh a0, 0x230(v0)
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 564u))))); // 001175fc [EE ] lw v1, 0x234(v0)
                        uint _jmp4i = (uint)((uint)(ctx->GetU32(3))); // 00117600 [EE ] jalr ra, v1
                        ctx->SetU64(31, 0x00117608ul); // 00117600 [EE ] jalr ra, v1
                        ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4)))); // 00117604 [EE ] addu a0, a1, a0
                        RuntimeDispatcher.CallIndirect(_jmp4i, ctx, ram); // 00117600 [EE ] jalr ra, v1
                        // f20 becomes f21 - f0 only when the second result is strictly smaller, so
                        // it never goes negative: 5 and 3 give 2, while 5 and 6 leave it at 0.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]); // 00117608 [EE ] c.lt.s $f0, $f21
                        if (ctx->Cop1Condition)
                        {
                            ctx->F[20] = Ps2Float.Sub(ctx->F[21], ctx->F[0]); // 00117610 [EE ] sub.s $f20, $f21, $f0
                        }
                        ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // 00117614 [EE ] mov.s $f6, $f20
                    }
                }
            }
        }
        // This is the upper half of a float bit pattern, loaded into f1 as the starting minimum.
        // Only values strictly below it can become the minimum.
        ctx->SetS32(1, unchecked((int)(1106247680))); // 00117618 [EE ] lui at, 0x41f0
        ctx->SetFpuBits(1, ctx->GetU32(1)); // 0011761c [EE ] mtc1 at, $f1
        // a1 is not written again, so the final handler receives s3 + 0x30 as its second argument.
        ctx->SetS32(5, (int)((int)(ctx->GetS32(19)) + (int)(48))); // 00117620 [EE ] addiu a1, s3, 0x30
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + 1756u))); // 00117624 [EE ] lwc1 $f5, 0x6dc(r17)
        ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + (int)(1752))); // 00117628 [EE ] addiu a0, r17, 0x6d8
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + 1764u))); // 0011762c [EE ] lwc1 $f4, 0x6e4(r17)
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))); // 00117630 [EE ] daddu a3, zero, zero
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + 1752u))); // 00117634 [EE ] lwc1 $f3, 0x6d8(r17)
        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))); // 00117638 [EE ] daddu v1, zero, zero
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17)) + 1760u))); // 0011763c [EE ] lwc1 $f2, 0x6e0(r17)
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + 700u))))); // 00117640 [EE ] lw a2, 0x2bc(r18)
        ctx->SetS32(9, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + 696u))))); // 00117644 [EE ] lw t1, 0x2b8(r18)
        ctx->SetS32(8, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + 704u))))); // 00117648 [EE ] lw t0, 0x2c0(r18)
        /* Do-while loop */
        do
        {
            // Scans the four floats at r17+0x6d8..0x6e4 for the smallest one below the threshold
            // in f1, and a3 keeps its index. The test is strict, so ties keep the earlier index:
            // 9, 4, 4, 6 gives a3 = 1. If no value is below the threshold, a3 stays 0.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4))))); // 0011764c [EE ] lwc1 $f0, 0x0(a0)
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // 00117650 [EE ] c.lt.s $f0, $f1
            if (!ctx->Cop1Condition) // 00117654 [EE ] bc1fl 0x00117668
            {
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(1))); // 00117658 [EE ] addiu v1, v1, 0x1
            }
            else
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(0)); // 0011765c [EE ] mov.s $f1, $f0
                ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0)))); // 00117660 [EE ] daddu a3, v1, zero
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(1))); // 00117664 [EE ] addiu v1, v1, 0x1
            }
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 4) ? 1u : 0)); // 00117668 [EE ] sltiu v0, v1, 0x4
            // This runs on every pass, including the last, and the loop always makes exactly four
            // passes.
            ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(4)));
        } while (!(ctx->GetU64(2) == (ulong)(ctx->GetU64(0))));
        // Maps the minimum's index to a parity flag in v0: index 0 or 2 gives 1, index 1 or 3
        // gives 0. The values 2 and 3 stored on the way are always overwritten.
        ctx->SetS32(2, (int)(1));
        bool isFirst = ctx->GetU64(7) == (ulong)(ctx->GetU64(2));
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(7)) < 2) ? 1u : 0));
        if (!isFirst)
        {
            bool atLeastTwo = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
            ctx->SetS32(2, (int)(2));
            if (!atLeastTwo)
            {
                bool isZero = ctx->GetU64(7) == (ulong)(ctx->GetU64(0));
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                if (isZero)
                {
                    ctx->SetS32(2, (int)(1));
                }
            }
            else
            {
                bool notSecond = !(ctx->GetU64(7) == (ulong)(ctx->GetU64(2)));
                ctx->SetS32(2, (int)(3));
                if (notSecond)
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                }
                else
                {
                    ctx->SetS32(2, (int)(1));
                }
            }
        }
        else
        {
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        }
        // f0 gets the absolute difference of block elements 1 and 3, and f1 that of elements 0 and
        // 2. The sign test below uses the raw f5 and f4.
        ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[4]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
        bool a2Zero = ctx->GetU64(6) == (ulong)(ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Abs(ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[4]);
        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(3, (int)(1));
        }
        bool lessSet = !(ctx->GetU64(3) == (ulong)(ctx->GetU64(0)));
        bool t1Set = !(ctx->GetU64(9) == (ulong)(ctx->GetU64(0)));
        bool secondCall = !t1Set && a2Zero && !lessSet;
        // |f5 - f4| joins the sum only when f5 < f4 holds exactly when a2 is zero. |f3 - f2| is
        // then added only for an even minimum index, and only when f3 >= f2 holds exactly when t1
        // is nonzero.
        if (lessSet == a2Zero)
        {
            bool skip = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            if (!skip)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)(1));
                }
                if ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))) == t1Set)
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                }
            }
        }
        else
        {
            bool skip = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
            if (!skip)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)(1));
                }
                if ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))) == t1Set)
                {
                    // F[6] holds the same bits as F[20] here, because every path out of the lookup
                    // chain copies f20 into f6 after f20's last write. Both choices give the same
                    // sum.
                    ctx->F[0] = Ps2Float.Add(ctx->F[secondCall ? 6 : 20], ctx->F[1]);
                }
            }
        }
        // This float bit pattern is the scale factor, and the handler receives f0 multiplied by it
        // in f12.
        ctx->SetS32(1, unchecked((int)(1031798784)));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(8)) + 16u))));
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(8)) + 20u)))));
        uint _jmp5i = (uint)((uint)(ctx->GetU32(2)));
        // The link value differs by path, but r31 is reloaded from the stack before returning.
        ctx->SetU64(31, secondCall ? 0x00117834ul : 0x001177ECul);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(_jmp5i, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 48u))); // 00117838 [EE ] lq r17, 0x30(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32u))); // 0011783c [EE ] lq r18, 0x20(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16u))); // 00117840 [EE ] lq r19, 0x10(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29))))); // 00117844 [EE ] ld r31, 0x0(r29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 88u))); // 00117848 [EE ] lwc1 $f21, 0x58(r29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 80u))); // 0011784c [EE ] lwc1 $f20, 0x50(r29)
        // The frame is released before OnReturn so that sp matches its value on entry.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
