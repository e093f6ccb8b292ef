using System.Numerics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <remarks>Address: 0x0017E4B8, Size: 0x180</remarks>
    public static void sub_0017E4B8(CpuContext* ctx, byte* ram)
    {
        // Sets up the object at a0. It clears several tables, calls sub_003DB680 on s0+144 and on
        // s0+272, sets bit 0x200 at s0+116 and returns the object pointer in v0. If CheckEntry
        // reports the entry as handled, none of this runs.
        if (RuntimeDispatcher.CheckEntry(1565880u, ctx, ram)) return;

        // The 64-byte frame holds s0 at sp+48, s1 at sp+32 and ra at sp+16. sp+0..11 is the zeroed
        // scratch that gets copied into s0+336.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 1565904ul); // 0x0017E4D0
        // s0 is callee-saved, so it keeps the object pointer across sub_0017C920. Its old value
        // was saved above.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move s0, a0
        sub_0017C920(ctx, ram);
        // Each lui/addiu pair builds a 32-bit value: 75<<16 + 12328 = 0x4B3028 is stored at s0+24,
        // and 75<<16 + 12400 = 0x4B3070 at s0+0.
        ctx->SetS32(2, 4915200); // lui v0, 75
        ctx->SetS32(3, 4915200); // lui v1, 75
        ctx->SetS32(2, ctx->GetS32(2) + 12328); // addiu v0, v0, 12328
        ctx->SetS32(3, ctx->GetS32(3) + 12400); // addiu v1, v1, 12400
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2)); // sw v0, 0x0018(s0)
        ctx->SetS32(4, ctx->GetS32(16) + 336); // addiu a0, s0, 336
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw v1, 0x0000(s0)
        ctx->SetS32(6, ctx->GetS32(16) + 388); // addiu a2, s0, 388
        // a0 is s0+336 here, so these six stores clear s0+364 through s0+387.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0)); // sw zero, 0x001C(a0)
        ctx->SetS32(5, -1); // addiu a1, zero, -1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0)); // sw zero, 0x0020(a0)
        ctx->SetS32(2, 3); // addiu v0, zero, 3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0)); // sw zero, 0x0024(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0)); // sw zero, 0x0028(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0)); // sw zero, 0x002C(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(0)); // sw zero, 0x0030(a0)
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu v0, v0, -1
        while (true)
        {
            if (ctx->GetU64(2) == ctx->GetU64(5)) // bne v0, a1, -2 (0x0017e524)
                break;
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu v0, v0, -1
        }
        ctx->SetS32(5, ctx->GetS32(4) + 300); // addiu a1, a0, 300
        ctx->SetS32(2, ctx->GetS32(6) + 112); // addiu v0, a2, 112
        ctx->SetS32(3, 3); // addiu v1, zero, 3
        ctx->SetS32(8, ctx->GetS32(16) + 336); // addiu t0, s0, 336
        ctx->SetS32(4, ctx->GetS32(16) + 144); // addiu a0, s0, 144
        ctx->SetS32(17, ctx->GetS32(16) + 272); // addiu s1, s0, 272
        ctx->SetS32(7, -1); // addiu a3, zero, -1
        bool b;
        // Clears words 12 and 28 of four 32-byte entries starting at s0+500 (s0+388+112), so
        // offsets 512, 528 … 624 become zero. The stores after the loop clear s0+628 and s0+632.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0)); // sw zero, 0x000C(v0)
            ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu v1, v1, -1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0)); // sw zero, 0x001C(v0)
            // The counter drops before the test and v0 advances after it. The body therefore runs
            // 4 times (v1 = 3, 2, 1, 0; exit at -1), and v0 ends 128 bytes past its start.
            b = !(ctx->GetU64(3) == ctx->GetU64(7)); // bne v1, a3, -4 (0x0017e53c)
            ctx->SetS32(2, ctx->GetS32(2) + 32); // addiu v0, v0, 32
        } while (b);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 244u, ctx->GetU32(0)); // sw zero, 0x00F4(a2)
        ctx->SetS32(2, 3); // addiu v0, zero, 3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 240u, ctx->GetU32(0)); // sw zero, 0x00F0(a2)
        ctx->SetS32(3, -1); // addiu v1, zero, -1
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu v0, v0, -1
        while (true)
        {
            if (ctx->GetU64(2) == ctx->GetU64(3)) // bne v0, v1, -2 (0x0017e568)
                break;
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu v0, v0, -1
        }
        ctx->SetS32(2, ctx->GetS32(5) + 112); // addiu v0, a1, 112
        ctx->SetS32(3, 3); // addiu v1, zero, 3
        ctx->SetS32(6, -1); // addiu a2, zero, -1
        bool c;
        // Same pattern for the block at s0+636 (a0+300). Its entries start at s0+748, and the
        // stores after the loop clear s0+876 and s0+880.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0)); // sw zero, 0x000C(v0)
            ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu v1, v1, -1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0)); // sw zero, 0x001C(v0)
            c = !(ctx->GetU64(3) == ctx->GetU64(6)); // bne v1, a2, -4 (0x0017e584)
            ctx->SetS32(2, ctx->GetS32(2) + 32); // addiu v0, v0, 32
        } while (c);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 244u, ctx->GetU32(0)); // sw zero, 0x00F4(a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 240u, ctx->GetU32(0)); // sw zero, 0x00F0(a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw zero, 0x0008(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw zero, 0x0004(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw zero, 0x0000(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 364u, ctx->GetU32(0)); // sw zero, 0x016C(s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // ldl v0, 7(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr v0, 0(sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw v1, 8(sp)
        // The ldl/ldr and sdl/sdr pairs move 8 bytes without needing 8-byte alignment. Together
        // with the word at sp+8, they copy the 12 zeroed bytes at sp+0..11 into s0+336..347.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 343u); // sdl v0, 343(s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 336u); // sdr v0, 336(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344u, ctx->GetU32(3)); // sw v1, 344(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetU32(0)); // sw zero, 0x000C(t0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380u, ctx->GetU32(0)); // sw zero, 0x017C(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372u, ctx->GetU32(0)); // sw zero, 0x0174(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 376u, ctx->GetU32(0)); // sw zero, 0x0178(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 368u, ctx->GetU32(0)); // sw zero, 0x0170(s0)
        ctx->SetU64(31, 1566220ul); // 0x0017E60C
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384u, ctx->GetU32(0)); // sw zero, 0x0180(s0)
        // a0 still holds s0+144, set earlier; nothing in between rewrites it.
        sub_003DB680(ctx, ram);
        ctx->SetU64(31, 1566228ul); // 0x0017E614
        // s1 holds s0+272 in a callee-saved register so the address survives the first call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
        sub_003DB680(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u)); // lw v1, 116(s0)
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move v0, s0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq s1, 32(sp)
        // The ori sets bit 0x200 in the word at s0+116 and keeps its other bits.
        ctx->SetU64(3, ctx->GetU64(3) | 512ul); // ori v1, v1, 512
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld ra, 16(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(3)); // sw v1, 116(s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq s0, 48(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu sp, sp, 64
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <remarks>Address: 0x0017E638</remarks>
    public static void sub_0017E638(CpuContext* ctx, byte* ram)
    {
        // Copies the four 16-byte rows at s0+144 to s0+272, then scales the first three rows to
        // unit length over x, y and z and zeroes their w. Row 3 stays as copied. Afterwards it
        // calls sub_0017E9B0 and sub_0017ED48 with the object in a0. If CheckEntry reports the
        // entry as handled, none of this runs.
        if (RuntimeDispatcher.CheckEntry(1566264u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move s0, a0
        ctx->SetS32(4, ctx->GetS32(16) + 144); // addiu a0, s0, 144
        ctx->SetS32(7, ctx->GetS32(16) + 272); // addiu a3, s0, 272
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 144u)); // lq v1, 144(s0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetVec(3)); // sq v1, 272(s0)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u)); // lq v0, 16(a0)
        // The length is taken from the copy at s0+272, so the row-0 copy just above must stay
        // ahead of this read.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)); // lwc1 $f2, 4(a3)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetVec(2)); // sq v0, 16(a3)
        ctx->F[2] = Mul(ctx->F[2], ctx->F[2]); // mul.s $f2, $f2, $f2
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)); // lwc1 $f1, 8(a3)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u)); // lq v1, 32(a0)
        ctx->F[1] = Mul(ctx->F[1], ctx->F[1]); // mul.s $f1, $f1, $f1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 32u, ctx->GetVec(3)); // sq v1, 32(a3)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u)); // lq v0, 48(a0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 48u, ctx->GetVec(2)); // sq v0, 48(a3)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 272u)); // lwc1 $f3, 272(s0)
        ctx->F[0] = Mul(ctx->F[3], ctx->F[3]); // mul.s $f0, $f3, $f3
        ctx->F[0] = Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
        ctx->F[0] = Add(ctx->F[0], ctx->F[1]); // add.s $f0, $f0, $f1
        ctx->F[0] = Sqrt(ctx->F[0]); // sqrt.s $f0, $f0
        // f4 = +0.0 serves both as the compare value and as the w written to each row.
        ctx->SetFpuBits(4, ctx->GetU32(0)); // mtc1 zero, $f4
        // The length is compared exactly with 0. A zero-length row keeps its x, y and z and only
        // gets w = 0, while any nonzero length, however small, is divided. Example: (3, 4, 0) has
        // length 5 and scale 0.2, giving (0.6, 0.8, 0).
        ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[4]); // c.eq.s $f0, $f4
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(4)); // swc1 $f4, 12(a3)
        }
        else
        {
            // 1065353216 is 0x3F800000, the bit pattern of 1.0f.
            ctx->SetS32(1, 1065353216); // lui at, 16256
            ctx->SetFpuBits(2, (uint)ctx->GetU32(1)); // mtc1 at, $f2
            ctx->F[2] = Div(ctx->F[2], ctx->F[0]); // div.s $f2, $f2, $f0
            ctx->F[0] = Mul(ctx->F[3], ctx->F[2]); // mul.s $f0, $f3, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetFpuBits(0)); // swc1 $f0, 272(s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)); // lwc1 $f1, 4(a3)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)); // lwc1 $f0, 8(a3)
            ctx->F[1] = Mul(ctx->F[1], ctx->F[2]); // mul.s $f1, $f1, $f2
            ctx->F[0] = Mul(ctx->F[0], ctx->F[2]); // mul.s $f0, $f0, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(1)); // swc1 $f1, 4(a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(0)); // swc1 $f0, 8(a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(4)); // swc1 $f4, 12(a3)
        }
        ctx->SetS32(2, ctx->GetS32(16) + 288); // addiu v0, s0, 288
        ctx->SetS32(1, 1065353216); // lui at, 16256
        // 1.0 is kept in f5 because f2 is reused for the length of each row.
        ctx->SetFpuBits(5, (uint)ctx->GetU32(1)); // mtc1 at, $f5
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u)); // lwc1 $f3, 288(s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // lwc1 $f0, 4(v0)
        ctx->F[2] = Mul(ctx->F[3], ctx->F[3]); // mul.s $f2, $f3, $f3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); // lwc1 $f1, 8(v0)
        ctx->F[0] = Mul(ctx->F[0], ctx->F[0]); // mul.s $f0, $f0, $f0
        ctx->F[1] = Mul(ctx->F[1], ctx->F[1]); // mul.s $f1, $f1, $f1
        ctx->F[2] = Add(ctx->F[2], ctx->F[0]); // add.s $f2, $f2, $f0
        ctx->F[2] = Add(ctx->F[2], ctx->F[1]); // add.s $f2, $f2, $f1
        ctx->F[2] = Sqrt(ctx->F[2]); // sqrt.s $f2, $f2
        ctx->Cop1Condition = CompareEq(ctx->F[2], ctx->F[4]); // c.eq.s $f2, $f4
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(4)); // swc1 $f4, 12(v0)
        }
        else
        {
            ctx->F[2] = Div(ctx->F[5], ctx->F[2]); // div.s $f2, $f5, $f2
            ctx->F[0] = Mul(ctx->F[3], ctx->F[2]); // mul.s $f0, $f3, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288u, ctx->GetFpuBits(0)); // swc1 $f0, 288(s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // lwc1 $f1, 4(v0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); // lwc1 $f0, 8(v0)
            ctx->F[1] = Mul(ctx->F[1], ctx->F[2]); // mul.s $f1, $f1, $f2
            ctx->F[0] = Mul(ctx->F[0], ctx->F[2]); // mul.s $f0, $f0, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1)); // swc1 $f1, 4(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0)); // swc1 $f0, 8(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(4)); // swc1 $f4, 12(v0)
        }
        ctx->SetS32(2, ctx->GetS32(16) + 304); // addiu v0, s0, 304
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 304u)); // lwc1 $f3, 304(s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // lwc1 $f0, 4(v0)
        ctx->F[2] = Mul(ctx->F[3], ctx->F[3]); // mul.s $f2, $f3, $f3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); // lwc1 $f1, 8(v0)
        ctx->F[0] = Mul(ctx->F[0], ctx->F[0]); // mul.s $f0, $f0, $f0
        ctx->F[1] = Mul(ctx->F[1], ctx->F[1]); // mul.s $f1, $f1, $f1
        ctx->F[2] = Add(ctx->F[2], ctx->F[0]); // add.s $f2, $f2, $f0
        ctx->F[2] = Add(ctx->F[2], ctx->F[1]); // add.s $f2, $f2, $f1
        ctx->F[2] = Sqrt(ctx->F[2]); // sqrt.s $f2, $f2
        ctx->Cop1Condition = CompareEq(ctx->F[2], ctx->F[4]); // c.eq.s $f2, $f4
        var _cond = ctx->Cop1Condition;
        // a0 is set before the branch so it holds the object pointer on both paths when
        // sub_0017E9B0 is called.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move a0, s0
        if (!_cond)
        {
            ctx->F[2] = Div(ctx->F[5], ctx->F[2]); // div.s $f2, $f5, $f2
            ctx->F[0] = Mul(ctx->F[3], ctx->F[2]); // mul.s $f0, $f3, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 304u, ctx->GetFpuBits(0)); // swc1 $f0, 304(s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // lwc1 $f1, 4(v0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); // lwc1 $f0, 8(v0)
            ctx->F[1] = Mul(ctx->F[1], ctx->F[2]); // mul.s $f1, $f1, $f2
            ctx->F[0] = Mul(ctx->F[0], ctx->F[2]); // mul.s $f0, $f0, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1)); // swc1 $f1, 4(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0)); // swc1 $f0, 8(v0)
        }
        ctx->SetU64(31, 1566676ul); // 0x0017E7D4
        // This store sits after the branch and before the call, so row 2's w becomes 0 on both
        // paths, and that happens before sub_0017E9B0 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(4)); // swc1 $f4, 12(v0)
        sub_0017E9B0(ctx, ram);
        ctx->SetU64(31, 1566684ul); // 0x0017E7DC
        // a0 is reloaded because a callee need not preserve argument registers.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move a0, s0
        sub_0017ED48(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq s0, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu sp, sp, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
