/*
 * Each method runs one routine against an emulated register file (`ctx`) and a RAM byte buffer
 * (`ram`), and nearly all follow the same shape. `CheckEntry` may skip the body. Register 29 is
 * moved down to open a stack frame, registers 16–19 are saved as 128-bit values and register 31 as
 * 64 bits, and arguments go in registers 4–8 with the result in register 2. Before each direct or
 * indirect call, register 31 is loaded with an address inside the calling routine, and `OnReturn`
 * is given the restored register 31 at the end. The object set up by `sub_00413A88` is the one
 * `sub_00413AD0` fills: a count at +3228 indexes 4-byte slots starting at +28, up to the limit
 * stored at +3232.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
public static unsafe void sub_00413818(CpuContext* ctx, byte* ram)
{
// When `CheckEntry` reports true the body is skipped entirely, so no register or stack memory is
// touched.
if (RuntimeDispatcher.CheckEntry(0x413818, ctx, ram)) return;
// Opens an 80-byte frame: the saved vector registers go at +16 to +64 and register 31 at +0, and
// the epilogue reads them back from the same offsets.
ctx->SetS32(29, ctx->GetS32(29) + -80);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
ctx->SetS32(16, 5832704);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
// Register 16 ends as 5832704 + 384 = 5833088, a fixed base address, since it is read through at
// +3380 just below.
ctx->SetS32(16, ctx->GetS32(16) + 384);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
// Copies incoming arguments 3 and 1 into registers 18 and 19; adding register 0, the zero
// register, makes a plain copy. These values survive the calls below because registers 18 and 19
// were saved and are restored on exit.
ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3380u));
// The pointer read from +3380 refers to a table. A signed 16-bit value at +56 is added to the base
// address to form the first argument, and the 32-bit word at +60 is the call target.
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
ctx->SetU64(31, 0x413854u);
ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3380u));
// Keeps the first indirect result in register 17, because the second call overwrites register 2.
ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
ctx->SetU64(31, 0x41386cu);
ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
// The second indirect call, through table offsets +64/+68, supplies register 8, so `sub_003BFC60`
// receives (first result, 48, 8, 0, second result).
ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(6, 8);
ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
ctx->SetU64(31, 0x413884u);
ctx->SetS32(5, 48);
sub_003BFC60(ctx, ram);
ctx->SetU64(31, 0x41388cu);
ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
sub_00449500(ctx, ram);
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
// Stores the caller's fourth argument at +8 of the object returned by `sub_00449500`, before
// `sub_004495B0` receives that object and the caller's second argument.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
ctx->SetU64(31, 0x4138a0u);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_004495B0(ctx, ram);
// Returns the object from `sub_00449500`, not the result of `sub_004495B0`.
ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 80);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_004138C0(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x4138c0, ctx, ram)) return;
// Register 16 keeps the object (argument 0) and register 17 keeps the flags (argument 1) for the
// whole sequence.
ctx->SetS32(29, ctx->GetS32(29) + -48);
ctx->SetS32(2, 5242880);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
ctx->SetS32(2, ctx->GetS32(2) + 7832);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
// Stores 5242880 + 7832 = 5250712 into the +3380 slot before any nested call runs, so those calls
// see the new value.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
// `sub_00412288` is called with the object only when the word at +68 is nonzero.
if (ctx->GetU64(3) != ctx->GetU64(0))
{
ctx->SetU64(31, 0x4138f4u);
sub_00412288(ctx, ram);
}
ctx->SetS32(4, ctx->GetS32(16) + 3352);
ctx->SetU64(31, 0x413900u);
// Passes the sub-object at +3352 together with the word stored at its own +12.
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
sub_00413E28(ctx, ram);
ctx->SetS32(4, ctx->GetS32(16) + 3332);
ctx->SetU64(31, 0x41390cu);
ctx->SetS32(5, 2);
sub_004132B8(ctx, ram);
ctx->SetS32(4, ctx->GetS32(16) + 84);
ctx->SetU64(31, 0x413918u);
ctx->SetS32(5, 2);
sub_003DC908(ctx, ram);
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
ctx->SetU64(31, 0x413924u);
ctx->SetS32(4, ctx->GetS32(16) + 64);
sub_003DE4A8(ctx, ram);
// Stores 5242880 − 6976 = 5235904 at offset 0 of the object, after the calls on the +84 and +64
// members and before the calls on the +24 member and on the object itself.
ctx->SetS32(2, 5242880);
ctx->SetS32(4, ctx->GetS32(16) + 24);
ctx->SetS32(2, ctx->GetS32(2) + -6976);
ctx->SetS32(5, 2);
ctx->SetU64(31, 0x41393cu);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
sub_003DC908(ctx, ram);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
ctx->SetU64(31, 0x413948u);
ctx->SetS32(5, 2);
sub_003DC908(ctx, ram);
// Only bit 0 of the flags matters: when it is set, the object is passed to `sub_003C0480` after
// every other step. Register 16 is restored on both branches because the object is needed up to
// that call.
ctx->SetU64(2, ctx->GetU64(17) & 1ul);
if (ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
} else {
ctx->SetU64(31, 0x41395cu);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_003C0480(ctx, ram);
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
}
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 48);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_00413980(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x413980, ctx, ram)) return;
// Returns the constant 1 in register 2 without opening a frame.
ctx->SetS32(2, 1);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_00413988(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x413988, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -64);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
// Saves argument 1 in register 17 and argument 3 in register 18. `sub_003BD250` receives all four
// arguments unchanged.
ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetU64(31, 0x4139a8u);
ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
sub_003BD250(ctx, ram);
// Register 6 is cleared, so `sub_003BFB58` receives (result of `sub_003BD250`, 36, 0).
ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetS32(5, 36);
ctx->SetU64(31, 0x4139b8u);
ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
sub_003BFB58(ctx, ram);
ctx->SetU64(31, 0x4139c0u);
ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
sub_00455EF8(ctx, ram);
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
// The caller's fourth argument is stored at +8 of the object from `sub_00455EF8`, which is then
// passed with the caller's second argument to `sub_00449A40` and returned.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
ctx->SetU64(31, 0x4139d4u);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_00449A40(ctx, ram);
ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 64);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_004139F0(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x4139f0, ctx, ram)) return;
// A 16-byte frame only preserves register 31 around `sub_003BD700`. Arguments go in unchanged, and
// that callee's register 2 is left as this function's result.
ctx->SetS32(29, ctx->GetS32(29) + -16);
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetU64(31, 0x413a00u);
sub_003BD700(ctx, ram);
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_00413A10(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x413a10, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -64);
// Register 4 becomes 5832704 + 7152 = 5839856, so `sub_00412C50` receives (5839856, 24, 8).
ctx->SetS32(4, 5832704);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
ctx->SetS32(6, 8);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetS32(5, 24);
ctx->SetU64(31, 0x413a40u);
ctx->SetS32(4, ctx->GetS32(4) + 7152);
sub_00412C50(ctx, ram);
ctx->SetU64(31, 0x413a48u);
ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
sub_00456030(ctx, ram);
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
// Dispatches through the new object's own table at offset 0. The signed 16-bit value at +72 is
// added to the object to form the first argument, the word at +76 is the target, and the second
// argument is the caller's original argument 1.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
ctx->SetU64(31, 0x413a68u);
ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 64);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_00413A88(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x413a88, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -48);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
// Register 16 holds the object and register 17 the second argument. `sub_003DC8B0` receives both
// arguments unchanged.
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetU64(31, 0x413aa4u);
ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
sub_003DC8B0(ctx, ram);
ctx->SetS32(3, 800);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(17));
// Sets the slot limit to 800 and the count at +3228 to 0. The slots run from +28 to 28 + 800 × 4 =
// 3228, which ends exactly at the count field.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3232u, ctx->GetU32(3));
ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3228u, ctx->GetU32(0));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 48);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_00413AD0(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x413ad0, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -48);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
// When the word at +24 is zero nothing is stored; that zero stays in register 2.
if (ctx->GetU64(2) != ctx->GetU64(0))
{
bool handled = false;
// −65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR-ing in 65535 gives all ones (−1), the second
// argument to `sub_003DC988`.
ctx->SetS32(5, -65536);
ctx->SetU64(31, 0x413afcu);
ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
sub_003DC988(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3228u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3232u));
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
// A full table is detected by equality of count and limit only. `sub_003DC9A8` is called, then
// `sub_00413C80`(object, 5), then `sub_003DC988` again, and the count is re-read. Every
// `sub_003DC988` call on any path is followed by exactly one `sub_003DC9A8`.
if (ctx->GetU64(3) == ctx->GetU64(2))
{
ctx->SetU64(31, 0x413b14u);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_003DC9A8(ctx, ram);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
ctx->SetU64(31, 0x413b20u);
ctx->SetS32(5, 5);
sub_00413C80(ctx, ram);
ctx->SetS32(5, -65536);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
ctx->SetU64(31, 0x413b30u);
ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
sub_003DC988(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3228u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3232u));
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
if (ctx->GetU64(3) == ctx->GetU64(2))
{
ctx->SetU64(31, 0x413b48u);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_003DC9A8(ctx, ram);
// Still full after the retry: the item is not stored. Its own table supplies a signed offset at +8
// added to the item and a target at +12, and that call ends the routine.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
ctx->SetU64(31, 0x413b5cu);
ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
handled = true;
}
}
if (!handled)
{
// Appends the item at object + 28 + count × 4. For example, count 3 writes +40 and the count
// becomes 4. Register 4 already holds the object for the closing `sub_003DC9A8`.
ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, ctx->GetU32(17));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3228u));
ctx->SetS32(2, ctx->GetS32(2) + 1);
ctx->SetU64(31, 0x413b80u);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3228u, ctx->GetU32(2));
sub_003DC9A8(ctx, ram);
}
}
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 48);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_00413B98(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x413b98, ctx, ram)) return;
// Releases 64 bytes of stack and continues into `sub_00413BA0` without changing register 31, so
// that routine runs with the return address this one was entered with. No `OnReturn` follows here.
ctx->SetS32(29, ctx->GetS32(29) + 64);
sub_00413BA0(ctx, ram);
}
}
