/*
 * Two functions that each build text in a 384-byte stack frame and pass the result to a
 * caller-supplied output, treating register 0 as zero so that adding it copies a register. Each
 * keeps its entry arguments in callee-saved registers: r4 as the output (r20), r5 as the object
 * (r19) and r6 as a flag (r21). The word at object+32 points to a table of pairs. Each pair holds
 * a signed 16-bit adjustment added to the object pointer and a function address, and these are
 * called through RuntimeDispatcher.CallIndirect. Every call sets r31 first so the callee knows
 * where to return.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
/// <summary>
/// Fills a buffer at sp from several table calls and appends optional pieces. It then finishes
/// through the object at sp+256 and hands the result to r20. r20 is returned in r2, including on
/// the early exit.
/// </summary>
public static unsafe void sub_00138338(CpuContext* ctx, byte* ram)
{
// When the dispatcher reports that it has handled entry at this address, the whole body is
// skipped, including the frame setup.
if (RuntimeDispatcher.CheckEntry(0x00138338u, ctx, ram)) return;
// The frame layout is: buffer at sp, helper object at sp+256, r31 at sp+272, and r16–r21 saved as
// full 128-bit values at sp+288 to sp+368.
ctx->SetS32(29, ctx->GetS32(29)+-384);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+368u, ctx->GetVec(16));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+352u, ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+320u, ctx->GetVec(19));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+304u, ctx->GetVec(20));
// The three argument registers are moved into callee-saved registers because the calls below
// overwrite r4–r8.
ctx->SetU64(19, ctx->GetU64(5)+ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+288u, ctx->GetVec(21));
ctx->SetU64(20, ctx->GetU64(4)+ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+336u, ctx->GetVec(18));
ctx->SetU64(21, ctx->GetU64(6)+ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+272u, ctx->GetU64(31));
// r3 is the table pointer at object+32. It is reloaded after every call because a callee may
// replace it.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
// The halfword is sign-extended, so 0xFFF8 becomes -8 and r16 becomes object-8. That adjusted
// pointer is the argument to the call at table+388.
ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+384u)));
ctx->SetS32(17, ctx->GetS32(3)+384);
// A nonzero first word of the object selects sub_001249A0 on that word+136; a zero word selects
// sub_0014A050 on object+30. Both are called with r5 = 0, and either result becomes the second
// argument (r5) of the next call.
var want0 = ctx->GetU64(4)==ctx->GetU64(0);
ctx->SetS32(16, ctx->GetS32(19)+ctx->GetS32(2));
if (!(want0))
{
ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
ctx->SetU64(31, 0x00138388u);
ctx->SetS32(4, ctx->GetS32(4)+136);
sub_001249A0(ctx, ram);
var keepGoing1 = true;
ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
if (keepGoing1) goto L0;
}
ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
ctx->SetU64(31, 0x0013839cu);
ctx->SetS32(4, ctx->GetS32(19)+30);
sub_0014A050(ctx, ram);
ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
L0:;
// r17 holds table+384, so this reads the function address stored right after the adjustment
// halfword.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4u));
uint tgt2=ctx->GetU32(2);
ctx->SetU64(31, 0x001383acu);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
RuntimeDispatcher.CallIndirect(tgt2, ctx, ram);
// The byte at object+24 is zero-extended and compared with the call's result. When they are equal,
// the function skips all text building.
ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)+24u));
var want3 = !(ctx->GetU64(3)==ctx->GetU64(2));
ctx->SetS32(16, 4915200);
if (!(want3))
{
ctx->SetS32(5, 4915200);
ctx->SetU64(4, ctx->GetU64(20)+ctx->GetU64(0));
ctx->SetU64(31, 0x001383c8u);
// 4915200 + -28976 = 4886224. That address goes with r20 to sub_003DE540, and then r20 is returned
// through L3.
ctx->SetS32(5, ctx->GetS32(5)+-28976);
sub_003DE540(ctx, ram);
var keepGoing4 = true;
ctx->SetU64(2, ctx->GetU64(20)+ctx->GetU64(0));
if (keepGoing4) goto L3;
}
ctx->SetU64(4, ctx->GetU64(19)+ctx->GetU64(0));
ctx->SetU64(31, 0x001383dcu);
// r16 = 4915200 + -22312 = 4892888, which is kept as the second argument of the first sub_003D6990
// call.
ctx->SetS32(16, ctx->GetS32(16)+-22312);
sub_00137498(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
// The result of sub_00137498(object) is kept in r18 and later passed as r6.
ctx->SetU64(18, ctx->GetU64(2)+ctx->GetU64(0));
// The pairs at 272/276 and 288/292 are called the same way as the one at 384/388. Their results,
// in r18, r17 and r2, become the arguments r6, r7 and r8 of sub_003D6990.
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+272u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+276u));
uint tgt5=ctx->GetU32(2);
ctx->SetU64(31, 0x001383f4u);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt5, ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+288u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+292u));
uint tgt6=ctx->GetU32(2);
ctx->SetU64(31, 0x0013840cu);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt6, ctx, ram);
// The first write starts at sp with r5 = 4892888.
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
ctx->SetU64(7, ctx->GetU64(17)+ctx->GetU64(0));
ctx->SetU64(8, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
ctx->SetU64(31, 0x00138424u);
ctx->SetU64(6, ctx->GetU64(18)+ctx->GetU64(0));
sub_003D6990(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+144u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+148u));
uint tgt7=ctx->GetU32(2);
ctx->SetU64(31, 0x00138438u);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt7, ctx, ram);
// Only a nonzero result from the pair at 144/148 adds the next piece.
var want8 = !(ctx->GetU64(2)==ctx->GetU64(0));
if (want8)
{
ctx->SetU64(31, 0x00138448u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
// sub_0047CA6C(sp) returns a count, and sp plus that count (r16) is where the next piece is
// written.
sub_0047CA6C(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetS32(16, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+280u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+284u));
uint tgt9=ctx->GetU32(2);
ctx->SetU64(31, 0x00138460u);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt9, ctx, ram);
ctx->SetU64(6, ctx->GetU64(2)+ctx->GetU64(0));
// The pair at 280/284 returns an address. Its first byte is tested sign-extended, so a zero byte
// skips the append while any other byte writes at r16 with r5 = 4892904 and r6 = that address.
ctx->SetS32(2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
var want10 = ctx->GetU64(2)==ctx->GetU64(0);
ctx->SetS32(5, 4915200);
if (!(want10))
{
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
ctx->SetU64(31, 0x0013847cu);
ctx->SetS32(5, ctx->GetS32(5)+-22296);
sub_003D6990(ctx, ram);
}
}
ctx->SetU64(31, 0x00138484u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
// r17 = sp + the current count, the append position used by both branches below.
ctx->SetS32(17, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+296u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+300u));
uint tgt11=ctx->GetU32(2);
ctx->SetU64(31, 0x0013849cu);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt11, ctx, ram);
ctx->SetU64(16, ctx->GetU64(2)+ctx->GetU64(0));
// The pair at 296/300 returns r16. The address-based append (r5 = 4892904, r6 = r16) runs only
// when r16 is nonzero, sub_0047CA6C(r16) is nonzero and r16's first byte is nonzero.
var want12 = ctx->GetU64(16)==ctx->GetU64(0);
ctx->SetS32(5, 4915200);
if (!(want12))
{
ctx->SetU64(31, 0x001384b0u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
var want13 = ctx->GetU64(2)==ctx->GetU64(0);
ctx->SetS32(5, 4915200);
if (!(want13))
{
ctx->SetS32(2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));
var want14 = ctx->GetU64(2)==ctx->GetU64(0);
ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
// An empty first byte falls through to the same fallback as the other failed checks, with r4
// already set to r17.
if (want14) goto L1;
ctx->SetS32(5, 4915200);
ctx->SetS32(5, ctx->GetS32(5)+-22296);
ctx->SetU64(31, 0x001384d4u);
ctx->SetU64(6, ctx->GetU64(16)+ctx->GetU64(0));
sub_003D6990(ctx, ram);
goto L2;
}
}
ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
L1:;
ctx->SetU64(31, 0x001384e8u);
// Every route that reaches here leaves r5 = 4915200, so the fallback always passes 4892912.
ctx->SetS32(5, ctx->GetS32(5)+-22288);
sub_003D6990(ctx, ram);
L2:;
ctx->SetU64(31, 0x001384f0u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
// The byte at object+29 is zero-extended and then incremented, so 0 becomes 1 and 255 becomes 256.
// It is passed as r6 with r5 = 4892920.
ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)+29u));
ctx->SetS32(5, 4915200);
ctx->SetS32(4, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetS32(5, ctx->GetS32(5)+-22280);
ctx->SetU64(31, 0x00138508u);
ctx->SetS32(6, ctx->GetS32(6)+1);
sub_003D6990(ctx, ram);
// The entry r6 flag (r21) adds one more piece with r5 = 4888864 when it is nonzero.
var want15 = !(ctx->GetU64(21)==ctx->GetU64(0));
if (want15)
{
ctx->SetU64(31, 0x00138518u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetS32(5, 4915200);
ctx->SetS32(4, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetU64(31, 0x00138528u);
ctx->SetS32(5, ctx->GetS32(5)+-26336);
sub_003D6990(ctx, ram);
}
ctx->SetU64(31, 0x00138530u);
// The object at sp+256 is prepared first and then used as r4 by the next four calls through r16.
ctx->SetS32(4, ctx->GetS32(29)+256);
sub_003DE498(ctx, ram);
ctx->SetS32(16, ctx->GetS32(29)+256);
ctx->SetS32(5, 4915200);
ctx->SetS32(5, ctx->GetS32(5)+-27712);
ctx->SetU64(6, ctx->GetU64(29)+ctx->GetU64(0));
ctx->SetU64(31, 0x00138548u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
// Its arguments are the object at sp+256, the address 4915200 + -27712 = 4887488, and the finished
// buffer at sp.
sub_003D1FB8(ctx, ram);
ctx->SetU64(31, 0x00138550u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
sub_00141AF0(ctx, ram);
// The value from sub_00141AF0(object) is passed with the output r20 to sub_003DE540.
ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetU64(31, 0x0013855cu);
ctx->SetU64(4, ctx->GetU64(20)+ctx->GetU64(0));
sub_003DE540(ctx, ram);
// The word at sp+256 is read after the output is filled and passed back to sub_003DE4A8 along with
// the object.
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+256u));
ctx->SetU64(31, 0x00138568u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
sub_003DE4A8(ctx, ram);
// Both the normal path and the early exit return the output r20 in r2.
ctx->SetU64(2, ctx->GetU64(20)+ctx->GetU64(0));
L3:;
// The saved registers are restored before sp is released. The reads depend on sp still pointing at
// the frame.
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+368u));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+352u));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+336u));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+320u));
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+304u));
ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+288u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+272u));
ctx->SetS32(29, ctx->GetS32(29)+384);
// Control resumes at the restored r31 through the dispatcher.
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Follows sub_00138338 step by step, with three differences. It has no r16 block with the
/// three-way fallback. It sets r5 inside the address-append branch. It always appends a piece with
/// r5 = 4892928 after the object+29 count.
/// </summary>
public static unsafe void sub_00138590(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x00138590u, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29)+-384);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+368u, ctx->GetVec(16));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+352u, ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+320u, ctx->GetVec(19));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+304u, ctx->GetVec(20));
ctx->SetU64(19, ctx->GetU64(5)+ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+288u, ctx->GetVec(21));
ctx->SetU64(20, ctx->GetU64(4)+ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+336u, ctx->GetVec(18));
ctx->SetU64(21, ctx->GetU64(6)+ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+272u, ctx->GetU64(31));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+384u)));
ctx->SetS32(17, ctx->GetS32(3)+384);
var want0 = ctx->GetU64(4)==ctx->GetU64(0);
ctx->SetS32(16, ctx->GetS32(19)+ctx->GetS32(2));
if (!(want0))
{
ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
ctx->SetU64(31, 0x001385e0u);
ctx->SetS32(4, ctx->GetS32(4)+136);
sub_001249A0(ctx, ram);
var keepGoing1 = true;
ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
if (keepGoing1) goto L0;
}
ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
ctx->SetU64(31, 0x001385f4u);
ctx->SetS32(4, ctx->GetS32(19)+30);
sub_0014A050(ctx, ram);
ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
L0:;
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4u));
uint tgt2=ctx->GetU32(2);
ctx->SetU64(31, 0x00138604u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
RuntimeDispatcher.CallIndirect(tgt2, ctx, ram);
ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)+24u));
var want3 = !(ctx->GetU64(3)==ctx->GetU64(2));
ctx->SetS32(16, 4915200);
// A match between the object+24 byte and the call result calls sub_003DE540(r20, 4886224) and
// jumps straight to the restore at L1.
if (!(want3))
{
ctx->SetS32(5, 4915200);
ctx->SetU64(4, ctx->GetU64(20)+ctx->GetU64(0));
ctx->SetU64(31, 0x00138620u);
ctx->SetS32(5, ctx->GetS32(5)+-28976);
sub_003DE540(ctx, ram);
var keepGoing4 = true;
ctx->SetU64(2, ctx->GetU64(20)+ctx->GetU64(0));
if (keepGoing4) goto L1;
}
ctx->SetU64(4, ctx->GetU64(19)+ctx->GetU64(0));
ctx->SetU64(31, 0x00138634u);
ctx->SetS32(16, ctx->GetS32(16)+-22312);
sub_00137498(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetU64(18, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+272u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+276u));
uint tgt5=ctx->GetU32(2);
ctx->SetU64(31, 0x0013864cu);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt5, ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+288u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+292u));
uint tgt6=ctx->GetU32(2);
ctx->SetU64(31, 0x00138664u);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt6, ctx, ram);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
ctx->SetU64(7, ctx->GetU64(17)+ctx->GetU64(0));
ctx->SetU64(8, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
ctx->SetU64(31, 0x0013867cu);
ctx->SetU64(6, ctx->GetU64(18)+ctx->GetU64(0));
sub_003D6990(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+144u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+148u));
uint tgt7=ctx->GetU32(2);
ctx->SetU64(31, 0x00138690u);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt7, ctx, ram);
var want8 = !(ctx->GetU64(2)==ctx->GetU64(0));
if (want8)
{
ctx->SetU64(31, 0x001386a0u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+32u));
ctx->SetS32(16, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+280u)));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+284u));
uint tgt9=ctx->GetU32(2);
ctx->SetU64(31, 0x001386b8u);
ctx->SetS32(4, ctx->GetS32(19)+ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tgt9, ctx, ram);
ctx->SetU64(6, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetS32(2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
// The test is inverted compared with the first function, so r5 = 4892904 is set only when the
// append actually runs.
var want10 = !(ctx->GetU64(2)==ctx->GetU64(0));
if (want10)
{
ctx->SetS32(5, 4915200);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
ctx->SetU64(31, 0x001386d8u);
ctx->SetS32(5, ctx->GetS32(5)+-22296);
sub_003D6990(ctx, ram);
}
}
ctx->SetU64(31, 0x001386e0u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)+29u));
ctx->SetS32(5, 4915200);
// 4915200 + -22280 = 4892920, which is written together with the object+29 byte plus one.
ctx->SetS32(5, ctx->GetS32(5)+-22280);
ctx->SetS32(4, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetU64(31, 0x001386f8u);
ctx->SetS32(6, ctx->GetS32(6)+1);
sub_003D6990(ctx, ram);
// This piece is always appended, with r5 = 4915200 + -22272 = 4892928, at the position returned by
// sub_0047CA6C(sp).
ctx->SetU64(31, 0x00138700u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetS32(5, 4915200);
ctx->SetS32(4, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetU64(31, 0x00138710u);
ctx->SetS32(5, ctx->GetS32(5)+-22272);
sub_003D6990(ctx, ram);
// A nonzero entry r6 (r21) appends the 4888864 piece, as in the first function.
var want11 = !(ctx->GetU64(21)==ctx->GetU64(0));
if (want11)
{
ctx->SetU64(31, 0x00138720u);
ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetS32(5, 4915200);
ctx->SetS32(4, ctx->GetS32(29)+ctx->GetS32(2));
ctx->SetU64(31, 0x00138730u);
ctx->SetS32(5, ctx->GetS32(5)+-26336);
sub_003D6990(ctx, ram);
}
ctx->SetU64(31, 0x00138738u);
ctx->SetS32(4, ctx->GetS32(29)+256);
sub_003DE498(ctx, ram);
ctx->SetS32(16, ctx->GetS32(29)+256);
ctx->SetS32(5, 4915200);
ctx->SetS32(5, ctx->GetS32(5)+-27712);
ctx->SetU64(6, ctx->GetU64(29)+ctx->GetU64(0));
ctx->SetU64(31, 0x00138750u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
// The arguments are the helper object at sp+256, the address 4887488, and the buffer at sp.
sub_003D1FB8(ctx, ram);
ctx->SetU64(31, 0x00138758u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
sub_00141AF0(ctx, ram);
ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
ctx->SetU64(31, 0x00138764u);
ctx->SetU64(4, ctx->GetU64(20)+ctx->GetU64(0));
sub_003DE540(ctx, ram);
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+256u));
ctx->SetU64(31, 0x00138770u);
ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
sub_003DE4A8(ctx, ram);
// r20 is returned in r2 here, and the same value is returned on the early exit.
ctx->SetU64(2, ctx->GetU64(20)+ctx->GetU64(0));
L1:;
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+368u));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+352u));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+336u));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+320u));
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+304u));
ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+288u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+272u));
ctx->SetS32(29, ctx->GetS32(29)+384);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
