/*
 * Runs machine-level routines as C# over a shared CpuContext register file and a flat ram array,
 * with register 29 as the stack pointer, register 31 as the return address and registers 4 to 6 as
 * call arguments. sub_0038A518 finds an object through its first argument. Unless bit 0 of that
 * object's word at +108 is set, it either adjusts a few fields in place or fills a stack record,
 * passes the record to a function pointer read from memory, and writes the results back. Both
 * paths then set that word to 1. sub_0038A858 releases 64 bytes of stack and continues into
 * sub_0038A860.
 */
#pragma warning disable CS0219, CS0164, CS0162
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
/// <summary>
/// Arguments arrive in register 4 (arg0) and register 5 (arg1). Offsets written without another
/// base refer to the object held in register 16.
/// </summary>
public static unsafe void sub_0038A518(CpuContext* ctx, byte* ram)
{
// A true result from CheckEntry ends the call before the stack pointer or any saved register
// changes, so that path needs no epilogue.
if (RuntimeDispatcher.CheckEntry(0x38a518, ctx, ram)) return;
// Opens a 192-byte frame: offsets 0 to 108 form the record used by the indirect call at 215, 112
// holds register 31, and 128 to 176 hold the four saved 128-bit registers.
ctx->SetS32(29, ctx->GetS32(29) + -192);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
// Register 16 becomes the object pointer stored at arg0+76, and register 17 becomes the word at
// that object's +8.
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76));
ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
// Register 31 is set to the address after the call before each call, and register 4 passes the
// object.
ctx->SetU64(31, 0x38a548);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_00382068(ctx, ram);
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
ctx->SetU64(2, ctx->GetU64(5) & 0x1);
if(ctx->GetU64(2) != ctx->GetU64(0))
{
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
}
else
{
// The first indirect call runs only when the word at +32 is nonzero and differs from 0x4A0000 -
// 0x1AA8; register 4 still holds that word and passes it as the first argument.
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
ctx->SetS32(2, 0x4A0000);
if(ctx->GetU64(4) != ctx->GetU64(0))
{
ctx->SetS32(2, ctx->GetS32(2) + -0x1AA8);
bool sameHandler = ctx->GetU64(4) == ctx->GetU64(2);
ctx->SetS32(2, 0x530000);
if(!sameHandler)
{
// Adding 0xFFFF986C to a 32-bit base wraps, so the pointer is read from 0x530000 - 0x6794 =
// 0x52986C.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF986C));
uint handler = ctx->GetU32(3);
ctx->SetU64(31, 0x38a57c);
RuntimeDispatcher.CallIndirect(handler, ctx, ram);
}
}
// Follows arg1+76, then +8, then +4, and keeps that last word plus 8 in register 6 for the table
// read at 140. Register 7 keeps 0x4A0000 so that 0x4A0000 - 0x9D8 can be rebuilt at 122.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76));
ctx->SetS32(3, 0x4A0000);
ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
ctx->SetS32(3, ctx->GetS32(3) + -0x9D8);
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
// When +24 equals 0x4A0000 - 0x9D8, the object is updated in place; otherwise the stack record is
// built and passed on.
bool differentType = ctx->GetU64(5) != ctx->GetU64(3);
ctx->SetS32(6, ctx->GetS32(2) + 8);
if(!differentType)
{
ctx->SetS32(2, 0x4A0000);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
ctx->SetS32(2, ctx->GetS32(2) + -0x1AA8);
ctx->SetS32(3, 3);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(2));
if(ctx->GetU64(4) != ctx->GetU64(3))
{
// 0x40800000 is the single-precision pattern for 4.0. Unless +56 is 3, +88 becomes +80 plus 4 and
// +92 becomes +84 plus 4; for example, 10.0 gives 14.0.
ctx->SetS32(1, 0x40800000);
ctx->SetFpuBits(0, ctx->GetU32(1));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetFpuBits(1));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetFpuBits(2));
}
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
}
else
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(0));
// sp+44 gets +36 when the pointer at +104 is null or its word at +8 is -1. Otherwise it gets that
// word with the top byte forced to 0xFF, so 0x00123456 becomes 0xFF123456.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
if(ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
}
else
{
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
ctx->SetS32(2, -1);
if(ctx->GetU64(3) == ctx->GetU64(2))
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
}
else
{
ctx->SetS32(2, -0x1000000);
ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(2));
}
}
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(2));
// If the pointer at +104 is non-null and its first word differs from 0x4A0000 - 0x9D8, sp+0 gets
// that word plus 8. Otherwise the sign of the word at register 17 +24 chooses between a table
// entry and zero.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
bool slotWritten = false;
if(ctx->GetU64(2) == ctx->GetU64(0))
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
}
else
{
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
ctx->SetS32(2, ctx->GetS32(7) + -0x9D8);
bool sameKind = ctx->GetU64(4) == ctx->GetU64(2);
ctx->SetS32(2, ctx->GetS32(4) + 8);
if(!sameKind)
{
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
slotWritten = true;
}
else
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
}
}
if(!slotWritten)
{
// The signed 64-bit test on a sign-extended word acts as a signed 32-bit test. The word at +100
// indexes 4-byte pointers starting at the word at register 6 +16, so index 3 reads the base plus
// 12, and sp+0 gets the word at that pointer +8.
if(ctx->GetS64(2) >= 0)
{
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));
ctx->SetS32(2, (int)(((uint)ctx->GetS32(2)) << 0x2));
ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
}
else
{
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
}
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
ctx->SetS32(2, ctx->GetS32(2) + 8);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(2));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(1));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(3));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));
// Bits 2 and 1 of +116 go to sp+56 and sp+60 as 0 or 1: a value of 6 gives 1 and 1, and a value of
// 4 gives 1 and 0.
ctx->SetS32(2, (int)(ctx->GetU32(2) >> 0x2));
ctx->SetU64(2, ctx->GetU64(2) & 0x1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(2));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));
ctx->SetS32(3, (int)(ctx->GetU32(3) >> 0x1));
ctx->SetU64(3, ctx->GetU64(3) & 0x1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(3));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(3));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
// With a non-null pointer at +104, sp+96 to sp+108 copy its words at +16 to +28, except that 2 at
// +16 is stored as 0. With a null pointer, sp+96 is 0 and the other three slots are -1.
if(ctx->GetU64(2) != ctx->GetU64(0))
{
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
ctx->SetS32(2, 2);
if(ctx->GetU64(3) != ctx->GetU64(2))
{
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(3));
}
else
{
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(3));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(3));
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108, ctx->GetU32(3));
}
else
{
ctx->SetS32(2, -1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108, ctx->GetU32(2));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(2));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(2));
}
ctx->SetS32(3, 0x530000);
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9868));
uint callTarget = ctx->GetU32(2);
ctx->SetU64(31, 0x38a75c);
ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
ctx->SetS32(3, 3);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(2));
// For modes other than 3, F3 holds the object's old +88 minus +80, and F2 holds the same
// difference taken from the record after the callee ran.
if(ctx->GetU64(4) != ctx->GetU64(3))
{
ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
ctx->SetS32(2, 2);
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
bool modeTwo = ctx->GetU64(4) == ctx->GetU64(2);
ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
if(modeTwo)
{
// 0x3F000000 is 0.5, so mode 2 passes arg0+32 minus half of (new difference minus old). Mode 1
// passes arg0+32 plus old minus new; with an old difference of 10 and a new one of 14, these
// subtract 2 and 4.
ctx->F[12] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
ctx->SetS32(1, 0x3F000000);
ctx->SetFpuBits(0, ctx->GetU32(1));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32));
ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetS32(6, 1);
ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
ctx->SetU64(31, 0x38a7b4);
ctx->F[12] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
// sub_0038B5F8 receives arg0 in register 4, 0 in register 5, 1 in register 6 and the value in F12.
// F1 is then reloaded from sp+4 for the write at 268.
sub_0038B5F8(ctx, ram);
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
}
else
{
ctx->SetS32(2, 1);
bool modeOne = ctx->GetU64(4) == ctx->GetU64(2);
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
if(modeOne)
{
ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32));
ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
ctx->SetS32(6, 1);
ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[3]);
ctx->SetU64(31, 0x38a7e4);
ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[2]);
sub_0038B5F8(ctx, ram);
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
}
}
}
else
{
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
}
// Copies the record's four floats back to +80 to +92 and stores sp+28 at +40. It lowers +44 to
// sp+28 when that is smaller as a signed value: with 5 at +44, 3 replaces it and 7 does not.
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(1));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetFpuBits(0));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetFpuBits(1));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetFpuBits(0));
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(3));
if(ctx->GetU64(2) != ctx->GetU64(0))
{
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(3));
}
// sp+64, sp+68 and sp+32 are read only after the callee has run.
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetFpuBits(0));
ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(1));
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetFpuBits(0));
}
ctx->SetS32(2, 1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(2));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
}
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
ctx->SetS32(29, ctx->GetS32(29) + 192);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Raises the stack pointer by 64 and enters sub_0038A860 without setting register 31, so register
/// 31 still holds the caller's return address.
/// </summary>
public static unsafe void sub_0038A858(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x38a858, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + 64);
sub_0038A860(ctx, ram);
}
}
