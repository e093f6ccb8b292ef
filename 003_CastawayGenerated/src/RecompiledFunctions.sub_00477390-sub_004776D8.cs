/*
 * Four routines that work on a shared register context and a flat RAM buffer, take arguments in
 * registers 4 to 8 and leave a result in register 2. The first two follow one pattern. They check
 * a word at 0x5ABBE4 and call sub_004825B0 with the word at 0x4A4C14. They then fill a parameter
 * block and pass it to sub_00485C18. On success they store 0xE or 0x11 at 0x4A4C10; on failure
 * they pass the 0x4A4C14 word to sub_00482580. The last two only touch fixed addresses and the
 * control registers reached through Ps2Vu0. Each leaves through RuntimeDispatcher.OnReturn with
 * register 31 unless CheckEntry returns true first, in which case nothing else runs.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated {
public static partial class RecompiledFunctions {
/// <summary>
/// Returns 0 or a negative code in register 2. It returns -0x64 when the word at 0x5ABBE4 is zero,
/// and -0xc8 when sub_004825B0 returns negative. It returns -0xd2 when register 6 is null or points
/// at a zero byte, and -0x5B when sub_00485C18 returns nonzero.
/// </summary>
public static unsafe void sub_00477390(CpuContext* ctx, byte* ram) {
if (RuntimeDispatcher.CheckEntry(0x00477390, ctx, ram)) return;
// Opens a 0xA0-byte frame below register 29. Registers 16 to 23 and 31 are saved in it and
// restored from the same slots by the shared epilogue.
ctx->SetS32(29, (int)(ctx->GetS32(29) + (-0xa0)));
ctx->SetS32(2, (int)(0x5B0000));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x80)), ctx->GetU64(23));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x70)), ctx->GetU64(22));
ctx->SetS32(23, (int)(ctx->GetS32(2) + (-0x4440)));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x50)), ctx->GetU64(20));
// Arguments move into saved registers so they survive the calls below: 7 into 22, 4 into 20, 5
// into 19, 6 into 18 and 8 into 17.
ctx->SetU64(22, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x40)), ctx->GetU64(19));
ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x30)), ctx->GetU64(18));
ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x20)), ctx->GetU64(17));
ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x90)), ctx->GetU64(31));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x60)), ctx->GetU64(21));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x10)), ctx->GetU64(16));
ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + (0x24)))));
// isReady is true when the word at 0x5ABBE4 (0x5B0000 - 0x4440 + 0x24) is nonzero.
bool isReady = !(ctx->GetU64(2) == ctx->GetU64(0));
ctx->SetU64(17, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
if (!isReady) {
ctx->SetS32(2, (int)(-0x64));
} else {
ctx->SetS32(21, (int)(0x4A0000));
ctx->SetU64(31, (ulong)0x4773F0);
ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + (0x4c14)))));
sub_004825B0(ctx, ram);
bool failed = ctx->GetS64(2) < 0;
// The code is preset before the test so the failure path returns -0xc8 without another assignment.
ctx->SetS32(2, (int)(-0xc8));
if (!failed) {
bool hasData = false;
// The pointer from register 6 is checked for null before its first byte is read. That byte is
// sign-extended and must be nonzero. Register 2 is then reset to 0x5B0000 as the base for the
// block addresses.
if (!(ctx->GetU64(18) == ctx->GetU64(0))) {
ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18))));
hasData = !(ctx->GetU64(2) == ctx->GetU64(0));
ctx->SetS32(2, (int)(0x5B0000));
}
if (!hasData) {
ctx->SetU64(31, (ulong)0x477414);
ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + (0x4c14)))));
// The 0x4A4C14 word goes to sub_00482580 before returning -0xd2; the -0x5B path below does the
// same.
sub_00482580(ctx, ram);
ctx->SetS32(2, (int)(-0xd2));
} else {
// Only the low three bits of the register 8 argument are kept, so 9 is stored as 1.
ctx->SetU64(17, (ulong)(ctx->GetU64(17) & 7));
ctx->SetS32(16, (int)(ctx->GetS32(2) + (-0x4390)));
// 0x5B0000 + 0xffffbc70 wraps in 32 bits to 0x5ABC70, the same address as register 16. The block
// is at 0x5ABC70: +0 gets argument 4, +4 argument 5 and +8 the masked argument 8.
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (0xffffbc70)), ctx->GetU32(20));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (0x4)), ctx->GetU32(19));
ctx->SetS32(2, (int)(0x5B0000));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (0x8)), ctx->GetU32(17));
ctx->SetS32(3, (int)(ctx->GetS32(2) + (-0x4400)));
ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
ctx->SetS32(4, (int)(ctx->GetS32(16) + (0x14)));
ctx->SetS32(9, (int)(ctx->GetS32(2) + (-0x4400)));
// Copies 0x40 bytes from the register 7 pointer to 0x5ABC00 as eight doublewords, using left/right
// pairs so the source needs no 8-byte alignment. The three registers are reused across four
// rounds.
Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(22) + (0x7)));
Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(22)));
Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(22) + (0xf)));
Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(22) + (0x8)));
Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(22) + (0x17)));
Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(22) + (0x10)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(9) + (0x7)));
Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(9)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(9) + (0xf)));
Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(9) + (0x8)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(9) + (0x17)));
Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(9) + (0x10)));
Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(22) + (0x1f)));
Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(22) + (0x18)));
Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(22) + (0x27)));
Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(22) + (0x20)));
Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(22) + (0x2f)));
Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(22) + (0x28)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(9) + (0x1f)));
Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(9) + (0x18)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(9) + (0x27)));
Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(9) + (0x20)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(9) + (0x2f)));
Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(9) + (0x28)));
Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(22) + (0x37)));
Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(22) + (0x30)));
Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(22) + (0x3f)));
Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(22) + (0x38)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(9) + (0x37)));
Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(9) + (0x30)));
Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(9) + (0x3f)));
Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(9) + (0x38)));
ctx->SetS32(6, (int)(0x3FF));
ctx->SetU64(31, (ulong)0x4774D0);
// Offset +0x10 holds 0x5ABC00, the address of the copied 0x40 bytes. sub_0047CD78 then gets the
// block at +0x14, the register 6 pointer and 0x3FF.
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (0x10)), ctx->GetU32(3));
sub_0047CD78(ctx, ram);
// 0x14 + 0x3FF = 0x413, the byte just past that 0x3FF-byte span. It is written after the call, so
// the call cannot leave its own value there.
Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + (0x413)), (byte)ctx->GetU32(0));
ctx->SetU64(31, (ulong)0x4774DC);
ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
sub_004827E0(ctx, ram);
ctx->SetS32(9, (int)(0x5B0000));
ctx->SetS32(11, (int)(0x470000));
// Arguments for sub_00485C18: register 4 = 0x5ABBC0, 5 = 0xE, 6 = 1, 7 = the block, 8 = 0x414, 9 =
// 0x5AD180, 10 = 4 and 11 = 0x476748. The word at the stack top is also filled from register 0.
// 0x414 covers block offsets 0 through 0x413.
ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
ctx->SetS32(9, (int)(ctx->GetS32(9) + (-0x2e80)));
ctx->SetS32(11, (int)(ctx->GetS32(11) + (0x6748)));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
ctx->SetS32(5, (int)(0xE));
ctx->SetS32(6, (int)(0x1));
ctx->SetS32(8, (int)(0x414));
ctx->SetU64(31, (ulong)0x47750C);
ctx->SetS32(10, (int)(0x4));
sub_00485C18(ctx, ram);
bool succeeded = ctx->GetU64(2) == ctx->GetU64(0);
// 0xE is loaded before the branch so the success path can store it at 0x4A4C10; register 2 is
// cleared right after.
ctx->SetS32(2, (int)(0xE));
if (!succeeded) {
ctx->SetU64(31, (ulong)0x47751C);
ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + (0x4c14)))));
sub_00482580(ctx, ram);
ctx->SetS32(2, (int)(-0x5B));
} else {
ctx->SetS32(3, (int)(0x4A0000));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (0x4c10)), ctx->GetU32(2));
ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
}
}
}
}
// Shared epilogue, reached on every path after the entry check; it restores the saved registers
// and releases the 0xA0-byte frame.
ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x90)))));
ctx->SetU64(23, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x80)))));
ctx->SetU64(22, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x70)))));
ctx->SetU64(21, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x60)))));
ctx->SetU64(20, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x50)))));
ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x40)))));
ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x30)))));
ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x20)))));
ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x10)))));
ctx->SetS32(29, (int)(ctx->GetS32(29) + (0xa0)));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Same flow as sub_00477390 with a 0x60-byte frame. There is no string check and no copy. Only +4
/// (argument 4) and +8 (argument 5) of the block at 0x5ABC40 are written, and the call gets 0x11
/// and length 0x30. It returns 0, -0x64, -0xc8 or -0x5B.
/// </summary>
public static unsafe void sub_00477560(CpuContext* ctx, byte* ram) {
if (RuntimeDispatcher.CheckEntry(0x00477560, ctx, ram)) return;
ctx->SetS32(29, (int)(ctx->GetS32(29) + (-0x60)));
ctx->SetS32(2, (int)(0x5B0000));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x30)), ctx->GetU64(18));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x20)), ctx->GetU64(17));
ctx->SetS32(18, (int)(ctx->GetS32(2) + (-0x4440)));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x10)), ctx->GetU64(16));
ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x50)), ctx->GetU64(31));
Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (0x40)), ctx->GetU64(19));
ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (0x24)))));
bool isReady = !(ctx->GetU64(2) == ctx->GetU64(0));
ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
if (!isReady) {
ctx->SetS32(2, (int)(-0x64));
} else {
ctx->SetS32(19, (int)(0x4A0000));
ctx->SetU64(31, (ulong)0x4775A4);
ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (0x4c14)))));
sub_004825B0(ctx, ram);
// locked is true when sub_004825B0 returns zero or more; a negative result returns -0xc8.
bool locked = ctx->GetS64(2) >= 0;
// Register 7 is loaded before the branch, but only the success path uses it, as the base of
// 0x5B0000 - 0x43C0 = 0x5ABC40.
ctx->SetS32(7, (int)(0x5B0000));
if (!locked) {
ctx->SetS32(2, (int)(-0xc8));
} else {
ctx->SetS32(9, (int)(0x5B0000));
ctx->SetS32(7, (int)(ctx->GetS32(7) + (-0x43C0)));
ctx->SetS32(11, (int)(0x470000));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + (0x4)), ctx->GetU32(16));
ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + (0x8)), ctx->GetU32(17));
ctx->SetS32(9, (int)(ctx->GetS32(9) + (-0x2e80)));
ctx->SetS32(11, (int)(ctx->GetS32(11) + (0x6748)));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
ctx->SetS32(5, (int)(0x11));
ctx->SetS32(6, (int)(0x1));
ctx->SetS32(8, (int)(0x30));
ctx->SetU64(31, (ulong)0x4775EC);
ctx->SetS32(10, (int)(0x4));
sub_00485C18(ctx, ram);
bool succeeded = ctx->GetU64(2) == ctx->GetU64(0);
// As in sub_00477390, the value 0x11 is loaded early so success stores it at 0x4A4C10 and failure
// replaces it with -0x5B.
ctx->SetS32(2, (int)(0x11));
if (!succeeded) {
ctx->SetU64(31, (ulong)0x4775FC);
ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (0x4c14)))));
sub_00482580(ctx, ram);
ctx->SetS32(2, (int)(-0x5B));
} else {
ctx->SetS32(3, (int)(0x4A0000));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (0x4c10)), ctx->GetU32(2));
ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
}
}
}
ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x50)))));
ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x40)))));
ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x30)))));
ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x20)))));
ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (0x10)))));
ctx->SetS32(29, (int)(ctx->GetS32(29) + (0x60)));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Takes no arguments and returns no status. It writes 1 to 0x10003C10 and 2 to 0x10003C20, then
/// sets bit 0x200 of control register 0x1c. It waits on control register 0x1d, writes 0x404 to
/// 0x1c, and sends two 16-byte values to 0x10005000. Finally it writes 1 to 0x10003000.
/// </summary>
public static unsafe void sub_00477638(CpuContext* ctx, byte* ram) {
if (RuntimeDispatcher.CheckEntry(0x00477638, ctx, ram)) return;
ctx->SetS32(2, (int)(0x10000000));
ctx->SetS32(7, (int)(0x1));
ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 0x3c10));
ctx->SetS32(3, (int)(0x10000000));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(7));
ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 0x3c20));
ctx->SetS32(2, (int)(0x2));
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
ctx->SetS32(4, (int)(Ps2Vu0.Cfc2(ctx, 0x1c)));
// The read-modify-write keeps every other bit of control register 0x1c and adds 0x200.
ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 0x200));
Ps2Vu0.Ctc2(ctx, 0x1c, ctx->GetU32(4));
// Spins with no limit until bit 0x100 of control register 0x1d reads clear; it never returns while
// that bit stays set.
do {
ctx->SetS32(4, (int)(Ps2Vu0.Cfc2(ctx, 0x1d)));
ctx->SetU64(4, (ulong)(ctx->GetU64(4) & 0x100));
} while (!(ctx->GetU64(4) == ctx->GetU64(0)));
// 0x404 replaces the whole of control register 0x1c rather than being merged with its earlier
// value.
ctx->SetS32(4, (int)(0x404));
Ps2Vu0.Ctc2(ctx, 0x1c, ctx->GetU32(4));
ctx->SetS32(2, (int)(0x4A0000));
ctx->SetS32(5, (int)(0x10000000));
ctx->SetS32(2, (int)(ctx->GetS32(2) + (0x4c20)));
ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0x5000));
{
// The quadwords from 0x4A4C20 and then 0x4A4C30 are both written to 0x10005000. Swapping the two
// copies changes which value reaches that address second.
Vector128<byte> __v0 = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(2))).As<uint, byte>();
ctx->SetVec(6, __v0);
}
ctx->SetS32(3, (int)(0x4A0000));
ctx->SetS32(3, (int)(ctx->GetS32(3) + (0x4c30)));
ctx->SetS32(4, (int)(0x10000000));
{
Vector128<byte> __v0 = ctx->GetVec(6).As<uint, byte>();
Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5)), __v0);
}
ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 0x3000));
{
Vector128<byte> __v0 = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(3))).As<uint, byte>();
ctx->SetVec(2, __v0);
}
{
Vector128<byte> __v0 = ctx->GetVec(2).As<uint, byte>();
Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5)), __v0);
}
// Register 7 still holds the 1 loaded at entry, so this stores 1 at 0x10003000.
Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(7));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Polls five status sources until none is active and returns with register 2 copied from register
/// 0. Each pass rebuilds a mask in register 2: 0x1 for word 0x10009000 bit 0x100, 0x2 for word
/// 0x1000A000 bit 0x100 and 0x4 for the low two bits of 0x10003C00. It adds 0x8 for control
/// register 0x1d bit 0x100 and 0x10 for bits 0xC00 of 0x10003020.
/// </summary>
public static unsafe void sub_004776D8(CpuContext* ctx, byte* ram) {
if (RuntimeDispatcher.CheckEntry(0x004776d8, ctx, ram)) return;
ctx->SetS32(10, (int)(0x10000000));
ctx->SetS32(9, (int)(0x10000000));
ctx->SetS32(8, (int)(0x10000000));
ctx->SetS32(7, (int)(0x10000000));
ctx->SetU64(10, (ulong)(ctx->GetU64(10) | 0x9000));
ctx->SetS32(11, (int)(0x1));
ctx->SetU64(9, (ulong)(ctx->GetU64(9) | 0xa000));
ctx->SetU64(8, (ulong)(ctx->GetU64(8) | 0x3c00));
ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 0x3020));
bool busy;
do {
ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10)))));
// The mask starts as 1 from register 11 and drops to 0 if the first bit is clear, so a set first
// bit contributes 0x1.
ctx->SetU64(2, (ulong)(ctx->GetU64(11) + ctx->GetU64(0)));
ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9)))));
ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 0x100));
ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8)))));
if (ctx->GetU64(3) == 0) {
ctx->SetU64(2, (ulong)(ctx->GetU64(0)));
}
ctx->SetU64(5, (ulong)(ctx->GetU64(5) & 0x100));
// Each OR is computed before its test and kept only when the source bit is set. For example, if
// only 0x1000A000 is active, the mask ends as 0x2 and the loop repeats.
ctx->SetU64(4, (ulong)(ctx->GetU64(2) | 0x2));
ctx->SetU64(6, (ulong)(ctx->GetU64(6) & 0x3));
if (ctx->GetU64(5) != 0) {
ctx->SetU64(2, (ulong)(ctx->GetU64(4)));
}
ctx->SetU64(3, (ulong)(ctx->GetU64(2) | 0x4));
if (ctx->GetU64(6) != 0) {
ctx->SetU64(2, (ulong)(ctx->GetU64(3)));
}
ctx->SetS32(4, (int)(Ps2Vu0.Cfc2(ctx, 0x1d)));
ctx->SetU64(4, (ulong)(ctx->GetU64(4) & 0x100));
ctx->SetU64(5, (ulong)(ctx->GetU64(2) | 0x8));
ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)))));
if (ctx->GetU64(4) != 0) {
ctx->SetU64(2, (ulong)(ctx->GetU64(5)));
}
ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 0x10));
ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 0xc00));
if (ctx->GetU64(3) != 0) {
ctx->SetU64(2, (ulong)(ctx->GetU64(6)));
}
// All five sources are read again on every pass; the loop has no limit and exits only when the
// mask is zero.
busy = !(ctx->GetU64(2) == ctx->GetU64(0));
ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
} while (busy);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
}
