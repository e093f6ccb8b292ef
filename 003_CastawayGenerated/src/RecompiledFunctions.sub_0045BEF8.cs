/*
 * Copies the four floats at register 4 + 80 onto the stack, then examines the first two of them.
 * For each of those floats (index i) it writes a byte at register 4 + 224 + i: i when the float is
 * positive, 3+i otherwise. It also writes +1.0 or -1.0 at register 4 + 192 + 4i, and that sign,
 * negated, times the float at register 4 + 176 + 4i goes to register 4 + 184 + 4i. Finally, if the
 * word at register 4 + 228 is zero, it clears register 4 + 192 and sets register 4 + 184 to 1.0.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
public static unsafe void sub_0045BEF8(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x0045BEF8u, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + (-48));
ctx->SetS32(2, ctx->GetS32(4) + 80);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
ctx->SetS32(5, ctx->GetS32(4) + 184);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
ctx->SetS32(10, 1);
ctx->SetFpuBits(4, ctx->GetU32(0));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80));
// Unaligned doubleword loads and stores copy the 12 zeroed bytes at sp+32 to sp+12, then from
// there to sp+0.
Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39);
Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32);
ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19);
Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(6));
Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 19);
Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 12);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
ctx->SetS32(6, ctx->GetS32(4) + 224);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
ctx->SetS32(9, 12);
// 1065353216 is the bit pattern of 1.0f and -1082130432 that of -1.0f.
ctx->SetS32(1, 1065353216);
ctx->SetFpuBits(3, ctx->GetU32(1));
ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
ctx->SetS32(7, ctx->GetS32(29) + 32);
ctx->SetS32(1, -1082130432);
ctx->SetFpuBits(2, ctx->GetU32(1));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(1));
bool branchNotTaken2;
do
{
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
// True only when 0.0 is less than the float, so zero and negative values take the else branch.
bool cmpLt = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
ctx->Cop1Condition = cmpLt;
bool branchNotTaken = ctx->Cop1Condition == false;
ctx->SetS32(2, ctx->GetS32(8) >> 2);
if (branchNotTaken == false)
{
ctx->SetS32(3, ctx->GetS32(4) + 192);
Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(3));
}
else
{
// Register 9 starts at 12 and register 8 at 0, both growing by 4, so >>2 yields 3+i here and i
// above.
ctx->SetS32(2, ctx->GetS32(9) >> 2);
ctx->SetS32(3, ctx->GetS32(4) + 192);
Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(2));
}
ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(11));
// uint.MaxValue - 7 wraps to -8, so on the second pass, with register 5 at register 4 + 188, this
// reads register 4 + 180.
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + uint.MaxValue - 7));
// Reads back the ±1.0 just stored at register 4 + 192 + 4i.
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
ctx->SetS32(11, ctx->GetS32(11) + 4);
ctx->SetS32(6, ctx->GetS32(6) + 1);
ctx->SetS32(9, ctx->GetS32(9) + 4);
ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
ctx->SetS32(8, ctx->GetS32(8) + 4);
ctx->SetS32(7, ctx->GetS32(7) + 4);
ctx->SetS32(10, ctx->GetS32(10) - 1);
ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
// The counter starts at 1 and is tested after each decrement, giving two passes.
branchNotTaken2 = ctx->GetS64(10) >= 0;
ctx->SetS32(5, ctx->GetS32(5) + 4);
} while (branchNotTaken2);
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 228));
if (ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetS32(1, 1065353216);
ctx->SetFpuBits(0, ctx->GetU32(1));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 192, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 184, ctx->GetFpuBits(0));
}
ctx->SetS32(29, ctx->GetS32(29) + 48);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
