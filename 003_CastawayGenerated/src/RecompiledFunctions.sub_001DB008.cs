/*
 * Empties the object addressed by $a0 in the manner of sub_001DAEE0, with a different first
 * constant in word 0 and a 160-byte frame that also saves $s4 and $s5. Besides the two words taken
 * from offset 8, it walks the chain whose head word sits at offset 28 and passes each nonzero node
 * to sub_003C0540. It then resets the head words at offsets 28 and 32 to point at the head itself.
 * The second constant in word 0 and the sub_003C0480 call on bit 0 of $a1 match sub_001DAEE0.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB008(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db008u, ctx, ram)) return;
ctx->SetS32(29, ctx->GetS32(29) + -160);
ctx->SetS32(2, 4915200);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));    // sq      $s1, 128($sp)
ctx->SetS32(2, ctx->GetS32(2) + 29712);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));    // sq      $s0, 144($sp)
// $s1 holds the object address across all calls; $s3 and $s2 below address its offsets 8 and 28.
ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));    // sq      $s2, 112($sp)
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));    // sq      $s3, 96($sp)
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));    // sq      $s4, 80($sp)
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));    // sq      $s5, 64($sp)
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));    // sd      $ra, 48($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));    // sw      $v0, 0($s1)
// As in sub_001DAEE0, words 8, 16 and 12 go to the stack at 0, 8 and 4, then are zeroed in the
// object.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));    // lw      $v1, 8($s1)
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));    // lw      $v0, 16($s1)
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));    // lw      $a0, 12($s1)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));    // sw      $v1, 0($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));    // sw      $v0, 8($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));    // sw      $zero, 8($s1)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));    // sw      $a0, 4($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));    // sw      $zero, 12($s1)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));    // sw      $zero, 16($s1)
ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
// $s4 keeps bit 0 of $a1 across the calls; it alone decides the final sub_003C0480 call.
ctx->SetU64(20, ctx->GetU64(5) & 1);
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
ctx->SetS32(19, ctx->GetS32(17) + 8);
ctx->SetS32(18, ctx->GetS32(17) + 28);
bool noScan = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(21, 4980736);
if (!noScan) {
ctx->SetS32(3, ctx->GetS32(3) + 8);
while (true) {
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
ctx->SetS32(3, ctx->GetS32(3) + 8);
}
}
// The word moved from offset 8 reaches sub_003C0540 only when it is nonzero.
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));    // lw      $a0, 0($a2)
if (ctx->GetU64(4) == ctx->GetU64(0)) {
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));    // lw      $s0, 28($s1)
} else {
ctx->SetU64(31, 1945772ul);
sub_003C0540(ctx, ram);
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));    // lw      $s0, 28($s1)
}
// A head word at offset 28 that holds its own address marks an empty chain, so no node is visited.
if (ctx->GetU64(16) == ctx->GetU64(18)) {
Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(18));    // sw      $s2, 0($s2)
} else {
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
bool firstWalkMore;
// Each pass loads the next link from the node's first word before passing the node to
// sub_003C0540, so the loop does not read the node after the call. With head to A to B to head, A
// and then B are passed, and the loop stops once the link it reads is the head address.
do {
bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));    // lw      $s0, 0($s0)
if (!noEntry) {
ctx->SetU64(31, 1945808ul);
sub_003C0540(ctx, ram);
}
firstWalkMore = ctx->GetU64(16) != ctx->GetU64(18);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
} while (firstWalkMore);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(18));    // sw      $s2, 0($s2)
}
// Both head words now hold the head's own address, which is the state the empty check above tests
// for.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(18));    // sw      $s2, 4($s2)
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));    // lw      $s0, 28($s1)
if (ctx->GetU64(16) == ctx->GetU64(18)) {
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
} else {
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
bool secondWalkMore;
do {
bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));    // lw      $s0, 0($s0)
if (!noEntry) {
ctx->SetU64(31, 1945856ul);
sub_003C0540(ctx, ram);
}
secondWalkMore = ctx->GetU64(16) != ctx->GetU64(18);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
} while (secondWalkMore);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
}
// $s3 addresses offset 8, so this rereads the object's words 12 and 8; a nonzero word 8 goes to
// sub_003C0540.
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0)) {
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
} else {
ctx->SetS32(3, ctx->GetS32(3) + 8);
while (true) {
ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
ctx->SetS32(3, ctx->GetS32(3) + 8);
}
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
}
bool noSignal = ctx->GetU64(4) == ctx->GetU64(0);
// $v0 is rebuilt from $s5 after the call, because the call may overwrite it under the MIPS calling
// convention.
ctx->SetS32(2, ctx->GetS32(21) + -30416);
if (!noSignal) {
ctx->SetU64(31, 1945932ul);
sub_003C0540(ctx, ram);
ctx->SetS32(2, ctx->GetS32(21) + -30416);
}
bool noSwap = ctx->GetU64(20) == ctx->GetU64(0);
// Word 0 takes the second constant only after the calls above have returned.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));    // sw      $v0, 0($s1)
if (!noSwap) {
ctx->SetU64(31, 1945952ul);
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
sub_003C0480(ctx, ram);
}
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));    // lq      $s0, 144($sp)
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));    // lq      $s1, 128($sp)
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));    // lq      $s2, 112($sp)
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));    // lq      $s3, 96($sp)
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));    // lq      $s4, 80($sp)
ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));    // lq      $s5, 64($sp)
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));    // ld      $ra, 48($sp)
ctx->SetS32(29, ctx->GetS32(29) + 160);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
