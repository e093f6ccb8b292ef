/*
 * Implements small routines over an object in emulated PS2 memory, run on a CpuContext whose
 * registers follow the MIPS convention: arguments in registers 4 to 9, result in register 2, stack
 * pointer in 29, return address in 31, and register 0 as the hardwired zero, so "x + register 0"
 * is a plain copy. The object's word at offset 44 is the first argument to several lower-level
 * calls, and their signed results are folded into a status word at offset 48. That word is 0 for a
 * non-negative result and the negated result otherwise. Offset 40 holds a table pointer whose
 * halfword at +8 and word at +12 drive indirect calls. Each routine with calls saves the registers
 * it keeps and the return address in a stack frame, restores them, and hands the reloaded return
 * address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
/// <summary>
/// Returns in register 2 the 32-bit word at offset 44 of the object in register 4, sign-extended by
/// SetS32; no frame is built because nothing is called.
/// </summary>
public static unsafe void sub_003E1548(CpuContext* ctx, byte* ram){
// If RuntimeDispatcher.CheckEntry reports true for this entry address, the routine returns at once
// without touching registers or memory; every routine here starts this way.
if(RuntimeDispatcher.CheckEntry(0x3E1548,ctx,ram)) return;
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 44u)));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Stores the table value at offset 40 of the object in register 4 and passes the object to
/// sub_003D9B90 with register 5 cleared. Only when bit 0 of the incoming register 5 is set does it
/// also take a value from sub_003BD250 and pass it, with the object, to sub_003BFF60.
/// </summary>
public static unsafe void sub_003E1550(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E1550,ctx,ram)) return;
// 48-byte frame: registers 16 and 17 go to +32 and +16 as 128-bit values and the return address to
// +0; the restores below use the same offsets.
ctx->SetS32(29, (ctx->GetS32(29) + -48));
ctx->SetS32(2, 5242880);
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
// The value is built in two steps, 5242880 then minus 4600, and sub_003E15B0 and sub_003E16B8
// later read it back from offset 40 as the table pointer.
ctx->SetS32(2, (ctx->GetS32(2) + -4600));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
// Register 16 keeps the caller's register 5 across the call, because sub_003D9B90 gets register 5
// cleared and may change argument registers.
ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 40u), ctx->GetU32(2));
// Before each call, register 31 is loaded with the address just after that call, so the callee's
// OnReturn resumes here.
ctx->SetU64(31, 0x3E157Cul);
ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
sub_003D9B90(ctx, ram);
ctx->SetU64(16, (ctx->GetU64(16) & 1ul));
// The flag test is taken before register 16 is restored from the frame, so it uses the masked
// argument; after the restore, register 16 again holds the caller's value.
bool loc_3E1580 = ctx->GetU64(16) == ctx->GetU64(0);
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
if (!loc_3E1580) {
ctx->SetU64(31, 0x3E1590ul);
sub_003BD250(ctx, ram);
// The result of sub_003BD250 becomes the first argument and the object, kept in register 17, the
// second.
ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
ctx->SetU64(31, 0x3E159Cul);
ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
sub_003BFF60(ctx, ram);
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
}
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
ctx->SetS32(29, (ctx->GetS32(29) + 48));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Uses the object in register 4, or creates one when it is zero, and passes it with five further
/// arguments to sub_003E0B18. A new object comes from sub_003BD250, goes through sub_003BFB58 with
/// 52 and 0, then sub_003D9B50, and gets -1 at offset 44, the table value at 40 and 0 at 48.
/// Returns the object when sub_003E0B18 returns nonzero and 0 otherwise; on that failure an object
/// created here first goes through its table entry with 3.
/// </summary>
public static unsafe void sub_003E15B0(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E15B0,ctx,ram)) return;
// 144-byte frame saving registers 16 to 23 and the return address, because the incoming arguments
// in registers 5 to 9 must survive the creation calls.
ctx->SetS32(29, (ctx->GetS32(29) + -144));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
// Register 18 is 1 exactly when the caller passed no object (an unsigned value below 1 is zero);
// it decides both whether to create one and whether to invoke its table entry on failure.
ctx->SetU64(18, ctx->GetU64(4) < 1ul ? 1UL : 0);
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
ctx->SetU64(20, (ctx->GetU64(7) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
ctx->SetU64(21, (ctx->GetU64(8) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(23));
ctx->SetU64(22, (ctx->GetU64(9) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
bool loc_3E15F0 = ctx->GetU64(18) == ctx->GetU64(0);
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
if (!loc_3E15F0) {
ctx->SetU64(31, 0x3E1600ul);
sub_003BD250(ctx, ram);
ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
ctx->SetS32(5, 52);
ctx->SetU64(31, 0x3E1610ul);
ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
sub_003BFB58(ctx, ram);
ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
ctx->SetU64(31, 0x3E1620ul);
ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
sub_003D9B50(ctx, ram);
ctx->SetS32(3, 5242880);
ctx->SetS32(2, -1);
ctx->SetS32(3, (ctx->GetS32(3) + -4600));
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 44u), ctx->GetU32(2));
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40u), ctx->GetU32(3));
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(0));
}
// The caller's arguments from registers 5 to 9, held in 23, 19, 20, 21 and 22, are put back in
// place for sub_003E0B18, with the object in register 4.
ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
ctx->SetU64(7, (ctx->GetU64(20) + ctx->GetU64(0)));
ctx->SetU64(8, (ctx->GetU64(21) + ctx->GetU64(0)));
ctx->SetU64(9, (ctx->GetU64(22) + ctx->GetU64(0)));
ctx->SetU64(31, 0x3E1654ul);
ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
sub_003E0B18(ctx, ram);
// A nonzero result from sub_003E0B18 counts as success, and the object itself is returned.
if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
} else {
// On failure a caller-supplied object (register 18 zero) is left untouched; only an object created
// here goes through its table entry.
if (ctx->GetU64(18) == ctx->GetU64(0)) {
ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
} else {
bool loc_3E1660 = ctx->GetU64(17) == ctx->GetU64(0);
ctx->SetS32(5, 3);
if (!loc_3E1660) {
// Indirect call through the table at offset 40: the signed halfword at table+8 is added to the
// object pointer to form register 4, the word at table+12 is the target, and register 5 is 3.
// Example: halfword -8 with object 0x1000 passes 0x0FF8.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u))));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
uint loc_3E1674 = ctx->GetU32(3);
ctx->SetU64(31, 0x3E1680ul);
ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
RuntimeDispatcher.CallIndirect(loc_3E1674, ctx, ram);
}
// Register 17 is cleared, so register 2 ends as 0 whether or not the indirect call ran.
ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
}
ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
}
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
ctx->SetS32(29, (ctx->GetS32(29) + 144));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Runs sub_003E16F8 on the object in register 4, then, if the object pointer is nonzero, makes the
/// same table-entry call with register 5 set to 3 as the failure path of sub_003E15B0. sub_003E16F8
/// reads offset 44 and writes offset 48 before that indirect call runs.
/// </summary>
public static unsafe void sub_003E16B8(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E16B8,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -32));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
// Register 16 holds the object across the call, since sub_003E16F8 may change register 4.
ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
ctx->SetU64(31, 0x3E16CCul);
sub_003E16F8(ctx, ram);
bool loc_3E16D0 = ctx->GetU64(16) == ctx->GetU64(0);
ctx->SetS32(5, 3);
if (!loc_3E16D0) {
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 40u)));
ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u))));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
uint loc_3E16E4 = ctx->GetU32(3);
ctx->SetU64(31, 0x3E16E8ul);
ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
RuntimeDispatcher.CallIndirect(loc_3E16E4, ctx, ram);
}
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
ctx->SetS32(29, (ctx->GetS32(29) + 32));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Calls sub_00486F10 with the word at offset 44 and turns its signed result into the status word
/// at offset 48, also returned in register 2. Example: a result of -9 stores and returns 9; a
/// result of 4 stores and returns 0.
/// </summary>
public static unsafe void sub_003E16F8(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E16F8,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -32));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
ctx->SetU64(31, 0x3E1710ul);
// Register 4 now holds the word at offset 44, not the object; register 16 keeps the object for the
// store at offset 48.
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)));
sub_00486F10(ctx, ram);
ctx->SetS32(3, -1);
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
// Register 3 becomes 1 when -1 < result, that is when the result is not negative.
ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
// The negation is always computed, then replaced by zero for a non-negative result.
ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2)));
if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
}
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(2));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetS32(29, (ctx->GetS32(29) + 32));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Calls sub_004872C8 with the word at offset 44 and the caller's registers 5 and 6, repeating the
/// call as long as it returns a negative value. Each pass writes the status word at offset 48, so
/// after the loop it is 0 and the non-negative result is returned in register 2.
/// </summary>
public static unsafe void sub_003E1738(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E1738,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -80));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
// Register 19 holds -1 as the comparison bound, so "-1 < result" tests for a non-negative result.
ctx->SetS32(19, -1);
bool loc_3E1784;
do {
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)));
// Registers 5 and 6 are reloaded from 18 and 17 on each pass, because the callee may change them.
ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
ctx->SetU64(31, 0x3E1770ul);
ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
sub_004872C8(ctx, ram);
ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(4)));
ctx->SetU64(3, ctx->GetS64(19) < ctx->GetS64(4) ? 1UL : 0);
if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
}
loc_3E1784 = ctx->GetS64(4) < 0L;
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(2));
} while (loc_3E1784);
// The loop only exits with a non-negative result, so this test is always true and register 2 takes
// the result.
ctx->SetS32(3, -1);
ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0);
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
}
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
ctx->SetS32(29, (ctx->GetS32(29) + 80));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Calls sub_00487538 with the word at offset 44. The status word at offset 48 gets 0 or the
/// negated result, while register 2 returns the result if it is not negative and 0 otherwise.
/// Example: -2 stores 2 and returns 0; 10 stores 0 and returns 10.
/// </summary>
public static unsafe void sub_003E17B8(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E17B8,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -32));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
ctx->SetU64(31, 0x3E17D0ul);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)));
sub_00487538(ctx, ram);
ctx->SetS32(4, -1);
ctx->SetS32(3, (ctx->GetS32(0) - ctx->GetS32(2)));
// Register 4 is reused as the flag, 1 when the result is not negative; it picks both the stored
// status and the returned value.
ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0);
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
}
if (ctx->GetU64(4) == ctx->GetU64(0)) {
ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
}
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(3));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetS32(29, (ctx->GetS32(29) + 32));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Normalizes register 6, then calls sub_00487088 with the word at offset 44, the caller's register
/// 5 and that register 6, and handles the result as sub_003E17B8 does.
/// </summary>
public static unsafe void sub_003E17F8(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E17F8,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -32));
ctx->SetS32(2, 1);
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
// Values 0, 1 and 2 in register 6 pass through unchanged and every other value becomes 0; for
// example 5 fails both the test against 1 and the test against 2 and ends as 0.
bool loc_3E1818 = ctx->GetU64(6) == ctx->GetU64(2);
ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
if (!loc_3E1818) {
bool loc_3E1820 = ctx->GetU64(6) == ctx->GetU64(0);
// Register 2 serves only as a comparison constant here; the call's result overwrites it.
ctx->SetS32(2, 2);
if (loc_3E1820) {
ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
} else {
bool loc_3E1838 = ctx->GetU64(6) == ctx->GetU64(2);
ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
if (loc_3E1838) {
ctx->SetS32(6, 2);
}
}
} else {
ctx->SetS32(6, 1);
}
ctx->SetU64(31, 0x3E183Cul);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)));
sub_00487088(ctx, ram);
ctx->SetS32(4, -1);
ctx->SetS32(3, (ctx->GetS32(0) - ctx->GetS32(2)));
ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0);
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
}
if (ctx->GetU64(4) == ctx->GetU64(0)) {
ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
}
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(3));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetS32(29, (ctx->GetS32(29) + 32));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Same call and result handling as sub_003E17F8, with register 5 fixed at 0 and register 6 at 1.
/// </summary>
public static unsafe void sub_003E1868(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E1868,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -32));
ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
ctx->SetS32(6, 1);
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
ctx->SetU64(31, 0x3E1888ul);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)));
sub_00487088(ctx, ram);
ctx->SetS32(4, -1);
ctx->SetS32(3, (ctx->GetS32(0) - ctx->GetS32(2)));
ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0);
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
}
if (ctx->GetU64(4) == ctx->GetU64(0)) {
ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
}
Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(3));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
ctx->SetS32(29, (ctx->GetS32(29) + 32));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Picks the first argument from the word at offset 16 of the object in register 4: 0 selects
/// 5242880 minus 5016 and 1 selects 5242880 minus 5008, each with register 5 cleared, for
/// sub_00488368. Any other value skips the call and returns 0; otherwise it returns 1 when the low
/// 32 bits of the result are non-negative and 0 when they are negative.
/// </summary>
public static unsafe void sub_003E18B0(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E18B0,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -16));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16u)));
bool loc_3E18C0 = ctx->GetU64(3) == ctx->GetU64(0);
ctx->SetS32(2, 1);
// loc_call stays true for the values 0 and 1 and becomes false for any other value.
bool loc_call = true;
if (loc_3E18C0) {
ctx->SetS32(4, 5242880);
ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
ctx->SetS32(4, (ctx->GetS32(4) + -5016));
} else {
bool loc_3E18D8 = ctx->GetU64(3) == ctx->GetU64(2);
ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
if (!(loc_3E18D8)) {
loc_call = false;
} else {
ctx->SetS32(4, 5242880);
ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
ctx->SetS32(4, (ctx->GetS32(4) + -5008));
}
}
if (loc_call) {
ctx->SetU64(31, 0x3E18F0ul);
sub_00488368(ctx, ram);
// NOR with register 0 is a bitwise NOT, so shifting the low 32 bits right by 31 gives 1 exactly
// when the result's sign bit was clear. Example: a result of 0 becomes 0xFFFFFFFF and gives 1; -1
// becomes 0 and gives 0.
ctx->SetU64(2, ~((ctx->GetU64(0) | ctx->GetU64(2))));
ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >>> 31));
}
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
ctx->SetS32(29, (ctx->GetS32(29) + 16));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Calls sub_004877F8 with the word at offset 44 in register 4, the caller's register 5 moved to
/// register 6, 28673 in register 5, 4 in register 7 and zero in registers 8 and 9. Returns 1 if the
/// low 32 bits of the result are non-negative, otherwise 0.
/// </summary>
public static unsafe void sub_003E1908(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E1908,ctx,ram)) return;
ctx->SetS32(29, (ctx->GetS32(29) + -16));
// The caller's second argument is moved to register 6 before register 5 is overwritten with the
// fixed value.
ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
ctx->SetS32(5, 28673);
ctx->SetS32(7, 4);
ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 44u)));
ctx->SetU64(31, 0x3E192Cul);
ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
sub_004877F8(ctx, ram);
ctx->SetU64(2, ~((ctx->GetU64(0) | ctx->GetU64(2))));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >>> 31));
ctx->SetS32(29, (ctx->GetS32(29) + 16));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
/// <summary>
/// Same as sub_003E1548: returns in register 2 the word at offset 44 of the object in register 4.
/// </summary>
public static unsafe void sub_003E1940(CpuContext* ctx, byte* ram){
if(RuntimeDispatcher.CheckEntry(0x3E1940,ctx,ram)) return;
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 44u)));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
}
