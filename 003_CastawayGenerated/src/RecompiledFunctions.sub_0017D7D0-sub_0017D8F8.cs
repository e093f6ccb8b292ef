/*
 * Two routines work on one object whose address arrives in register 4. Register 29 serves as a
 * downward-growing stack, and register 31 holds the return address, which is saved and restored
 * around calls. sub_0017D8F8 runs sub_0017C688 on the object, stores fixed addresses and constants
 * into its fields, and then calls sub_0017D7D0. sub_0017D7D0 builds two 12-byte records on its
 * stack and either copies them into the object or hands them to sub_00186D88. sub_0017D8F8 then
 * refreshes a cached triple at +188..+196, sets a word at a fixed address when that triple
 * changes, and ends with sub_0017DBF0, returning the object in register 2.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions {
/// <summary>
/// Fills the object's two 12-byte fields at +84 and +96, or passes the records to sub_00186D88 when
/// the word at +28 is nonzero; registers 16 and 31 are kept in an 80-byte frame.
/// </summary>
public static void sub_0017D7D0(CpuContext* ctx, byte* ram) {
// When the dispatcher reports this entry address as handled, the whole body is skipped and
// registers and stack stay untouched.
if (RuntimeDispatcher.CheckEntry(0x17D7D0, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -80);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
// Adding register 0, which reads as zero, makes this a plain copy, so register 16 holds the object
// address across the calls below.
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
// Zeroes a 12-byte record at sp+32; the next lines copy it to sp+12 and then sp+0, so all three
// local records start as zeros.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208));
// The left/right doubleword pair moves 8 bytes that need not be 8-byte aligned, and the word at
// +40 adds the last 4, giving a 12-byte copy; the same pattern recurs throughout.
Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39);
Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32);
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19);
Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(5));
Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19);
Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12);
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(5));
// The word at object +208 picks the branch; sub_0017D8F8 stores 1 there before calling, so from
// that caller the first branch runs.
bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
// Only the else branch uses this sp+32 pointer, because the first branch overwrites register 4
// with sp.
ctx->SetS32(4, ctx->GetS32(29) + 32);
if (!b0) {
// Passes the float word at +204 in FPU register 12, the sp+0 record address in register 4 and the
// address of object +176 in register 5.
ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204));
ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
ctx->SetU64(31, 0x17D838);
ctx->SetS32(5, ctx->GetS32(16) + 176);
sub_003D9448(ctx, ram);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
} else {
// Both registers hold the same base; the float words at base+6688 and base+6692 are each written
// into all three slots of the sp+32 record.
ctx->SetS32(2, 4915200);
ctx->SetS32(3, 4915200);
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6688));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 6692));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(0));
// Record sp+32 now holds the first value three times and is copied to sp+0; it is then refilled
// with the second value and copied to sp+12.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(1));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(1));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(1));
Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39);
Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32);
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 19);
Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 12);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
}
// When the word loaded from +28 is nonzero, sub_00186D88 gets that word, the object and sp;
// otherwise the records are copied straight into the object.
bool b1 = ctx->GetU64(4) == ctx->GetU64(0);
ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
if (!b1) {
ctx->SetU64(31, 0x17D8AC);
ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
sub_00186D88(ctx, ram);
// Register 16 is restored only after the call because it carried the object address through it.
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
} else {
Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
// sp+0 goes to object +84..+95, and sp+12 goes to +96..+107.
Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 91);
Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 84);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(6));
Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 19);
Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 12);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 103);
Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 96);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(4));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
}
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
ctx->SetS32(29, ctx->GetS32(29) + 80);
// Control resumes through the dispatcher at the return address reloaded from sp+48, after the
// 80-byte frame is released.
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Sets up the object in register 4 and returns it in register 2; registers 16, 17 and 31 are kept
/// in a 96-byte frame.
/// </summary>
public static void sub_0017D8F8(CpuContext* ctx, byte* ram) {
if (RuntimeDispatcher.CheckEntry(0x17D8F8, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -96);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
ctx->SetU64(31, 0x17D910);
// Register 17 keeps the object address for the whole routine, since register 4 is reused for
// arguments.
ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
sub_0017C688(ctx, ram);
// Register 16 becomes base+13568 and register 2 becomes base+11544; they are stored at object +24
// and +0.
ctx->SetS32(16, 4915200);
ctx->SetS32(2, 4915200);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
ctx->SetS32(2, ctx->GetS32(2) + 11544);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
ctx->SetS32(16, ctx->GetS32(16) + 13568);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
ctx->SetS32(3, -1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
ctx->SetS32(5, 1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(16));
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
// Copies the zeroed sp+0 record into object +176..+187, whose address sub_0017D7D0 later passes to
// sub_003D9448.
Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 183);
Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 176);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(6));
// Register 1 moves raw bit patterns into FPU registers 0 and 1 with no conversion; they end up at
// object +200 and +204.
ctx->SetS32(1, 1092616192);
ctx->SetFpuBits(0, ctx->GetU32(1));
ctx->SetS32(1, 1101004800);
ctx->SetFpuBits(1, ctx->GetU32(1));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(0));
// +196 starts at -1 while +188 and +192 start at 0, which the change check below compares against
// unless the calls in between alter them.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196, ctx->GetU32(3));
// Storing 1 at +208 selects the sub_003D9448 path in sub_0017D7D0, which reads +204 as its float
// argument.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 208, ctx->GetU32(5));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200, ctx->GetFpuBits(0));
ctx->SetU64(31, 0x17D984);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetFpuBits(1));
sub_0017D7D0(ctx, ram);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 116));
ctx->SetS32(2, 1048576);
ctx->SetS32(3, 4915200);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
// OR-ing in 1048576 sets bit 20 of the word from +116 and leaves its other bits unchanged.
ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
ctx->SetS32(3, ctx->GetS32(3) + 9904);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(16));
// Replaces the +0 pointer stored earlier with base+9904; +24 is written again with the same
// base+13568.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 116, ctx->GetU32(4));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216, ctx->GetU32(0));
Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 183);
Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 176);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(3));
// A nonzero word at +52 is called indirectly with the word at +64, zero, and pointers to halfwords
// at sp+32 and sp+34; when it is zero, both halfwords are cleared instead.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(6, ctx->GetS32(29) + 32);
if (!b1) {
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
uint t0 = ctx->GetU32(2);
ctx->SetU64(31, 0x17D9E8);
ctx->SetS32(7, ctx->GetS32(29) + 34);
RuntimeDispatcher.CallIndirect(t0, ctx, ram);
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
} else {
Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 34, (ushort)ctx->GetU32(0));
Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32, (ushort)ctx->GetU32(0));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
}
// Floats read from sp+16 and sp+20, which were zeroed earlier, are converted to integers by CvtWS
// into registers 5 and 6.
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
ctx->SetFpuBits(2, (uint)CvtWS(ref ctx->F[0]));
ctx->SetS32(5, (int)ctx->GetFpuBits(2));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
ctx->SetFpuBits(0, (uint)CvtWS(ref ctx->F[1]));
ctx->SetS32(6, (int)ctx->GetFpuBits(0));
// b4 ends true only when register 5 equals +188, register 6 equals +192 and the sign-extended
// halfword at sp+34 equals +196; the first mismatch skips the later compares.
bool b2 = !(ctx->GetU64(5) == ctx->GetU64(2));
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 34));
bool b4 = false;
if (!b2) {
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
bool b3 = !(ctx->GetU64(6) == ctx->GetU64(2));
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 34));
if (!b3) {
ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 34));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
b4 = ctx->GetU64(2) == ctx->GetU64(3);
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 34));
}
}
// On a mismatch the new triple is cached at +188..+196 and the word at 4784128+8384 is set to 1.
// For example, values 0, 0, 0 against a +196 still holding -1 fail the third compare, so this
// block runs.
if (!b4) {
ctx->SetS32(4, 4784128);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(5));
ctx->SetS32(3, 1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(6));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196, ctx->GetU32(2));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8384, ctx->GetU32(3));
}
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200, ctx->GetU32(0));
ctx->SetS32(2, 4784128);
ctx->SetS32(5, 1);
ctx->SetS32(3, 4784128);
// Copies the words at 4784128+8400 and +8424 into object +204 and +144, sets +208 and +140 to 1,
// and clears +200 and +212 before calling sub_0017DBF0 with the object.
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8400));
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 208, ctx->GetU32(5));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetFpuBits(1));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8424));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144, ctx->GetFpuBits(0));
ctx->SetU64(31, 0x17DA84);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(5));
sub_0017DBF0(ctx, ram);
// Register 2 returns the object address kept in register 17.
ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
ctx->SetS32(29, ctx->GetS32(29) + 96);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
