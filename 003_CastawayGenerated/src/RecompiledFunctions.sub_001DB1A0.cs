using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB1A0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db1a0u, ctx, ram)) return;
// Like sub_001DB008, but the three words copied and cleared belong to the block at 5308416 + 232 =
// 5308648, not to the record. Word 0 of the record gets 4915200 + 29664 = 4944864, and the ring
// head is at record + 8.
ctx->SetS32(29, ctx->GetS32(29) + -144);
ctx->SetS32(3, 4915200);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));    // sq      $s2, 96($sp)
ctx->SetS32(3, ctx->GetS32(3) + 29664);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));    // sq      $s0, 128($sp)
ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));    // sq      $s1, 112($sp)
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));    // sq      $s3, 80($sp)
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));    // sq      $s4, 64($sp)
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));    // sd      $ra, 48($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));    // sw      $v1, 0($s2)
ctx->SetS32(2, 5308416);
// a0 is the same block address that sub_001DB2E8 returns.
ctx->SetS32(4, ctx->GetS32(2) + 232);
ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));    // lw      $a2, 232($v0)
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));    // lw      $v1, 8($a0)
ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));    // lw      $a3, 4($a0)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 232, ctx->GetU32(0));    // sw      $zero, 232($v0)
// Each block word is loaded before its zeroing store, so the stack holds the old words 0, 4 and 8
// at offsets 0, 4 and 8.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));    // sw      $v1, 8($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));    // sw      $zero, 8($a0)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));    // sw      $a2, 0($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(7));    // sw      $a3, 4($sp)
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));    // sw      $zero, 4($a0)
ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
// Bit 0 of a1 is kept in s3 so it survives the calls below.
ctx->SetU64(19, ctx->GetU64(5) & 1);
ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(7) ? 1 : 0));
ctx->SetS32(17, ctx->GetS32(18) + 8);
bool noScan = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(20, 4980736);
if (!noScan) {
ctx->SetS32(6, ctx->GetS32(6) + 8);
while (true) {
ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(7) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
ctx->SetS32(6, ctx->GetS32(6) + 8);
}
}
// The old block word 0 is passed to sub_003C0540 only when it is nonzero.
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));    // lw      $a0, 0($a0)
if (ctx->GetU64(4) == ctx->GetU64(0)) {
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));    // lw      $s0, 8($s2)
} else {
ctx->SetU64(31, 1946180ul);
sub_003C0540(ctx, ram);
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));    // lw      $s0, 8($s2)
}
if (ctx->GetU64(16) == ctx->GetU64(17)) {
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(17));    // sw      $s1, 0($s1)
} else {
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
bool firstWalkMore;
do {
bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
// The next link is read before the node is handed to sub_003C0540, so the walk does not rely on
// what the call leaves in the node.
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));    // lw      $s0, 0($s0)
if (!noEntry) {
ctx->SetU64(31, 1946216ul);
sub_003C0540(ctx, ram);
}
// The walk ends only when it gets back to the head at record + 8. The ring must lead back to it.
firstWalkMore = ctx->GetU64(16) != ctx->GetU64(17);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
} while (firstWalkMore);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(17));    // sw      $s1, 0($s1)
}
// Both head links now point at the head itself, leaving the ring empty.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(17));    // sw      $s1, 4($s1)
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));    // lw      $s0, 8($s2)
bool listEmpty = ctx->GetU64(16) == ctx->GetU64(17);
// 4980736 - 30416 = 4950320 becomes the final word 0, stored after all calls above.
ctx->SetS32(2, ctx->GetS32(20) + -30416);
if (!listEmpty) {
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
bool secondWalkMore;
do {
bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));    // lw      $s0, 0($s0)
if (!noEntry) {
ctx->SetU64(31, 1946264ul);
sub_003C0540(ctx, ram);
}
secondWalkMore = ctx->GetU64(16) != ctx->GetU64(17);
ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
} while (secondWalkMore);
ctx->SetS32(2, ctx->GetS32(20) + -30416);
}
bool noSwap = ctx->GetU64(19) == ctx->GetU64(0);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));    // sw      $v0, 0($s2)
if (!noSwap) {
// sub_003C0480 receives the record only when bit 0 of a1 was set.
ctx->SetU64(31, 1946292ul);
ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
sub_003C0480(ctx, ram);
}
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));    // lq      $s0, 128($sp)
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));    // lq      $s1, 112($sp)
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));    // lq      $s2, 96($sp)
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));    // lq      $s3, 80($sp)
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));    // lq      $s4, 64($sp)
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));    // ld      $ra, 48($sp)
ctx->SetS32(29, ctx->GetS32(29) + 144);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
