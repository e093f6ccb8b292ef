/*
 * Runs one emulated routine over a CpuContext register file and emulated RAM, using register 29 as
 * the stack pointer and register 31 as the return address. It saves registers 16, 17 and 31 in a
 * 64-byte frame and keeps the structure pointer from register 4 in register 16. If the word at
 * offset 36 of the structure is zero, it zeroes 12 bytes at offsets 40 to 51. Otherwise a chain of
 * tests leaves register 17 at 1 or clears it, and that result may lead to an indirect handler
 * call. When no handler call returns nonzero, it calls sub_00111BC0 and then sub_00112538 on the
 * structure.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
public static void sub_001120E0(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x1120E0u, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -64);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
if (ctx->GetU64(2) == ctx->GetU64(0))
{
// These three zero words are read back through the unaligned 8-byte load and the word load below,
// and then copied into the structure.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 47);
Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 40);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(3));
}
else
{
bool __handled = false;
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
ctx->SetU64(2, ctx->GetU64(2) & 2048);
bool __cond = !(ctx->GetU64(2) == ctx->GetU64(0));
// Register 2 is set to 5 before the branch so that the test below can compare argument register 5
// against 5.
ctx->SetS32(2, 5);
if (!__cond)
{
bool __same = ctx->GetU64(5) == ctx->GetU64(2);
ctx->SetS32(17, 1);
do
{
if (__same)
{
ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
break;
}
// Register 31 is set to the address that follows the call, which is where the callee returns.
ctx->SetU64(31, 1122592UL);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
sub_001DCBE0(ctx, ram);
if (ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
}
else
{
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
ctx->SetU64(2, ctx->GetU64(2) ^ 1);
if (!(ctx->GetU64(2) == ctx->GetU64(0)))
{
ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
break;
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
}
// A positive signed halfword at offset 1410 of the selected object clears register 17.
ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1410));
if (ctx->GetS64(3) > 0L)
{
ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
break;
}
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
// A negative index gives a null entry. Otherwise the entry is the base at offset 76 plus index
// times 208, so index 2 gives base+416. HI and LO are set as a multiply would leave them.
bool __negative = ctx->GetS64(4) < 0L;
ctx->SetS32(2, 208);
if (!__negative)
{
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
long __tmp = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
ctx->LO = (ulong)(int)__tmp; ctx->HI = (ulong)(int)(__tmp >> 32);
ctx->SetS32(2, (int)__tmp);
ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
}
else
{
ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
}
if (ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
break;
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
ctx->SetU64(2, ctx->GetU64(2) & 512);
if (!(ctx->GetU64(2) == ctx->GetU64(0)))
{
ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
}
} while (false);
// Register 5 becomes 1024, or 128 when the word at offset 32 equals 3. It is still in register 5
// when sub_003F3B20 is called.
bool __skip = ctx->GetU64(17) == ctx->GetU64(0);
ctx->SetS32(5, 1024);
if (!__skip)
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
ctx->SetS32(4, 128);
ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetU64(3, ctx->GetU64(2) ^ 3);
ctx->SetU64(2, (ctx->GetS64(2) < 2L) ? 1UL : 0UL);
bool __lessThanTwo = !(ctx->GetU64(2) == ctx->GetU64(0));
if (ctx->GetU64(3) == 0) ctx->SetU64(5, ctx->GetU64(4));
// sub_003F3B20 runs only when the word at offset 32 is at least 2 and flag bit 16 is clear. A
// nonzero result sets register 6, and that skips the handler.
if (!__lessThanTwo)
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
ctx->SetU64(2, ctx->GetU64(2) & 16);
if (ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetU64(31, 1122760UL);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
sub_003F3B20(ctx, ram);
ctx->SetU64(6, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
}
}
if (ctx->GetU64(6) == ctx->GetU64(0))
{
// The handler address comes from offset 52 of the object at offset 96. Its first argument is the
// structure plus the signed halfword at offset 48 of that object.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
uint __dst = ctx->GetU32(2);
ctx->SetU64(31, 1122796UL);
ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(__dst, ctx, ram);
if (!(ctx->GetU64(2) == ctx->GetU64(0)))
{
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
ctx->SetU64(2, ctx->GetU64(3) & 2);
// A nonzero result sets flag bits 2 and 4 if bit 2 is clear, and it also skips the two fallback
// calls.
if (ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetU64(2, ctx->GetU64(3) | 6);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
}
__handled = true;
}
}
}
}
if (!__handled)
{
ctx->SetU64(31, 1122840UL);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_00111BC0(ctx, ram);
ctx->SetU64(31, 1122848UL);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_00112538(ctx, ram);
}
}
// Restores the saved registers and releases the 64-byte frame before the dispatcher receives the
// return address.
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
ctx->SetS32(29, ctx->GetS32(29) + 64);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
