/*
 * Four routines translated register by register, working on a CpuContext register file and a flat
 * ram buffer. Register 29 is the stack pointer, 31 the return address, and 4 to 6 the arguments.
 * sub_0027E2C0 and sub_0027E458 repeat one step on a record whose address arrives in register 4:
 * when its words at +0 and +4 are both nonzero, sub_0047CA6C's result is added to the word at +16,
 * and sub_0027D0F8 is called on the record once that total is no longer below the word at +12. The
 * step then calls sub_0047C954 with the +4 word and the source, and advances +4 by the same
 * result. The two short routines wrap one call each.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {

    /// <summary>
    /// Runs the step for three sources in order: base+1472, the caller's register 5 value, then
    /// base+1480. Each run re-reads +0 and +4, so a call that zeroes either word stops the later
    /// runs.
    /// </summary>
    public static void sub_0027E2C0(CpuContext* ctx, byte* ram) {
// When CheckEntry, given this routine's own address in decimal, returns true, the body is skipped.
if (CheckEntry(2613952u, ctx, ram)) return;
// Opens an 80-byte frame and saves the full 128-bit registers 16 to 19 and the return address,
// because the calls below may overwrite them.
ctx->SetS32(29, ctx->GetS32(29) + -80);
ctx->SetS32(2, 4980736);
Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
// Registers 16 and 18 keep the record address and the caller's second argument across every call;
// adding register 0 is a plain move.
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
// A zero word at +0 skips all three runs.
bool firstEmpty = ctx->GetU64(3) == ctx->GetU64(0);
ctx->SetS32(19, ctx->GetS32(2) + 1472);
if (!firstEmpty) {
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
// With +4 zero nothing is appended, and register 2 is reloaded with +0 so the next guard tests
// that word.
if (ctx->GetU64(2) == ctx->GetU64(0)) {
ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
} else {
ctx->SetU64(31, 2614020ul);
ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
// The call's result comes back in register 2 and is kept in 17, because register 2 is reused at
// once.
ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12)));
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16)));
ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
// Unsigned compare. Example: +16 is 100, the result is 5 and +12 is 105, so 105 is not below 105
// and sub_0027D0F8 runs. With +12 at 200 it would not run.
ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
bool below = ctx->GetU64(3) != ctx->GetU64(0);
// The new total is stored before sub_0027D0F8 runs, so that call sees it.
Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(2));
if (!below) {
ctx->SetU64(31, 2614056ul);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_0027D0F8(ctx, ram);
}
// +4 is read again because sub_0027D0F8 may have changed it.
ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetU64(31, 2614068ul);
ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
sub_0047C954(ctx, ram);
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
// +4 advances by the same result: 4096 with a result of 5 becomes 4101.
Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
}
// Register 2 holds +0 as read after the first run; zero skips the last two runs.
bool secondEmpty = ctx->GetU64(2) == ctx->GetU64(0);
// Register 2 is reset to the base on each path because the third run builds its address from it.
ctx->SetS32(2, 4980736);
if (!secondEmpty) {
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
bool thirdEmpty = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(2, 4980736);
if (!thirdEmpty) {
ctx->SetU64(31, 2614112ul);
// The second run uses the caller's register 5 value as its source.
ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12)));
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16)));
ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
bool below = ctx->GetU64(3) != ctx->GetU64(0);
Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(2));
if (!below) {
ctx->SetU64(31, 2614148ul);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_0027D0F8(ctx, ram);
}
ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetU64(31, 2614160ul);
ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
sub_0047C954(ctx, ram);
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
ctx->SetS32(2, 4980736);
}
}
} else {
ctx->SetS32(2, 4980736);
}
ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
bool lastEmpty = ctx->GetU64(3) == ctx->GetU64(0);
// Register 18 is reused for base+1480 only once the caller's value is no longer needed.
ctx->SetS32(18, ctx->GetS32(2) + 1480);
if (!lastEmpty) {
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
if (ctx->GetU64(2) != ctx->GetU64(0)) {
ctx->SetU64(31, 2614208ul);
ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12)));
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16)));
ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
bool below = ctx->GetU64(3) != ctx->GetU64(0);
Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(2));
if (!below) {
ctx->SetU64(31, 2614244ul);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_0027D0F8(ctx, ram);
}
ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetU64(31, 2614256ul);
ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
sub_0047C954(ctx, ram);
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
}
}
// Restores the saved registers from the offsets used on entry, pops the frame and hands control to
// the address in register 31 through OnReturn.
ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 64)));
ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 48)));
ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 80);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002763A0 with the incoming argument registers unchanged. The 16-byte frame only
    /// preserves register 31, which is set to the address after the call.
    /// </summary>
    public static void sub_0027E418(CpuContext* ctx, byte* ram) {
if (CheckEntry(2614296u, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -16);
Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetU64(31, 2614312ul);
sub_002763A0(ctx, ram);
ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same wrapper shape around sub_00276588.
    /// </summary>
    public static void sub_0027E438(CpuContext* ctx, byte* ram) {
if (CheckEntry(2614328u, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -16);
Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetU64(31, 2614344ul);
sub_00276588(ctx, ram);
ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the step for base+1296, fills a stack buffer with sub_003D6990, runs it for that
    /// buffer, then for base+1304.
    /// </summary>
    public static void sub_0027E458(CpuContext* ctx, byte* ram) {
if (CheckEntry(2614360u, ctx, ram)) return;
// The 208-byte frame keeps 128 bytes at the stack pointer for the buffer, the return address at
// +128 and registers 16 to 19 at +144 to +192.
ctx->SetS32(29, ctx->GetS32(29) + -208);
ctx->SetS32(2, 4980736);
Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(16));
Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(18));
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(19));
ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(17));
Write64(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetU64(31));
ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
bool firstEmpty = ctx->GetU64(3) == ctx->GetU64(0);
ctx->SetS32(19, ctx->GetS32(2) + 1296);
if (!firstEmpty) {
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
bool secondEmpty = ctx->GetU64(2) == ctx->GetU64(0);
// Register 5 is set to the base on each path because the sub_003D6990 call derives its second
// argument from it.
ctx->SetS32(5, 4980736);
if (!secondEmpty) {
ctx->SetU64(31, 2614428ul);
ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12)));
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16)));
ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
bool below = ctx->GetU64(3) != ctx->GetU64(0);
Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(2));
if (!below) {
ctx->SetU64(31, 2614464ul);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_0027D0F8(ctx, ram);
}
ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetU64(31, 2614476ul);
ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
sub_0047C954(ctx, ram);
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
ctx->SetS32(5, 4980736);
}
} else {
ctx->SetS32(5, 4980736);
}
// sub_003D6990 gets the buffer address in register 4, base-1664 in register 5 and the caller's
// second argument in register 6. It runs even when +0 is zero.
ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
ctx->SetS32(5, ctx->GetS32(5) + -1664);
ctx->SetU64(31, 2614508ul);
ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
sub_003D6990(ctx, ram);
// +0 is read again after that call.
ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
bool thirdEmpty = ctx->GetU64(3) == ctx->GetU64(0);
ctx->SetS32(2, 4980736);
if (!thirdEmpty) {
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
bool fourthEmpty = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(2, 4980736);
if (!fourthEmpty) {
ctx->SetU64(31, 2614540ul);
// The stack buffer is the source for this run.
ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12)));
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16)));
ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
bool below = ctx->GetU64(3) != ctx->GetU64(0);
Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(2));
if (!below) {
ctx->SetU64(31, 2614576ul);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_0027D0F8(ctx, ram);
}
ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetU64(31, 2614588ul);
ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
sub_0047C954(ctx, ram);
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
ctx->SetS32(2, 4980736);
// Register 3 is reloaded with +0 so the last guard sees the word left by this run. When the run is
// skipped, register 3 keeps the earlier value.
ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
}
}
bool lastEmpty = ctx->GetU64(3) == ctx->GetU64(0);
// Register 2 holds the base on every path here, giving base+1304.
ctx->SetS32(18, ctx->GetS32(2) + 1304);
if (!lastEmpty) {
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
if (ctx->GetU64(2) != ctx->GetU64(0)) {
ctx->SetU64(31, 2614636ul);
ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
sub_0047CA6C(ctx, ram);
ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12)));
ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16)));
ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
bool below = ctx->GetU64(3) != ctx->GetU64(0);
Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(2));
if (!below) {
ctx->SetU64(31, 2614672ul);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_0027D0F8(ctx, ram);
}
ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetU64(31, 2614684ul);
ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
sub_0047C954(ctx, ram);
ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4)));
ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
}
}
// Restores registers 16 to 19 and the return address from the offsets used on entry before popping
// the 208-byte frame.
ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 192)));
ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 176)));
ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 160)));
ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 144)));
ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 128)));
ctx->SetS32(29, ctx->GetS32(29) + 208);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
