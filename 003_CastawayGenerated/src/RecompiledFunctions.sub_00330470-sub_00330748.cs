/*
 * Three routines operate on the emulated CPU state in ctx and the memory in ram, and all three
 * share one shape: the body is skipped when RuntimeDispatcher.CheckEntry reports true; otherwise
 * the stack in r29 grows, callee-saved registers and r31 are stored there, the work is done, they
 * are restored, and r31 is handed to RuntimeDispatcher.OnReturn. The first routine gets a float
 * through a virtual call on a structure reached from the object in r4, and returns it clamped in
 * f0, or 0.0. The second passes each pointer an object holds to helpers or to a virtual slot with
 * argument 3, and zeroes those fields. The third picks a target and reconciles it with the word at
 * offset 1492 and the 0/1 flag at offset 1500 of the object in r4, calling routines that take the
 * fixed address 5789024 first.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>MIPS: 0x00330470 - 0x00330544</summary>
    public static unsafe void sub_00330470(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, frame setup included, so nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x00330470u, ctx, ram)) return;
        // Opens a 48-byte frame with r16 saved at offset 32 and r31 at offset 16; both exits
        // restore them before the frame is popped.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // r3 becomes 0x8000 << 20, which is 2^35: a mask for bit 35 of the 64-bit field at
        // r4+1264.
        ctx->SetU64(3, ctx->GetU64(0) | 32768UL);
        ctx->SetU64(3, ctx->GetU64(3) << 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 1264u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // A set bit 35 sends control to label_3444, which returns 0.0 in f0 without making any
        // call.
        bool bne17 = ctx->GetU64(2) != ctx->GetU64(0);
        // r2 is set before the branch, but only the fall-through path uses it, as the base of the
        // absolute load below.
        ctx->SetS32(2, 5308416); // lui
        if (bne17) goto label_3444;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 912u))); // lw
        // The offset 4294944388 wraps in 32-bit arithmetic, so this reads the word 22908 bytes
        // below 5308416, at 5285508.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u))); // lw
        ctx->SetS32(5, 2); // addiu
        // Each call site loads r31 with its return address before the call, as a jal does, and
        // fills the argument registers before the C# call.
        ctx->SetU64(31, 3343528UL); // jal
        // The arguments are the word at r4+912 plus 132, and 2; the halfword the result points at
        // is then sign-extended into r5.
        ctx->SetS32(4, (ctx->GetS32(4) + 132)); // addiu
        sub_00215868(ctx, ram);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh
        ctx->SetU64(31, 3343540UL); // jal
        // sub_00255750 gets the word from the absolute load in r4 and that halfword in r5. A zero
        // result, or a zero word at result+20, makes the routine return 0.0.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        sub_00255750(ctx, ram);
        bool beq17 = ctx->GetU64(2) == ctx->GetU64(0);
        if (beq17) goto label_3444;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u))); // lw
        bool beq18 = ctx->GetU64(2) == ctx->GetU64(0);
        // r5 = 0 and r6 = the current sp are arguments of the virtual call below, which lets the
        // callee fill the frame from sp upward; the float at sp+8 is read back afterwards.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu
        if (beq18) goto label_3444;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1828u))); // lw
        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0))); // daddu
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1520u))); // lw
        // Virtual call: r2 is the table pointer stored first in the object at r7. The halfword at
        // table+224 is added to r7 to form r4, and the word at table+228 is the target given to
        // CallIndirect.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 224u))); // lh
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 228u))); // lw
        uint t91 = ctx->GetU32(3);
        ctx->SetU64(31, 3343592UL); // jalr
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(t91, ctx, ram);
        // f1 takes the float left at sp+8, inside the buffer whose address went in r6.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))); // lwc1
        ctx->SetS32(1, 981663744); // lui
        ctx->SetU64(1, ctx->GetU64(1) | 4719UL); // ori
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1
        // If the constant in f0 is not below f1, the result is 0.0 via label_3444; only values
        // above this threshold reach the clamp.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s
        bool bc1f17 = !ctx->Cop1Condition;
        if (bc1f17) goto label_3444;
        ctx->SetS32(1, -1082130432); // lui
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1
        // The second constant is tested as f0 <= f1. r16 is restored before the test because the
        // fall-through path jumps past the other restore.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]); // c.le.s
        bool beql519 = !ctx->Cop1Condition;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        // If f1 is not at least the second constant, f0 still holds that constant, and it becomes
        // the result.
        if (beql519) goto label_3500;
        ctx->SetS32(1, 1065353216); // lui
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1
        // Otherwise the result is f1 capped from above by the third constant.
        ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]); // min.s
        goto label_3500;
// Shared early-out: the float result is zeroed from r0 and r16 is restored.
label_3444:
        ctx->SetFpuBits(0, ctx->GetU32(0)); // mtc1
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
// Both paths meet here with the result in f0; r31 is reloaded and the 48 bytes are released before
// OnReturn.
label_3500:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS: 0x00330550 - 0x00330724</summary>
    public static unsafe void sub_00330550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00330550u, ctx, ram)) return;
        // A 112-byte frame saves r16 through r21 as 128-bit values and r31 at offset 0. r17 keeps
        // the object from r4, and r19 keeps the second argument from r5, for the whole routine.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at r17+1108, when nonzero, is passed with r19 to sub_00196380; the word at
        // +1112 gets the same treatment next.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1108u))); // lw
        bool bne19 = ctx->GetU64(5) != ctx->GetU64(0);
        if (!bne19) goto label_354C;
        ctx->SetU64(31, 3343756UL); // jal
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
        sub_00196380(ctx, ram);
label_354C:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1112u))); // lw
        bool bne20 = ctx->GetU64(5) != ctx->GetU64(0);
        // r2 = r17+1412 is computed on both paths, because the code after label_3554 reads the
        // count at r2+4, that is, r17+1416.
        ctx->SetS32(2, (ctx->GetS32(17) + 1412)); // addiu
        if (!bne20) goto label_3554;
        ctx->SetU64(31, 3343776UL); // jal
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
        sub_00196380(ctx, ram);
        ctx->SetS32(2, (ctx->GetS32(17) + 1412)); // addiu
label_3554:
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u))); // lw
        ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu
        // The count is sign-extended, so a zero or negative count skips the loop.
        bool blez17 = ctx->GetS64(18) <= 0;
        ctx->SetS32(20, (ctx->GetS32(17) + 1376)); // addiu
        if (blez17) goto label_35B4;
// Each pass reloads the array pointer from r17+1412 and passes element i (offset i << 2) with r19
// to sub_00196380; for example, i = 3 reads the word at array+12.
label_3584:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1412u))); // lw
        ctx->SetS32(3, ((int)ctx->GetU32(16) << 2)); // sll
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
        ctx->SetS32(16, (ctx->GetS32(16) + 1)); // addiu
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3))); // addu
        ctx->SetU64(31, 3343832UL); // jal
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))); // lw
        sub_00196380(ctx, ram);
        // The index was incremented before the call and sits in callee-saved r16, so slt compares
        // the next index with r18 and the loop runs count times.
        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL)); // slt
        bool bne21 = ctx->GetU64(2) != ctx->GetU64(0);
        if (bne21) goto label_3584;
label_35B4:
        ctx->SetU64(31, 3343852UL); // jal
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // daddu
        // After all its elements have been passed, sub_00350F40 receives the array header
        // r17+1412.
        sub_00350F40(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1388u))); // lw
        // A zero word at +1388, or one equal to the object itself, skips both calls. It also
        // leaves +1388 uncleared, because the store at label_3716 lies on the other path.
        bool beq19 = ctx->GetU64(2) == ctx->GetU64(0);
        if (beq19) goto label_36A0;
        bool t92 = ctx->GetU64(2) == ctx->GetU64(17);
        if (t92) goto label_36A0;
        // Virtual call on the object itself, with the this-adjustment at table+408 and the target
        // at +412. Its result in r2 goes as r5, with r19, to sub_00186B70.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 408u))); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 412u))); // lw
        uint t93 = ctx->GetU32(2);
        ctx->SetU64(31, 3343892UL); // jalr
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(t93, ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu
        ctx->SetU64(31, 3343904UL); // jal
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
        sub_00186B70(ctx, ram);
        // +1388 is reread after those calls. If nonzero, it gets the virtual slot with its
        // adjustment at table+48 and target at +52, with r5 = 3; the same slot and argument are
        // used for +1108, +1112 and +1408 below.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1388u))); // lw
        bool beq20 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3); // li
        if (beq20) goto label_3716;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48u))); // lh
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52u))); // lw
        uint t94 = ctx->GetU32(3);
        ctx->SetU64(31, 3343936UL); // jalr
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(t94, ctx, ram);
// Clears +1388 after its slot call, or directly when the reread found zero.
label_3716:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1388u), ctx->GetU32(0)); // sw
label_36A0:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1108u))); // lw
        bool bne22 = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetS32(5, 3); // li
        if (!bne22) goto label_36FC;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48u))); // lh
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52u))); // lw
        uint t96 = ctx->GetU32(3);
        ctx->SetU64(31, 3343972UL); // jalr
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(t96, ctx, ram);
label_36FC:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1112u))); // lw
        bool bne23 = ctx->GetU64(6) != ctx->GetU64(0);
        // +1108 is cleared whether or not its slot was called, since the store precedes the
        // branch.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1108u), ctx->GetU32(0)); // sw
        if (!bne23) goto label_3730;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw
        ctx->SetS32(5, 3); // li
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48u))); // lh
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52u))); // lw
        uint t97 = ctx->GetU32(3);
        ctx->SetU64(31, 3344008UL); // jalr
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(t97, ctx, ram);
// +1112 is cleared the same way. r3 then takes the list head at header+4, where the header is r20
// = r17+1376.
label_3730:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1112u), ctx->GetU32(0)); // sw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4u))); // lw
        bool beq22 = ctx->GetU64(3) == ctx->GetU64(0);
        if (beq22) goto label_3788;
// Each node holds a word at +0 and the next node at +4. The next pointer goes into callee-saved
// r16 so that it survives the call.
label_376C:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8u))); // lw
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))); // lw
        // The header word at +8 is reread for every node; while it is zero, no node is passed and
        // the walk just advances.
        bool beql520 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u))); // lw
        if (beql520) goto label_3774;
        // A node whose first word is zero is skipped; otherwise that word goes to sub_00115A88
        // with r5 = 3.
        bool beq23 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(3, (ctx->GetU64(16) + ctx->GetU64(0))); // daddu
        if (beq23) goto label_3780;
        ctx->SetU64(31, 3344060UL); // jal
        ctx->SetS32(5, 3); // li
        sub_00115A88(ctx, ram);
label_3774:
        ctx->SetU64(3, (ctx->GetU64(16) + ctx->GetU64(0))); // daddu
// The walk stops at a zero next pointer; a zero head skips it altogether.
label_3780:
        bool bne24 = ctx->GetU64(3) != ctx->GetU64(0);
        if (bne24) goto label_376C;
label_3788:
        ctx->SetU64(31, 3344080UL); // jal
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // daddu
        sub_003DD0C0(ctx, ram);
        // +1408 is handled like the loop elements and the slot fields: it is passed with r19 to
        // sub_00196380, reread, given the slot call with 3, and cleared on every path.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1408u))); // lw
        bool bne25 = ctx->GetU64(5) != ctx->GetU64(0);
        if (!bne25) goto label_37BC;
        ctx->SetU64(31, 3344100UL); // jal
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
        sub_00196380(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1408u))); // lw
        bool beq24 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3); // li
        if (beq24) goto label_37BC;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48u))); // lh
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52u))); // lw
        uint t98 = ctx->GetU32(3);
        ctx->SetU64(31, 3344132UL); // jalr
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(t98, ctx, ram);
label_37BC:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1492u))); // lw
        bool bne26 = ctx->GetU64(5) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1408u), ctx->GetU32(0)); // sw
        if (!bne26) goto label_37D0;
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(6, 1); // li
        ctx->SetU64(31, 3344160UL); // jal
        ctx->SetS32(4, (ctx->GetS32(4) + 21856)); // addiu
        sub_0040DE70(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1492u), ctx->GetU32(0)); // sw
// Restores r16 through r21 and r31 from their save offsets and pops the 112 bytes.
label_37D0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // ld
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS: 0x00330748 - 0x003309DC</summary>
    public static unsafe void sub_00330748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00330748u, ctx, ram)) return;
        // A 64-byte frame saves r16 through r18 and r31. r17 keeps the object from r4, and r16
        // first holds the second argument from r5.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 56); // li
        ctx->SetU64(31, 3344240UL); // jal
        // sub_00245680 gets the word at r17+912 and 56; bit 0 of its result decides how the target
        // is found.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 912u))); // lw
        sub_00245680(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool bne27 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, 35); // li
        // With bit 0 clear, the target is the word at offset 8 of the second argument
        // (label_380C).
        if (!bne27) goto label_380C;
        // With bit 0 set, the target is sub_00334348(object, halfword, 0). The halfword comes from
        // sub_00215868(word at +912 plus 132, 35), the same lookup sub_00330470 makes with 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 912u))); // lw
        ctx->SetU64(31, 3344264UL); // jal
        ctx->SetS32(4, (ctx->GetS32(4) + 132)); // addiu
        sub_00215868(ctx, ram);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        ctx->SetU64(31, 3344280UL); // jal
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu
        sub_00334348(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
        goto label_3810;
label_380C:
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))); // lw
// r16 now holds the target and r5 the current value at +1492; the cases below split on whether
// each is zero and whether they match.
label_3810:
        bool beq25 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1492u))); // lw
        if (beq25) goto label_3966;
        bool beq26 = ctx->GetU64(5) == ctx->GetU64(0);
        if (beq26) goto label_3900;
        // Equal nonzero values go to label_389C. Different nonzero values hand the current one to
        // sub_0040DE70 with 5789024 and 1, then clear both +1500 and +1492.
        bool beq28 = ctx->GetU64(5) == ctx->GetU64(16);
        ctx->SetS32(6, 1); // li
        if (beq28) goto label_389C;
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 3344328UL); // jal
        ctx->SetS32(4, (ctx->GetS32(4) + 21856)); // addiu
        sub_0040DE70(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1500u), ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1492u), ctx->GetU32(0)); // sw
        goto label_3920;
// Same target as current: sub_0040D9C0(5789024, target) decides. A zero result returns with
// nothing changed; otherwise +1492 is cleared and +1500 is set to 1 at label_3968.
label_389C:
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        ctx->SetU64(31, 3344356UL); // jal
        ctx->SetS32(4, (ctx->GetS32(4) + 21856)); // addiu
        sub_0040D9C0(ctx, ram);
        bool beq29 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1); // li
        if (beq29) goto label_3920;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1492u), ctx->GetU32(0)); // sw
        goto label_3968;
// No current value: if +1500 is already nonzero, the routine returns at once, restoring r16 here
// because label_3930 skips that restore.
label_3900:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1500u))); // lw
        bool beql521 = ctx->GetU64(2) == ctx->GetU64(0);
        if (beql521) goto label_3924;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
        goto label_3930;
// r18 keeps 5789024 across the calls. A nonzero result from sub_0040D9C0 leads to
// sub_004127D8(5789024, target, 0, 0), after which +1492 is cleared and +1500 is set to 1.
label_3924:
        ctx->SetS32(2, 5767168); // lui
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        ctx->SetS32(18, (ctx->GetS32(2) + 21856)); // addiu
        ctx->SetU64(31, 3344400UL); // jal
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
        sub_0040D9C0(ctx, ram);
        bool beq30 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
        if (beq30) goto label_3934;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu
        ctx->SetU64(31, 3344424UL); // jal
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu
        sub_004127D8(ctx, ram);
        ctx->SetS32(3, 1); // li
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1492u), ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1500u), ctx->GetU32(3)); // sw
        goto label_3920;
// A zero result leads to sub_004128A0(5789024, target). If that returns nonzero, +1492 is cleared
// and +1500 set to 1; if zero, the target is stored at +1492 and +1500 stays 0.
label_3934:
        ctx->SetU64(31, 3344448UL); // jal
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        sub_004128A0(ctx, ram);
        bool beq31 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1); // li
        if (beq31) goto label_3950;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1492u), ctx->GetU32(0)); // sw
        goto label_3968;
label_3950:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1492u), ctx->GetU32(16)); // sw
        goto label_3920;
// Zero target: a nonzero current value goes to sub_0040DE70 with 5789024 and 1, and +1492 is
// cleared. Either way +1500 ends as 1.
label_3966:
        bool beq27 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, 5767168); // lui
        if (beq27) goto label_3960;
        ctx->SetS32(6, 1); // li
        ctx->SetU64(31, 3344492UL); // jal
        ctx->SetS32(4, (ctx->GetS32(4) + 21856)); // addiu
        sub_0040DE70(ctx, ram);
        ctx->SetS32(2, 1); // li
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1492u), ctx->GetU32(0)); // sw
        goto label_3968;
label_3960:
        ctx->SetS32(2, 1); // li
// Every path arriving here has r2 = 1, so +1500 is set to 1.
label_3968:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1500u), ctx->GetU32(2)); // sw
// Common exit; label_3930 joins after r16 has already been restored on the early return.
label_3920:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
label_3930:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // ld
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
