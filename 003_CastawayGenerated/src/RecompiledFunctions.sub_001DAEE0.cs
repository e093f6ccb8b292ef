/*
 * Empties the object whose address arrives in $a0, unless RuntimeDispatcher.CheckEntry returns
 * true and the body is skipped. It writes one constant address into word 0, moves the words at
 * offsets 8, 12 and 16 onto the stack and zeroes them, and passes two words to sub_003C0540 when
 * nonzero: first the moved word from offset 8, then the object's current word 8. It then writes a
 * second constant address into word 0. If bit 0 of $a1 is set, the object then goes to
 * sub_003C0480.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DAEE0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001daee0u, ctx, ram)) return;
// The 128-byte frame holds the three moved words at offsets 0, 4 and 8, and the saved $ra and
// $s0-$s3 from offset 48 up.
ctx->SetS32(29, ctx->GetS32(29) + -128);
ctx->SetS32(2, 4915200);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));    // sq      $s0, 112($sp)
ctx->SetS32(2, ctx->GetS32(2) + 29760);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));    // sq      $s1, 96($sp)
// $s0 keeps the object address for the whole body, because $a0 is reused to pass arguments.
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));    // sq      $s2, 80($sp)
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));    // sq      $s3, 64($sp)
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));    // sd      $ra, 48($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));    // sw      $v0, 0($s0)
// Words 8, 16 and 12 are copied to the stack at 0, 8 and 4, then cleared in the object before any
// call is made.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));    // lw      $v1, 8($s0)
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));    // lw      $v0, 16($s0)
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));    // lw      $a0, 12($s0)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));    // sw      $v1, 0($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));    // sw      $v0, 8($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));    // sw      $zero, 8($s0)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));    // sw      $a0, 4($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));    // sw      $zero, 12($s0)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));    // sw      $zero, 16($s0)
ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
// Only bit 0 of $a1 is kept, in $s2 so it outlives the calls; $a1 = 3 leads to the sub_003C0480
// call, and $a1 = 2 does not.
ctx->SetU64(18, ctx->GetU64(5) & 1);
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
ctx->SetS32(17, ctx->GetS32(16) + 8);
bool noScan = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(19, 4980736);
if (!noScan) {
ctx->SetS32(3, ctx->GetS32(3) + 8);
bool scanMore;
do {
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
scanMore = ctx->GetU64(2) != ctx->GetU64(0);
ctx->SetS32(3, ctx->GetS32(3) + 8);
} while (scanMore);
}
// A zero word skips sub_003C0540; a nonzero one is passed to it in $a0.
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));    // lw      $a0, 0($a2)
if (ctx->GetU64(4) == ctx->GetU64(0)) {
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));    // lw      $v1, 8($s0)
} else {
ctx->SetU64(31, 1945460ul);
sub_003C0540(ctx, ram);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));    // lw      $v1, 8($s0)
}
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));    // lw      $a0, 4($s1)
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0)) {
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
} else {
ctx->SetS32(3, ctx->GetS32(3) + 8);
while (true) {
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
ctx->SetS32(3, ctx->GetS32(3) + 8);
}
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
}
bool noSignal = ctx->GetU64(4) == ctx->GetU64(0);
// $v0 is rebuilt as 4980736 - 30416 from $s3 after the call too, because a called routine may
// overwrite $v0 under the MIPS calling convention.
ctx->SetS32(2, ctx->GetS32(19) + -30416);
if (!noSignal) {
ctx->SetU64(31, 1945532ul);
sub_003C0540(ctx, ram);
ctx->SetS32(2, ctx->GetS32(19) + -30416);
}
bool noSwap = ctx->GetU64(18) == ctx->GetU64(0);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));    // sw      $v0, 0($s0)
if (!noSwap) {
ctx->SetU64(31, 1945552ul);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
sub_003C0480(ctx, ram);
}
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));    // lq      $s0, 112($sp)
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));    // lq      $s1, 96($sp)
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));    // lq      $s2, 80($sp)
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));    // lq      $s3, 64($sp)
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));    // ld      $ra, 48($sp)
ctx->SetS32(29, ctx->GetS32(29) + 128);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
