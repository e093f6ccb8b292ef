/*
 * Runs a fixed sequence of guest calls for the object whose address arrives in $a0, working on
 * emulated registers in ctx and guest memory in ram. It stores a value at offset 132 of the
 * object, then checks the fields at offsets 156, 204, 164, 140 and 0 in turn and calls a matching
 * routine for each nonzero one, clearing 156 and 204 afterwards. A nonzero word at offset 0 also
 * drives calls for the fields at offsets 4 to 36. Last, it overwrites offset 132 and, when bit 0
 * of $a1 is set, passes the object to one more routine.
 */
namespace Castaway.Generated;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    // --- Function 2721208 (0x002985b8) ---
    public static unsafe void sub_002985B8(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(2721208, ctx, ram)) return;

// Opens a 48-byte frame: $s0 is saved at +32, $s1 at +16 and $ra at +0, and the same offsets are
// read back in reverse before returning.
ctx->SetS32(29, ctx->GetS32(29) + -48);
ctx->SetS32(2, 5046272);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
// $v0 becomes 5046272 - 6944 = 5039328, the first value stored at offset 132.
ctx->SetS32(2, ctx->GetS32(2) + -6944);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
// $s0 and $s1 keep the object pointer and the flags across every call below, since the callees may
// overwrite the argument registers.
ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // move $s0, $a0
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // move $s1, $a1
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
// Each call site first loads $ra with the address after the call, so the callee has the return
// point a jal would give.
ctx->SetU64(31, 2721252u);
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256));
sub_00279AB8(ctx, ram);
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
// A zero word at offset 156 skips both the call and the clear; both paths load offset 204 into $a2
// for the next test.
if (ctx->GetU64(2) == ctx->GetU64(0))
{
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204));
}
else
{
    ctx->SetU64(31, 2721272u);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $a0, $s0
    sub_002BA4B8(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(0));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204));
}

bool beq0 = ctx->GetU64(6) == ctx->GetU64(0);
// $a1 = 3 is set before the branch but only used as an argument by the indirect call.
ctx->SetS32(5, 3);
if (!beq0)
{
    // Reads a table pointer from the object at offset 204, adds the signed 16-bit value at table+8
    // to that object's address to form $a0, and calls the routine whose address is at table+12.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
    uint funcAddr = ctx->GetU32(3);
    ctx->SetU64(31, 2721308u);
    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204, ctx->GetU32(0));
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
if (ctx->GetU64(2) == ctx->GetU64(0))
{
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
}
else
{
    ctx->SetU64(31, 2721332u);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $a0, $s0
    sub_002BA388(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
}

bool beq1 = ctx->GetU64(2) == ctx->GetU64(0);
// Sets $v0 first, so the argument word comes from 5308416 + 20256 = 5328672, and $a1 is 49.
ctx->SetS32(2, 5308416);
if (!beq1)
{
    ctx->SetS32(5, 49);
    ctx->SetU64(31, 2721356u);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
    sub_00277398(ctx, ram);
}
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
bool beq2 = ctx->GetU64(2) == ctx->GetU64(0);
// The branch test was taken before $v0 is overwritten; 4980736 is used for the second offset-132
// value.
ctx->SetS32(2, 4980736);
if (!beq2)
{
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
    ctx->SetU64(31, 2721380u);
    ctx->SetS32(5, ctx->GetS32(16) + 40);
    sub_0027B450(ctx, ram);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
    ctx->SetU64(31, 2721392u);
    ctx->SetS32(5, ctx->GetS32(16) + 56);
    sub_0027B820(ctx, ram);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
    ctx->SetU64(31, 2721404u);
    ctx->SetS32(5, ctx->GetS32(16) + 72);
    sub_0027BB08(ctx, ram);
    // $a0 becomes 1 if either the word at $s0+88 or the one at $s0+96 is nonzero; $a1 keeps $s0+88
    // for the call.
    ctx->SetS32(3, ctx->GetS32(16) + 88);
    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move $a0, $zero
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
    bool bne0 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));  // move $a1, $v1
    if (!bne0)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
    }
    if (bne0 || ctx->GetU64(2) != ctx->GetU64(0))
    {
        ctx->SetS32(4, 1);
    }
    ctx->SetS32(3, ctx->GetS32(16) + 104);
    if (ctx->GetU64(4) != ctx->GetU64(0))
    {
        ctx->SetU64(31, 2721456u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        sub_002807D8(ctx, ram);
        // $v1 is rebuilt after the call because the callee may have changed it.
        ctx->SetS32(3, ctx->GetS32(16) + 104);
    }
    // Same test for the block at $s0+104, using its words at +104 and +112.
    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move $a0, $zero
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
    bool bne1 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));  // move $a1, $v1
    if (!bne1)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
    }
    if (bne1 || ctx->GetU64(2) != ctx->GetU64(0))
    {
        ctx->SetS32(4, 1);
    }
    if (ctx->GetU64(4) != ctx->GetU64(0))
    {
        ctx->SetU64(31, 2721508u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        sub_0027C518(ctx, ram);
    }
    // Fields at offsets 24 to 36 each trigger their own call when nonzero, all with the word at
    // offset 124 as $a1.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
    if (ctx->GetU64(4) != ctx->GetU64(0))
    {
        ctx->SetU64(31, 2721528u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
        sub_00280B68(ctx, ram);
    }
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
    if (ctx->GetU64(4) != ctx->GetU64(0))
    {
        ctx->SetU64(31, 2721548u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
        sub_0027A488(ctx, ram);
    }
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
    if (ctx->GetU64(4) != ctx->GetU64(0))
    {
        ctx->SetU64(31, 2721568u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
        sub_0027A7C8(ctx, ram);
    }
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
    bool beq3 = ctx->GetU64(4) == ctx->GetU64(0);
    ctx->SetS32(2, 4980736);
    if (!beq3)
    {
        ctx->SetU64(31, 2721588u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
        sub_0027B058(ctx, ram);
        ctx->SetS32(2, 4980736);
    }
}
// Only bit 0 of the flags from $a1 is examined.
ctx->SetU64(3, ctx->GetU64(17) & 1ul);  // andi $v1, $s1, 1
// $v0 is 4980736 on every path here, so offset 132 receives 4980736 - 2192 = 4978544.
ctx->SetS32(2, ctx->GetS32(2) + -2192);
bool bne2 = !(ctx->GetU64(3) == ctx->GetU64(0));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
if (bne2)
{
    ctx->SetU64(31, 2721616u);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $a0, $s0
    sub_003C0480(ctx, ram);
}
// Restores $s0, $s1 and $ra from the frame offsets used on entry, then releases the 48 bytes.
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 48);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
}
