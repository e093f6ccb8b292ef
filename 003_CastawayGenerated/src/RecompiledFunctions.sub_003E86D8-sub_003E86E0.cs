/*
 * Two entry points share one body. sub_003E86D8 raises the stack pointer in register 29 by 64 and
 * then runs sub_003E86E0. That body takes a record address in register 4 and calls sub_003C03B0
 * three times, passing 56, 152 and 80 in register 4. Each time it fills the block that register 2
 * addresses with constants and stores that block's address in word 0, 4 or 8 of the record.
 * Registers 16 to 18 and 31, and FPU registers 20 and 21, are kept in an 80-byte frame and
 * restored before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

/// <summary>
/// This entry sits just before sub_003E86E0 and runs the same body. Because the body restores the
/// 80 bytes it reserves, register 29 ends 64 above its value on entry.
/// </summary>
public static unsafe void sub_003E86D8(CpuContext* ctx, byte* ram)
{
// When CheckEntry reports true, the body is skipped and neither registers nor memory change here.
if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x003E86D8u, ctx, ram)) return;
ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
sub_003E86E0(ctx, ram);
return;
}

public static unsafe void sub_003E86E0(CpuContext* ctx, byte* ram)
{
if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x003E86E0u, ctx, ram)) return;
// The frame holds register 31 at sp+0, vector registers 18, 17 and 16 at sp+16, 32 and 48, and FPU
// registers 20 and 21 at sp+64 and 72.
ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
// Register 17 keeps the incoming register 4 (plus register 0), because register 4 is reused for
// each size argument.
ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
// The first block is written up to offset 52, which is the last word of these 56 bytes.
ctx->SetS32(4, 56);
Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetS32(18, 1);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(21));
// Register 31 is loaded before each call. The caller's value saved at sp+0 comes back before
// OnReturn reads it.
ctx->SetU64(31, 4097804UL);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(20));
sub_003C03B0(ctx, ram);
// FPU 21, FPU 0 and FPU 20 get raw bit patterns built in register 1. Two of them combine an upper
// value with a 16-bit OR.
ctx->SetS32(1, -1082130432);
ctx->SetFpuBits(21, ctx->GetU32(1));
ctx->SetS32(1, 1039466496);
ctx->SetU64(1, ctx->GetU64(1) | 49807);
ctx->SetFpuBits(0, ctx->GetU32(1));
ctx->SetS32(3, 5242880);
ctx->SetS32(1, 1060306944);
ctx->SetU64(1, ctx->GetU64(1) | 13107);
ctx->SetFpuBits(20, ctx->GetU32(1));
// Register 3 is 5242880 plus a negative offset. Field 16 of each block takes such a value, and the
// last write to it wins.
ctx->SetS32(3, (int)(ctx->GetS32(3) + -1240));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 20U), ctx->GetFpuBits(0));
// Registers 5, 6 and 7 point at offsets 20, 32 and 44. Each starts a three-word group of FPU 0,
// FPU 20 and zero.
ctx->SetS32(5, (int)(ctx->GetS32(2) + 20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16U), ctx->GetU32(3));
ctx->SetS32(6, (int)(ctx->GetS32(2) + 32));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8U), ctx->GetFpuBits(21));
ctx->SetS32(7, (int)(ctx->GetS32(2) + 44));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 12U), ctx->GetU32(18));
ctx->SetS32(3, 5242880);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0U), ctx->GetU32(0));
ctx->SetS32(3, (int)(ctx->GetS32(3) + -1432));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4U), ctx->GetU32(0));
ctx->SetS32(4, 152);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8U), ctx->GetU32(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 32U), ctx->GetFpuBits(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8U), ctx->GetU32(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 44U), ctx->GetFpuBits(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 8U), ctx->GetU32(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16U), ctx->GetU32(3));
ctx->SetU64(31, 4097936UL);
// The first block's address is stored in record word 0 before the next call replaces register 2.
Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
sub_003C03B0(ctx, ram);
// The 152-byte block is kept in register 16, which survives the call to sub_003E9558, and is also
// passed to that call in register 4.
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetU64(31, 4097948UL);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_003E9558(ctx, ram);
ctx->SetS32(3, 5242880);
// The second block goes to record word 4. Its field 16 is set after sub_003E9558 returns.
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4U), ctx->GetU32(16));
ctx->SetS32(3, (int)(ctx->GetS32(3) + -1496));
ctx->SetS32(4, 80);
ctx->SetU64(31, 4097972UL);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16U), ctx->GetU32(3));
sub_003C03B0(ctx, ram);
ctx->SetS32(3, 5242880);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8U), ctx->GetFpuBits(21));
ctx->SetS32(3, (int)(ctx->GetS32(3) + -1368));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 12U), ctx->GetU32(18));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16U), ctx->GetU32(3));
// The 80-byte block has groups at offsets 24, 44 and 64: three FPU 20 words, then FPU 0 (now a new
// constant), then zero. The group at 64 ends with its FPU 0 word at 76, the block's last word.
ctx->SetS32(4, (int)(ctx->GetS32(2) + 24));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 24U), ctx->GetFpuBits(20));
ctx->SetS32(5, (int)(ctx->GetS32(2) + 44));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0U), ctx->GetU32(0));
ctx->SetS32(6, (int)(ctx->GetS32(2) + 64));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4U), ctx->GetU32(0));
ctx->SetS32(3, 5242880);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 20U), ctx->GetU32(0));
ctx->SetS32(3, (int)(ctx->GetS32(3) + -1560));
ctx->SetS32(1, 1065353216);
ctx->SetFpuBits(0, ctx->GetU32(1));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 44U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 36U), ctx->GetFpuBits(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 40U), ctx->GetU32(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 64U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 56U), ctx->GetFpuBits(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 60U), ctx->GetU32(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4U), ctx->GetFpuBits(20));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8U), ctx->GetU32(2));
// The saved registers are restored before the last two stores. Those stores use register 2,
// register 3 and FPU 0, which are not restored, so their values are unaffected.
ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64u)));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 76U), ctx->GetFpuBits(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16U), ctx->GetU32(3));
// This releases the 80-byte frame and hands the restored register 31 to OnReturn.
ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
}
