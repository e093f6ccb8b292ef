/*
 * Runs one of six commands on an object whose address arrives in register 4, choosing the command
 * from the low 16 bits of register 5 through a table of code addresses read from guest RAM. The
 * object holds a 12-slot table of 4-byte halfword pairs at +752, twelve 12-byte records at +800
 * (key word, 16-bit count at +804, flag word at +808), a 12-entry list at +240 and a method-table
 * pointer at +728. Register 6 supplies the key, register 7 a halfword value and register 8 the
 * address of a 16-bit word. Apart from the dispatcher exits, each path returns 1, 0 or -1 in
 * register 2, and -1 also stores an error code at +944.
 */
using System.Buffers.Binary;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;

public static partial class RecompiledFunctions {
public static unsafe void sub_00100B20(CpuContext* ctx, byte* ram) {
// When the dispatcher reports this entry as handled, the method returns before touching the stack
// or any register.
if (RuntimeDispatcher.CheckEntry(0x100B20, ctx, ram)) { return; }
// Reserves a 160-byte frame; registers 16–22, register 31 and FPU register 20 are saved below and
// restored from the same offsets at block_13.
ctx->SetS32(29, ctx->GetS32(29) + -160);
// Shifting left and then arithmetic right by 16 sign-extends the low halfword: 0x0001FFFF becomes
// -1.
ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
ctx->SetS32(3, ctx->GetS32(5) >> 16);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
ctx->SetS32(16, ctx->GetS32(7) >> 16);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
// Copies of the object address, key and halfword pointer are kept in registers 17, 19 and 21
// because registers 4–8 are reused for call arguments and counters.
ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
// Negative selectors, read as unsigned, exceed 5 as well, so they go to block_38 and return 1 with
// nothing changed.
ctx->SetU64(2, ctx->GetU64(3) < 6UL ? 1UL : 0UL);
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
bool b19 = ctx->GetU64(2) == ctx->GetU64(0);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
if (b19) { goto block_38; }
// The table base is built from two constants, and the selector times 4 is added to it, so selector
// 2 reads the word 8 bytes past the base.
ctx->SetS32(2, 4849664);
ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
ctx->SetS32(2, ctx->GetS32(2) + 28192);
ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
switch (ctx->GetU32(4)) {
case 0x100B88: goto block_0;
case 0x100C0C: goto block_1;
case 0x100CD0: goto block_2;
case 0x100D30: goto block_6;
case 0x100E20: goto block_7;
case 0x100F5C: goto block_10;
// A table word that matches none of the six blocks goes to RuntimeDispatcher.JumpIndirect, and
// this method returns without running its epilogue.
default: RuntimeDispatcher.JumpIndirect((uint)ctx->GetU32(4), ctx, ram); return;
}
// Selector 0 places the register-7 halfword in the first free slot at +752; a zero value is
// refused with code 51.
block_0:
bool b27 = ctx->GetU64(16) == ctx->GetU64(0);
ctx->SetS32(3, 51);
if (b27) { goto block_11; }
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 752u));
bool b38 = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
if (b38) { goto block_8; }
ctx->SetS32(3, ctx->GetS32(17) + 752);
ctx->SetS32(18, ctx->GetS32(18) + 1);
// Register 3 advances by 4 before the bound test; register 18 ends as the first slot whose first
// halfword is zero, or 12 when all are taken.
while (true) {
ctx->SetU64(2, ctx->GetS64(18) < 12L ? 1UL : 0UL);
bool b44 = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(3, ctx->GetS32(3) + 4);
if (b44) { break; }
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
ctx->SetS32(18, ctx->GetS32(18) + 1);
}
block_8:
ctx->SetS32(2, 12);
bool b49 = ctx->GetU64(18) == ctx->GetU64(2);
ctx->SetS32(3, 101);
if (b49) { goto block_11; }
ctx->SetU64(31, 1051604u);
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// Register 31 gets a return-address value before each call here and below; register 4 passes the
// object.
sub_001001F8(ctx, ram);
ctx->SetS32(3, (int)ctx->GetU32(2) << 16);
ctx->SetS32(4, -1);
ctx->SetS32(3, ctx->GetS32(3) >> 16);
bool b59 = ctx->GetU64(3) != ctx->GetU64(4);
// The call result's low halfword is written through the register-8 pointer before the -1 test, so
// a failed call leaves -1 there as well as returning code 101.
Ps2Memory.Write16(ctx, ram, ctx->GetU32(21), (ushort)ctx->GetU32(2));
if (!b59) { ctx->SetS32(3, 101); goto block_11; }
// With index 3, register 3 becomes object+12, so the call result lands at +766 and the register-7
// halfword at +764.
ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21)));
ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(2));
ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 754u, (ushort)ctx->GetU32(4));
Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 752u, (ushort)ctx->GetU32(16));
goto block_38;
// Selector 1 needs a nonzero key (else code 103) and either increments the matching record's count
// or claims a free record.
block_1:
bool b73 = ctx->GetU64(19) == ctx->GetU64(0);
ctx->SetS32(3, 103);
if (b73) { goto block_11; }
ctx->SetS32(20, ctx->GetS32(17) + 800);
ctx->SetS32(3, ctx->GetS32(17) + 804);
ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
ctx->SetS32(6, ctx->GetS32(17) + 944);
// Registers 4, 3 and 5 step by 12 together until register 4 reaches +944, exactly twelve records
// past +800.
block_3:
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
if (ctx->GetU64(2) == ctx->GetU64(19)) { goto block_14; }
ctx->SetS32(4, ctx->GetS32(4) + 12);
ctx->SetS32(3, ctx->GetS32(3) + 12);
ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(6) ? 1UL : 0UL);
bool n = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(5, ctx->GetS32(5) + 12);
if (!n) { goto block_3; }
goto block_15;
// A match with a positive count gets count+1 at block_9; otherwise its key is cleared so the free
// search below can reuse it.
block_14:
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
bool b96 = ctx->GetS64(2) > 0L;
ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
if (b96) { goto block_9; }
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
// Register 18 ends as the first record whose key is zero, or 12 when none is free (code 102).
block_15:
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 800u));
bool b124 = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
if (b124) { goto block_16; }
ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
ctx->SetS32(18, ctx->GetS32(18) + 1);
block_5:
ctx->SetU64(2, ctx->GetS64(18) < 12L ? 1UL : 0UL);
bool b130 = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(3, ctx->GetS32(3) + 12);
if (b130) { goto block_16; }
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
if (ctx->GetU64(2) == ctx->GetU64(0)) { goto block_16; }
ctx->SetS32(18, ctx->GetS32(18) + 1);
goto block_5;
block_16:
ctx->SetS32(16, 12);
if (ctx->GetU64(18) == ctx->GetU64(16)) { ctx->SetS32(3, 102); goto block_11; }
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
ctx->SetU64(31, 1051816u);
ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
// A zero result from this call makes selector 1 return 0 without changing any record.
sub_001004C0(ctx, ram);
bool bx = ctx->GetU64(2) == ctx->GetU64(0);
{ long LARGE_4 = (long)ctx->GetS32(18) * (long)ctx->GetS32(16); ctx->LO = (ulong)(int)LARGE_4; ctx->HI = (ulong)(int)(LARGE_4 >> 32); ctx->SetS32(4, (int)LARGE_4); }
if (bx) { goto block_40; }
ctx->SetS32(2, 1);
// The index times 12, also copied into LO and HI, is the record offset: index 4 gives 48, so the
// key goes to +848 and the count at +852 is incremented.
ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(4));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(19));
ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 804u));
ctx->SetS32(3, ctx->GetS32(3) + 1);
Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 804u, (ushort)ctx->GetU32(3));
goto block_13;
// Selector 2 finds the key's record; if its flag at +808 is zero, it calls sub_001005D0 and sets
// the flag to 1 only when that returns nonzero.
block_2:
ctx->SetS32(4, ctx->GetS32(17) + 808);
ctx->SetS32(3, ctx->GetS32(17) + 800);
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
ctx->SetS32(5, ctx->GetS32(17) + 944);
block_19:
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
if (ctx->GetU64(2) == ctx->GetU64(19)) { goto block_20; }
ctx->SetS32(3, ctx->GetS32(3) + 12);
goto block_21;
block_20:
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
bool b270 = ctx->GetU64(2) != ctx->GetU64(0);
ctx->SetS32(2, 1);
if (b270) { goto block_13; }
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
ctx->SetU64(31, 1051908u);
ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
// A zero result returns 0 through block_40, and the flag stays 0.
sub_001005D0(ctx, ram);
bool b280 = ctx->GetU64(2) != ctx->GetU64(0);
ctx->SetS32(3, 1);
if (b280) { goto block_39; }
block_40:
ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
goto block_13;
// Registers 4 and 16 track the flag of the record at register 3; passing +944 without a match
// gives code 105.
block_21:
ctx->SetS32(4, ctx->GetS32(4) + 12);
ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(5) ? 1UL : 0UL);
bool w = ctx->GetU64(2) != ctx->GetU64(0);
ctx->SetS32(16, ctx->GetS32(16) + 12);
if (!w) { goto block_22; }
goto block_19;
block_22:
ctx->SetS32(3, 105);
goto block_11;
// Selector 3 needs a non-negative halfword at the register-8 pointer (else code 104) and a nonzero
// key (else 103).
block_6:
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21)));
bool b296 = ctx->GetS64(2) < 0L;
ctx->SetS32(3, 104);
if (b296) { goto block_11; }
bool b300 = ctx->GetU64(19) == ctx->GetU64(0);
ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
if (b300) { ctx->SetS32(3, 103); goto block_11; }
ctx->SetS32(20, 105);
ctx->SetS32(22, 1);
ctx->SetS32(16, ctx->GetS32(17) + 808);
ctx->SetS32(3, ctx->GetS32(17) + 800);
// Register 18 counts the index, while 105 and 1 are held in registers 20 and 22 for use after the
// activation call.
block_23:
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
if (ctx->GetU64(2) == ctx->GetU64(19)) { goto block_24; }
ctx->SetS32(18, ctx->GetS32(18) + 1);
goto block_26;
block_24:
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
bool b332 = ctx->GetU64(2) != ctx->GetU64(0);
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
if (b332) { goto block_28; }
ctx->SetU64(31, 1052032u);
ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
sub_001005D0(ctx, ram);
bool bn = ctx->GetU64(2) != ctx->GetU64(0);
if (bn) { goto block_27; }
// When activation returns 0, 105 is stored at +944 and -1 is returned before any method-table
// call.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 944u, (uint)ctx->GetU32(20));
ctx->SetS32(2, -1);
goto block_13;
block_27:
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU32(22));
goto block_28;
block_26:
ctx->SetS32(16, ctx->GetS32(16) + 12);
ctx->SetU64(2, ctx->GetS64(18) < 12L ? 1UL : 0UL);
bool bm = ctx->GetU64(2) != ctx->GetU64(0);
ctx->SetS32(3, ctx->GetS32(3) + 12);
if (bm) { goto block_23; }
// Register 18 is 12 here only when the scan found no match; matched records continue to the method
// calls.
block_28:
ctx->SetS32(2, 12);
bool bq = ctx->GetU64(18) == ctx->GetU64(2);
ctx->SetS32(3, 105);
if (bq) { goto block_11; }
// The table at +728 pairs a 16-bit offset with a code address; the offset at +16 is added to
// object+728 to form the first argument, and the address at +20 is called.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 728u));
ctx->SetS32(6, ctx->GetS32(17) + 728);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(6));
// Register 5 becomes all ones in its low 32 bits.
ctx->SetS32(5, -65536);
ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
// The bit pattern is held in FPU register 20 across the indirect call, then copied to FPU
// registers 12 and 13; the caller's own FPU 20 is restored from +144 at exit.
ctx->SetS32(1, 1065353216);
ctx->SetFpuBits(20, (uint)ctx->GetU32(1));
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
uint t0 = (uint)ctx->GetU32(2);
ctx->SetU64(31, 1052132u);
ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21)));
RuntimeDispatcher.CallIndirect(t0, ctx, ram);
ctx->SetFpuBits(12, ctx->GetFpuBits(20));
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
ctx->SetFpuBits(13, ctx->GetFpuBits(12));
ctx->SetU64(31, 1052156u);
// The third argument is twice the halfword behind the register-8 pointer: a stored 5 passes 10.
ctx->SetS32(6, (int)ctx->GetU32(16) << 1);
sub_00100798(ctx, ram);
// Object+728 is reloaded from the bottom frame word, and the entry at +24/+28 is called the same
// way as the one at +16/+20.
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
uint t0b = (uint)ctx->GetU32(2);
ctx->SetU64(31, 1052180u);
ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(t0b, ctx, ram);
ctx->SetS32(2, 1);
goto block_13;
// Selector 4 drops one count from the key's record; a missing key or a count already at or below
// zero still returns 1.
block_7:
bool c259 = ctx->GetU64(19) == ctx->GetU64(0);
ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
if (!c259) { goto block_29; }
ctx->SetS32(3, 103);
goto block_11;
block_29:
ctx->SetS32(20, ctx->GetS32(17) + 800);
ctx->SetS32(6, ctx->GetS32(17) + 728);
ctx->SetS32(2, 12);
block_30:
{ long LARGE_5 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)LARGE_5; ctx->HI = (ulong)(int)(LARGE_5 >> 32); ctx->SetS32(4, (int)LARGE_5); }
ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(4));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
if (ctx->GetU64(2) == ctx->GetU64(19)) { goto block_31; }
ctx->SetS32(18, ctx->GetS32(18) + 1);
ctx->SetU64(2, ctx->GetS64(18) < 12L ? 1UL : 0UL);
bool b368 = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(2, 12);
if (b368) { goto block_33; }
goto block_30;
block_33:
ctx->SetS32(2, 1);
goto block_13;
block_31:
ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(4));
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 804u));
bool b407 = ctx->GetS64(2) <= 0L;
ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 804u));
if (b407) { goto block_38; }
// The sign test is done after shifting left by 16, so it sees the 16-bit count: going from 3 to 2
// returns at once, and only reaching 0 falls through to teardown.
ctx->SetS32(2, ctx->GetS32(4) + -1);
Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 804u, (ushort)ctx->GetU32(2));
ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
bool b423 = ctx->GetS64(2) > 0L;
ctx->SetS32(21, ctx->GetS32(17) + 808);
if (b423) { goto block_38; }
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(6));
ctx->SetS32(5, -65536);
ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 728u));
ctx->SetS32(22, 12);
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
uint ta = (uint)ctx->GetU32(2);
ctx->SetU64(31, 1052316u);
ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(ta, ctx, ram);
// This walks twelve 12-byte entries from object+240, comparing each first word with the key;
// register 16 stays on the entry last compared.
ctx->SetS32(4, ctx->GetS32(17) + 240);
ctx->SetS32(9, 1);
ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
block_34:
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
ctx->SetS32(8, ctx->GetS32(8) + 1);
ctx->SetS32(7, ctx->GetS32(7) + 12);
ctx->SetU64(3, ctx->GetU64(5) ^ ctx->GetU64(19));
ctx->SetS32(4, ctx->GetS32(16) + 12);
ctx->SetU64(2, ctx->GetS64(8) < 12L ? 1UL : 0UL);
bool b472 = ctx->GetU64(2) == ctx->GetU64(0);
// The XOR is zero only on equality, and it sets the found flag before the bound check, so a match
// in the twelfth entry still counts.
if (ctx->GetU64(3) == 0UL) { ctx->SetU64(6, ctx->GetU64(9)); }
if (b472) { goto block_35; }
if (ctx->GetU64(6) == ctx->GetU64(0)) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); goto block_34; }
block_35:
bool b484 = ctx->GetU64(6) == ctx->GetU64(0);
ctx->SetS32(2, 5832704);
if (b484) { goto block_36; }
ctx->SetS32(6, 1);
ctx->SetU64(31, 1052404u);
// On a match, a word from a fixed global address, the key and 1 are passed to sub_0040DE70, and
// then the entry's first two words are zeroed.
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u));
sub_0040DE70(ctx, ram);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU32(0));
block_36:
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
uint tc = (uint)ctx->GetU32(2);
ctx->SetU64(31, 1052436u);
ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(tc, ctx, ram);
{ long LARGE_8 = (long)ctx->GetS32(18) * (long)ctx->GetS32(22); ctx->LO = (ulong)(int)LARGE_8; ctx->HI = (ulong)(int)(LARGE_8 >> 32); ctx->SetS32(3, (int)LARGE_8); }
// The key at +800 and the flag at +808 of the released record are cleared, so index 2 clears +824
// and +832.
ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(3));
ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(0));
goto block_38;
// Register 5 plus 804 is the same count address that register 3 read, since both advanced by 12.
block_9:
ctx->SetS32(3, ctx->GetS32(3) + 1);
ctx->SetS32(2, 1);
Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 804u, (ushort)ctx->GetU32(3));
goto block_13;
block_39:
ctx->SetS32(2, 1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
goto block_13;
// Selector 5 needs a non-negative halfword at the register-8 pointer (else code 104) and acts only
// when it equals slot 0's value at +754.
block_10:
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21)));
if (ctx->GetS64(4) >= 0L) {
ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 754u));
goto block_37;
}
ctx->SetS32(3, 104);
// The common failure exit returns -1 and stores register 3's code at object+944, replacing any
// earlier code.
block_11:
ctx->SetS32(2, -1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 944u, (uint)ctx->GetU32(3));
goto block_13;
block_37:
bool b546 = ctx->GetU64(5) != ctx->GetU64(4);
ctx->SetS32(16, -1);
if (b546) { goto block_38; }
bool b551 = ctx->GetU64(5) == ctx->GetU64(16);
ctx->SetS32(2, 1);
if (b551) { goto block_13; }
ctx->SetU64(31, 1052564u);
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// The object and the matched value are passed to the call; afterwards slot 0 becomes value -1 with
// a zero first halfword, which the selector-0 scan treats as free.
sub_00100368(ctx, ram);
Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 754u, (ushort)ctx->GetU32(16));
Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 752u, (ushort)ctx->GetU32(0));
block_38:
ctx->SetS32(2, 1);
// Register 2 is not restored here, so it carries the result out.
block_13:
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
ctx->SetS32(29, ctx->GetS32(29) + 160);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
