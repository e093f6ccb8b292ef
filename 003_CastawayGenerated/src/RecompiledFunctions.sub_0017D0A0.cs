using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Holds recompiled MIPS routines. Each method runs one guest function against the shared
/// CpuContext and guest RAM, and the instruction each statement implements is noted above it.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs: $4 points to an object whose word at +28 gives a base address, $5 to an x,y,z float
    /// position, and $6 to a three-float output. The routine zeroes the output, then has
    /// sub_00181CE8 work on a 12-slot stack table. For each listed record it adds (position -
    /// record) * k / |position - record|², so each pull shrinks as 1/distance. Here k is the slot's
    /// float times the weighted sum of the record's floats at +16..+24 times its float at +12.
    /// Example: a delta of (3,4,0) gives |d|² = 25, and the added vector has length 5k/25 = k/5.
    /// The 208-byte frame holds saved $s0-$s3 and $31 at 0x80..0xcf, the table at sp+16..111, and
    /// scratch at sp+0..11 and sp+0x70..0x7b.
    /// </summary>
    public static unsafe void sub_0017D0A0(CpuContext* ctx, byte* ram)
    {
#pragma warning disable CS0164,CS0219
        // This return happens before the frame is allocated, so an early exit leaves $29 and the
        // guest stack unchanged.
        if (RuntimeDispatcher.CheckEntry(0x17D0A0u, ctx, ram)) return;
        // 0x0017d0a0: addiu $29, $29, -0xd0
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // 0x0017d0a4: lui $1, 0xbf80
        ctx->SetS32(1, -1082130432);
        // 0x0017d0a8: mtc1 $1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0x0017d0ac: sq $s0, 0xc0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(16));
        // 0x0017d0b0: addiu $3, $29, 0x10
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        // 0x0017d0b4: sq $s1, 0xb0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(17));
        // 0x0017d0b8: addu $16, $6, $0
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x0017d0bc: sq $s2, 0xa0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(18));
        // 0x0017d0c0: addu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0017d0c4: sq $s3, 0x90($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(19));
        // 0x0017d0c8: addu $18, $3, $0
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        // 0x0017d0cc: sd $31, 0x80($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU64(31));
        // 0x0017d0d0: addiu $5, $0, 0xb
        ctx->SetS32(5, 11);
        // 0x0017d0d4: sw $0, 0x8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        // 0x0017d0d8: sw $0, 0x4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
        // 0x0017d0dc: sw $0, 0x0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 0x0017d0e0: ldl $2, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
        // 0x0017d0e4: ldr $2, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // 0x0017d0e8: lw $6, 0x8($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
        // 0x0017d0ec: sdl $2, 0x7($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7U);
        // 0x0017d0f0: sdr $2, 0x0($16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
        // 0x0017d0f4: sw $6, 0x8($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(6));
        // 0x0017d0f8: lw $2, 0x1c($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28U));
        // 0x0017d0fc: addu $6, $7, $0
        ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
        // 0x0017d100: addiu $9, $0, -0x1
        ctx->SetS32(9, -1);
        // 0x0017d104: addiu $8, $0, -0x1
        ctx->SetS32(8, -1);
        // 0x0017d108: addiu $19, $2, 0x30
        ctx->SetS32(19, ctx->GetS32(2) + 48);
        // The branch test is taken before the delay-slot add to $3, and that add runs on every
        // pass, including the one that exits.
        bool b;
        // Runs exactly 12 times: $5 counts from 11 down and the loop ends once it equals $8 (-1).
        // Each 8-byte slot gets id -1 as a halfword at +0 and $f0's bits at +4. Slots the callee
        // leaves alone therefore read as list terminators below.
        do
        {
            // 0x0017d10c: sh $9, 0x0($3)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(9));
            // 0x0017d110: addiu $5, $5, -0x1
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            // 0x0017d114: swc1 $f0, 0x4($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4U, ctx->GetFpuBits(0));
            // 0x0017d118: bne $5, $8, 0x0017d10c
            b = ctx->GetU64(5) != ctx->GetU64(8);
            // 0x0017d11c: addiu $3, $3, 0x8
            ctx->SetS32(3, ctx->GetS32(3) + 8);
        } while (b);
        // 0x0017d120: lw $4, 0x1c($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28U));
        // 0x0017d124: addu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 0x0017d128: addu $7, $18, $0
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        // 0x0017d12c: jal 0x00181ce8
        ctx->SetU64(31, 0x17D134UL);
        // 0x0017d130: addiu $4, $4, 0x18
        ctx->SetS32(4, ctx->GetS32(4) + 24);
        // $31 and the delay-slot $4 += 24 are set before the call, so the callee sees $4 =
        // base+24, $5 = position and $7 = table base. Afterwards this routine relies on $16-$18
        // surviving the call, as the MIPS ABI requires of $s registers. $16 holds the output
        // pointer.
        sub_00181CE8(ctx, ram);
        // 0x0017d134: lh $3, 0x10($29)
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16U));
        // 0x0017d138: addiu $2, $0, -0x1
        ctx->SetS32(2, -1);
        // 0x0017d13c: beql $3, $2
        bool c = ctx->GetU64(3) == ctx->GetU64(2);
        // 0x0017d140: addu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // If slot 0's id is -1 the table is empty, and the output keeps the zeros written on
        // entry.
        if (!c)
        {
            // 0x0017d144: mtc1 $0, $f12
            ctx->SetFpuBits(12, ctx->GetU32(0));
            // 0x0017d148: addu $7, $18, $0
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            // 0x0017d14c: lui $1, 0x3e80
            ctx->SetS32(1, 1050214400);
            // 0x0017d150: ori $1, $1, 0x999a
            ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
            // 0x0017d154: mtc1 $1, $f15
            ctx->SetFpuBits(15, ctx->GetU32(1));
            // 0x0017d158: addiu $6, $0, -0x1
            ctx->SetS32(6, -1);
            // 0x0017d15c: lui $1, 0x3f20
            ctx->SetS32(1, 1058471936);
            // 0x0017d160: ori $1, $1, 0xa3d
            ctx->SetU64(1, ctx->GetU64(1) | 2621UL);
            // 0x0017d164: mtc1 $1, $f14
            ctx->SetFpuBits(14, ctx->GetU32(1));
            // 0x0017d168: addiu $4, $29, 0x14
            ctx->SetS32(4, ctx->GetS32(29) + 20);
            // 0x0017d16c: lui $1, 0x3d8f
            ctx->SetS32(1, 1038155776);
            // 0x0017d170: ori $1, $1, 0x478e
            ctx->SetU64(1, ctx->GetU64(1) | 18350UL);
            // 0x0017d174: mtc1 $1, $f13
            ctx->SetFpuBits(13, ctx->GetU32(1));
            // 0x0017d178: sll $2, $3, 5
            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 5));
            // Walks the slots in order until 12 have been seen ($5) or an id equals -1 ($6). $7
            // tracks the current slot's id and $4 its float at +4, and both step by 8 each pass.
            // An id selects the 32-byte record at base+48+id*32 (id<<5), so id 3 gives base+144.
            bool f;
            // A record whose float at +8 is below zero is still counted in $5 but adds nothing to
            // the output.
            do
            {
                // 0x0017d17c: addu $3, $19, $2
                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(2));
                // 0x0017d180: lwc1 $f5, 0x8($3)
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                // 0x0017d184: c.le.s $f12, $f5
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[5]);
                // 0x0017d188: bc1f
                if (!ctx->Cop1Condition)
                {
                    // 0x0017d18c: addiu $5, $5, 0x1
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                }
                else
                {
                    // 0x0017d190: lwc1 $f0, 0x0($17)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // 0x0017d194: lwc1 $f2, 0x4($17)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                    // 0x0017d198: lwc1 $f3, 0x0($3)
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // 0x0017d19c: lwc1 $f4, 0x4($3)
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                    // 0x0017d1a0: sub.s $f10, $f0, $f3
                    ctx->F[10] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    // 0x0017d1a4: lwc1 $f1, 0x8($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    // 0x0017d1a8: sub.s $f9, $f2, $f4
                    ctx->F[9] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                    // 0x0017d1ac: sub.s $f8, $f1, $f5
                    ctx->F[8] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                    // 0x0017d1b0: mul.s $f0, $f10, $f10
                    ctx->F[0] = Ps2Float.Mul(ctx->F[10], ctx->F[10]);
                    // 0x0017d1b4: swc1 $f10, 0x0($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(10));
                    // 0x0017d1b8: mul.s $f2, $f9, $f9
                    ctx->F[2] = Ps2Float.Mul(ctx->F[9], ctx->F[9]);
                    // 0x0017d1bc: swc1 $f9, 0x4($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(9));
                    // 0x0017d1c0: mul.s $f1, $f8, $f8
                    ctx->F[1] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
                    // 0x0017d1c4: add.s $f0, $f0, $f2
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    // 0x0017d1c8: add.s $f11, $f0, $f1
                    ctx->F[11] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // 0x0017d1cc: c.lt.s $f12, $f11
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[11]);
                    // 0x0017d1d0: bc1f
                    bool d = !ctx->Cop1Condition;
                    // 0x0017d1d4: swc1 $f8, 0x8($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetFpuBits(8));
                    // A squared distance of zero, with the position exactly on the record, is
                    // skipped. The divide below therefore always has a positive divisor. The delta
                    // is stored at sp+0..11 whether or not it is used.
                    if (!d)
                    {
                        // 0x0017d1d8: lwc1 $f1, 0x10($3)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
                        // 0x0017d1dc: addiu $2, $3, 0x10
                        ctx->SetS32(2, ctx->GetS32(3) + 16);
                        // 0x0017d1e0: lwc1 $f2, 0x4($2)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                        // 0x0017d1e4: mul.s $f1, $f1, $f15
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[15]);
                        // 0x0017d1e8: lwc1 $f3, 0x8($2)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                        // 0x0017d1ec: mul.s $f2, $f2, $f14
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[14]);
                        // 0x0017d1f0: lwc1 $f0, 0x0($4)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        // 0x0017d1f4: mul.s $f3, $f3, $f13
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[13]);
                        // 0x0017d1f8: lwc1 $f7, 0xc($3)
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12U));
                        // 0x0017d1fc: lwc1 $f6, 0x0($16)
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // 0x0017d200: add.s $f1, $f1, $f2
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                        // 0x0017d204: lwc1 $f5, 0x4($16)
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                        // 0x0017d208: lwc1 $f4, 0x8($16)
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                        // 0x0017d20c: add.s $f1, $f1, $f3
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        // 0x0017d210: mul.s $f0, $f0, $f1
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        // 0x0017d214: mul.s $f0, $f0, $f7
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                        // 0x0017d218: div.s $f0, $f0, $f11
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[11]);
                        // 0x0017d220: mul.s $f1, $f8, $f0
                        ctx->F[1] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                        // 0x0017d224: mul.s $f2, $f10, $f0
                        ctx->F[2] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);
                        // 0x0017d228: mul.s $f0, $f9, $f0
                        ctx->F[0] = Ps2Float.Mul(ctx->F[9], ctx->F[0]);
                        // 0x0017d22c: add.s $f4, $f4, $f1
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                        // 0x0017d230: swc1 $f1, 0x78($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120U, ctx->GetFpuBits(1));
                        // 0x0017d234: add.s $f6, $f6, $f2
                        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
                        // 0x0017d238: swc1 $f2, 0x70($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetFpuBits(2));
                        // 0x0017d23c: add.s $f5, $f5, $f0
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                        // 0x0017d240: swc1 $f0, 0x74($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116U, ctx->GetFpuBits(0));
                        // 0x0017d244: swc1 $f4, 0x8($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetFpuBits(4));
                        // 0x0017d248: swc1 $f6, 0x0($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(6));
                        // 0x0017d24c: swc1 $f5, 0x4($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetFpuBits(5));
                    }
                    // 0x0017d298: addiu $5, $5, 0x1
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                }
                // 0x0017d29c: addiu $7, $7, 0x8
                ctx->SetS32(7, ctx->GetS32(7) + 8);
                // 0x0017d2a0: slti $2, $5, 0xc
                ctx->SetU64(2, ctx->GetS64(5) < 12L ? 1UL : 0UL);
                // 0x0017d2a4: beq $2, $0
                bool e = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0017d2a8: addiu $4, $4, 0x8
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                // $4 and $7 have already advanced in the delay slot. Stopping after the 12th slot
                // keeps the next id read from landing at sp+112, just past the table.
                if (e) break;
                // 0x0017d2ac: lh $3, 0x0($7)
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
                // 0x0017d2b0: bnel $3, $6
                f = ctx->GetU64(3) != ctx->GetU64(6);
                // 0x0017d2b4: sll $2, $3, 5
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 5));
            } while (f);
        }
        // 0x0017d328: lq $16, 0xc0($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
        // 0x0017d32c: lq $17, 0xb0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        // 0x0017d330: lq $18, 0xa0($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        // 0x0017d334: lq $19, 0x90($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        // 0x0017d338: ld $31, 0x80($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128U));
        // 0x0017d33c: jr $31
        // 0x0017d340: addiu $29, $29, 0xd0  (delay slot)
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Runs after $16-$19 and $31 are reloaded and $29 is restored, so the dispatcher receives
        // the caller's return address and stack pointer.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
