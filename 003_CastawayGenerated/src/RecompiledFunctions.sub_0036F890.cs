using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0036F890(CpuContext* ctx, byte* ram)
    {
// When the dispatcher reports it has handled this entry, return before sp or any saved register is
// touched, so no frame exists to unwind.
if (RuntimeDispatcher.CheckEntry(0x0036F890u, ctx, ram))
{
return;
}
// Frame layout: ra at 16, then s8, s7, s6, s5, s4, s3, s2, s1, s0 at 32..160 in 16-byte slots. The
// slot at 0(sp) is scratch for the release loop. The restore sequence must use the same offsets,
// and the frame is released with +176.
ctx->SetS32(29, unchecked(ctx->GetS32(29) + -176)); // addiu sp, sp, -176
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(16)); // sq s0, 160(sp)
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(17)); // sq s1, 144(sp)
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(18)); // sq s2, 128(sp)
ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // addu s1, a0, zero
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(23)); // sq s7, 48(sp)
ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // addu s2, a1, zero
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(19)); // sq s3, 112(sp)
// s7 is callee-saved, so the a2 base taken from it (s7 - 6424) stays the same across every call
// below.
ctx->SetS32(23, 5111808); // lui s7, 78
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(20)); // sq s4, 96(sp)
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(21)); // sq s5, 80(sp)
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(22)); // sq s6, 64(sp)
Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(30)); // sq s8, 32(sp)
Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd ra, 16(sp)
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))); // lw v1, 8(s1)
// 0(s1) holds the entry count and 8(s1) the base of a 4-byte entry array. count*4 + base - 4 is
// the top entry: count 3 reads base+8.
ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2))); // sll v0, v0, 2
ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3))); // addu v0, v0, v1
// ra is set first and a0 is loaded before the call, so the top entry is the argument. s0 keeps the
// result as the pair count used below.
ctx->SetU64(31, 0x36F8E0u); // jal 0x003a8700
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967292u))); // lw a0, -4(v0)
sub_003A8700(ctx, ram);
ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // addu s0, v0, zero
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
// The count is sign-extended, so a negative count also counts as empty and skips both the call and
// the pop.
bool countEmpty = ctx->GetS64(2) <= 0; // blez v0
ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2))); // sll v0, v0, 2
if (!countEmpty)
{
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))); // lw v1, 8(s1)
ctx->SetS32(5, 5111808); // lui a1, 78
ctx->SetS32(6, unchecked(ctx->GetS32(23) + -6424)); // addiu a2, s7, -6424
ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3))); // addu v0, v0, v1
ctx->SetS32(5, unchecked(ctx->GetS32(5) + -6264)); // addiu a1, a1, -6264
ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967292u))); // lw t0, -4(v0)
ctx->SetS32(7, 160); // li a3, 160
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u))); // lw v0, 8(t0)
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u))); // lh a0, 16(v0)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u))); // lw v1, 20(v0)
// The target is captured before a0 is rewritten, so it is the word read from 20 of the entry's
// table.
uint firstCall = ctx->GetU32(3); // jalr v1
ctx->SetU64(31, 0x36F920u);
// a0 is the entry pointer plus the signed 16-bit adjustment stored at 16 of its table.
ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4))); // addu a0, t0, a0
RuntimeDispatcher.CallIndirect(firstCall, ctx, ram);
// The count is reloaded after the call rather than reused, so the pop applies to whatever the call
// left in 0(s1).
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1)); // addiu v0, v0, -1
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(2)); // sw v0, 0(s1)
}
ctx->SetS32(7, 5439488); // lui a3, 83
ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 8u))); // lw a2, 8(s2)
ctx->SetS32(7, unchecked(ctx->GetS32(7) + -21480)); // addiu a3, a3, -21480
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))); // lw a1, 4(s2)
ctx->SetS32(7, unchecked(ctx->GetS32(7) + 400)); // addiu a3, a3, 400
ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // addu a0, s1, zero
ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // addu t0, zero, zero
ctx->SetU64(31, 0x36F950u); // jal 0x00368698
ctx->SetS32(9, 1); // addiu t1, zero, 1
sub_00368698(ctx, ram);
ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // addu s4, v0, zero
// s4 is the object built by sub_00368698. A zero result takes the else branch, which pushes a word
// from global memory instead.
bool isNull = ctx->GetU64(20) == ctx->GetU64(0); // beqz s4
ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // addu s3, zero, zero
if (!isNull)
{
bool noEntries = ctx->GetS64(16) <= 0; // blez s0
// s5 = 2 * s0 is the number of entries released and popped once the pair loop ends.
ctx->SetS32(21, unchecked((int)(ctx->GetU32(16) << 1))); // sll s5, s0, 1
if (!noEntries)
{
ctx->SetS32(22, 4849664); // lui s6, 74
ctx->SetU64(18, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu s2, s0, zero
ctx->SetS32(30, 5439488); // lui s8, 83
bool moreEntries;
do
{
// Pair k (s3 = 2k) reads a0 from index count-2k-2 and s0 from index count-2k-1. Example: count 5,
// s0 2 gives indices 3,4 and then 1,2. Nothing is popped here.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v1, 0(s1)
ctx->SetS32(2, unchecked(ctx->GetS32(19) + 1)); // addiu v0, s3, 1
ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))); // lw a3, 8(s1)
ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // addu a1, sp, zero
ctx->SetS32(2, unchecked(ctx->GetS32(3) - ctx->GetS32(2))); // subu v0, v1, v0
ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(22) + 4294964776u))); // lhu a2, -2520(s6)
ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2))); // sll v0, v0, 2
ctx->SetS32(3, unchecked(ctx->GetS32(3) - ctx->GetS32(19))); // subu v1, v1, s3
ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(7))); // addu v0, v0, a3
ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2))); // sll v1, v1, 2
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967292u))); // lw a0, -4(v0)
ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(7))); // addu v1, v1, a3
// v0 gets the same address the 16-bit counter was read from (s6 - 2520). 0(sp) holds it for the
// two calls that follow.
ctx->SetS32(2, 4849664); // lui v0, 74
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294967292u))); // lw s0, -4(v1)
ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2520)); // addiu v0, v0, -2520
ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1)); // addiu a2, a2, 1
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(2)); // sw v0, 0(sp)
ctx->SetU64(31, 0x36F9BCu); // jal 0x003a8ac8
// The incremented counter is stored before sub_003A8AC8 runs, so the callee sees the new value.
Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(22) + 4294964776u), (ushort)ctx->GetU32(6)); // sh a2, -2520(s6)
sub_003A8AC8(ctx, ram);
ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // addu a1, sp, zero
ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu a2, s0, zero
ctx->SetU64(31, 0x36F9CCu); // jal 0x003a26b0
ctx->SetS32(4, unchecked(ctx->GetS32(20) + 12)); // addiu a0, s4, 12
sub_003A26B0(ctx, ram);
// The decrement goes through whatever address is in 0(sp) after both calls, not necessarily the
// one stored before them.
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29)))); // lw a1, 0(sp)
ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5)))); // lhu v0, 0(a1)
ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1)); // addiu v0, v0, -1
// Only the low 16 bits are tested. A counter of 1 reaches 0 and is released; a counter of 0 wraps
// to 0xFFFF and is not.
ctx->SetU64(3, unchecked(ctx->GetU64(2) & 65535ul)); // andi v1, v0, 0xffff
bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0); // bnez v1
Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5)), (ushort)ctx->GetU32(2)); // sh v0, 0(a1)
if (!stillReferenced)
{
ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u))); // lhu a2, 4(a1)
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 4294940952u))); // lw a0, -26344(s8)
ctx->SetU64(31, 0x36F9F4u); // jal 0x003ad7f8
// a2 is the halfword at 4(a1) plus 9. For example, 3 gives 12.
ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9)); // addiu a2, a2, 9
sub_003AD7F8(ctx, ram);
}
ctx->SetS32(18, unchecked(ctx->GetS32(18) + -1)); // addiu s2, s2, -1
// s2 counts down from s0, so the loop body runs exactly s0 times.
moreEntries = ctx->GetU64(18) != ctx->GetU64(0); // bnez s2
ctx->SetS32(19, unchecked(ctx->GetS32(19) + 2)); // addiu s3, s3, 2
} while (moreEntries);
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
// With fewer than s5 entries on the stack, nothing is released or popped, and the new object is
// still pushed at the current count.
ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(2) < ctx->GetS64(21) ? 1 : 0))); // slt v0, v0, s5
if (ctx->GetU64(2) != ctx->GetU64(0))
{
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v1, 0(s1)
}
else
{
bool noPairs = ctx->GetS64(21) <= 0; // blez s5
ctx->SetS32(16, 1); // addiu s0, zero, 1
if (!noPairs)
{
ctx->SetS32(18, 5111808); // lui s2, 78
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
while (true)
{
// s0 runs from 1 to s5 and reads entry count - s0, so release goes from the top down. The count is
// reloaded on every pass.
ctx->SetS32(5, unchecked(ctx->GetS32(18) + -6224)); // addiu a1, s2, -6224
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))); // lw v1, 8(s1)
ctx->SetS32(6, unchecked(ctx->GetS32(23) + -6424)); // addiu a2, s7, -6424
ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(16))); // subu v0, v0, s0
ctx->SetS32(7, 180); // li a3, 180
ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2))); // sll v0, v0, 2
ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1)); // addiu s0, s0, 1
ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3))); // addu v0, v0, v1
ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))); // lw t1, 0(v0)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(9) + 8u))); // lw v1, 8(t1)
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))); // lh a0, 16(v1)
ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))); // lw t0, 20(v1)
uint loopCall = ctx->GetU32(8); // jalr t0
ctx->SetU64(31, 0x36FA58u);
ctx->SetS32(4, unchecked(ctx->GetS32(9) + ctx->GetS32(4))); // addu a0, t1, a0
RuntimeDispatcher.CallIndirect(loopCall, ctx, ram);
// The loop exits once s0 exceeds s5, giving exactly s5 calls. For example, s5 = 4 releases count-1
// through count-4 and then pops 4.
ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(21) < ctx->GetS64(16) ? 1 : 0))); // slt v0, s5, s0
if (ctx->GetU64(2) != ctx->GetU64(0))
{
break;
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
}
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(21))); // subu v0, v0, s5
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(2)); // sw v0, 0(s1)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v1, 0(s1)
}
ctx->SetS32(2, 5111808); // lui v0, 78
ctx->SetS32(5, unchecked(ctx->GetS32(2) + -6480)); // addiu a1, v0, -6480
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))); // lw a0, 8(s1)
// Push: s4 is stored at base + count*4, and count is incremented. For example, count 2 writes at
// base+8 and leaves 3.
ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) << 2))); // sll v0, v1, 2
ctx->SetS32(6, unchecked(ctx->GetS32(23) + -6424)); // addiu a2, s7, -6424
ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4))); // addu v0, v0, a0
ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1)); // addiu v1, v1, 1
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(20)); // sw s4, 0(v0)
ctx->SetS32(7, 138); // li a3, 138
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(3)); // sw v1, 0(s1)
// This table call uses the signed adjustment at 8 and the function at 12. The next call uses the
// pair at 16/20, with a3 = 5443.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 8u))); // lw v0, 8(s4)
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u))); // lh a0, 8(v0)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u))); // lw v1, 12(v0)
uint storeCall = ctx->GetU32(3); // jalr v1
ctx->SetU64(31, 0x36FAB0u);
ctx->SetS32(4, unchecked(ctx->GetS32(20) + ctx->GetS32(4))); // addu a0, s4, a0
RuntimeDispatcher.CallIndirect(storeCall, ctx, ram);
ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 8u))); // lw t0, 8(s4)
ctx->SetS32(5, 5111808); // lui a1, 78
ctx->SetS32(6, 5111808); // lui a2, 78
ctx->SetS32(5, unchecked(ctx->GetS32(5) + -3528)); // addiu a1, a1, -3528
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(8) + 16u))); // lh a0, 16(t0)
ctx->SetS32(6, unchecked(ctx->GetS32(6) + -6008)); // addiu a2, a2, -6008
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 20u))); // lw v0, 20(t0)
ctx->SetS32(7, 5443); // li a3, 5443
uint setupCall = ctx->GetU32(2); // jalr v0
ctx->SetU64(31, 0x36FAD8u);
ctx->SetS32(4, unchecked(ctx->GetS32(20) + ctx->GetS32(4))); // addu a0, s4, a0
RuntimeDispatcher.CallIndirect(setupCall, ctx, ram);
// s0 is restored inside each branch; the shared tail below restores the remaining saved registers.
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u))); // lq s0, 160(sp)
}
else
{
// This path has no new object; it releases and pops 2 * s0 entries only when at least that many
// are present.
ctx->SetS32(18, unchecked((int)(ctx->GetU32(16) << 1))); // sll s2, s0, 1
bool noPairs = ctx->GetS64(18) <= 0; // blez s2
// s4 is reused as a base here. The value pushed later is the word at s4 - 21524.
ctx->SetS32(20, 5439488); // lui s4, 83
if (!noPairs)
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0))); // slt v0, v0, s2
if (ctx->GetU64(2) == ctx->GetU64(0))
{
bool pairsEmpty = ctx->GetS64(18) <= 0; // blez s2
ctx->SetS32(16, 1); // addiu s0, zero, 1
if (!pairsEmpty)
{
ctx->SetS32(19, 5111808); // lui s3, 78
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
while (true)
{
ctx->SetS32(5, unchecked(ctx->GetS32(19) + -6176)); // addiu a1, s3, -6176
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))); // lw v1, 8(s1)
ctx->SetS32(6, unchecked(ctx->GetS32(23) + -6424)); // addiu a2, s7, -6424
ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(16))); // subu v0, v0, s0
ctx->SetS32(7, 251); // li a3, 251
ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2))); // sll v0, v0, 2
ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1)); // addiu s0, s0, 1
ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3))); // addu v0, v0, v1
ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))); // lw t1, 0(v0)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(9) + 8u))); // lw v1, 8(t1)
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))); // lh a0, 16(v1)
ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))); // lw t0, 20(v1)
uint loopCall = ctx->GetU32(8); // jalr t0
ctx->SetU64(31, 0x36FB48u);
ctx->SetS32(4, unchecked(ctx->GetS32(9) + ctx->GetS32(4))); // addu a0, t1, a0
RuntimeDispatcher.CallIndirect(loopCall, ctx, ram);
ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(18) < ctx->GetS64(16) ? 1 : 0))); // slt v0, s2, s0
if (ctx->GetU64(2) != ctx->GetU64(0))
{
break;
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
}
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v0, 0(s1)
ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(18))); // subu v0, v0, s2
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(2)); // sw v0, 0(s1)
}
}
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))); // lw v1, 0(s1)
ctx->SetS32(2, 5111808); // lui v0, 78
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))); // lw a0, 8(s1)
ctx->SetS32(5, unchecked(ctx->GetS32(2) + -6480)); // addiu a1, v0, -6480
// The pushed word is dereferenced like an object: its table at 8, adjustment at 8, function at 12.
ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4294945772u))); // lw t0, -21524(s4)
ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) << 2))); // sll v0, v1, 2
ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4))); // addu v0, v0, a0
ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1)); // addiu v1, v1, 1
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(8)); // sw t0, 0(v0)
ctx->SetS32(6, unchecked(ctx->GetS32(23) + -6424)); // addiu a2, s7, -6424
Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(3)); // sw v1, 0(s1)
ctx->SetS32(7, 138); // li a3, 138
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u))); // lw v0, 8(t0)
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u))); // lh a0, 8(v0)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u))); // lw v1, 12(v0)
uint storeCall = ctx->GetU32(3); // jalr v1
ctx->SetU64(31, 0x36FBA4u);
ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4))); // addu a0, t0, a0
RuntimeDispatcher.CallIndirect(storeCall, ctx, ram);
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u))); // lq s0, 160(sp)
}
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u))); // lq s1, 144(sp)
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u))); // lq s2, 128(sp)
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u))); // lq s3, 112(sp)
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u))); // lq s4, 96(sp)
ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u))); // lq s5, 80(sp)
ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u))); // lq s6, 64(sp)
ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u))); // lq s7, 48(sp)
ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u))); // lq s8, 32(sp)
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u))); // ld ra, 16(sp)
ctx->SetS32(29, unchecked(ctx->GetS32(29) + 176)); // addiu sp, sp, 176
// Control goes back through the dispatcher with ra as reloaded from 16(sp).
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
}
}
