/*
 * Two guest routines that each take a pointer in r4 and pass it, with one constant address after
 * another from the 0x004D0000 block, to sub_0047C808 or sub_0047E0A8. sub_002FEE38 first checks a
 * global word. If the word is clear, it tests the pointer's first signed byte against 0x5F and
 * ends in one of four ways: sub_00345080 and sub_00363678, RuntimeDispatcher.Break, an early
 * return, or an indirect call through the value in the slot at 0x00525C50. sub_002FF060 makes a
 * matched name into a call through a stored code pointer followed by sub_003D6990. Except on its
 * JumpIndirect exit, it returns what sub_003ACF98 yields. Both routines pass arguments in r4 to r7
 * and results in r2, and save r16 to r19 and r31 in their frames.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS-to-C# recompiled functions.
/// Do not modify by hand — regenerate with the Castaway recompiler.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the first argument in r16 and the second in r19, which is forwarded to every
    /// sub_0047E0A8 check and to the slot call. Every path into L5 reloads r16 from sp+0x80 first,
    /// because L5 restores only r17, r18, r19 and r31.
    /// </summary>
    public static unsafe void sub_002FEE38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before the stack pointer changes.
        if (RuntimeDispatcher.CheckEntry(0x002FEE38u, ctx, ram)) return;
        // The frame is 0x90 bytes: r19, r18, r17 and r16 sit in 128-bit slots at 0x50, 0x60, 0x70
        // and 0x80, and r31 sits at 0x40. The area from sp upward below 0x40 is the scratch buffer
        // handed to the flag-branch calls.
        ctx->SetS32(29, ctx->GetS32(29) + -0x90);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        ctx->SetS32(17, 0x004A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        // Register 0 is the MIPS zero register, so adding it makes these adds plain register
        // copies.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // r17 keeps the 0x004A0000 base so the same word can be cleared later through r17 without
        // rebuilding the address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFA718u));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        bool c1 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(31));
        // When the global word is nonzero, each of the three calls gets the scratch area at sp in
        // r4. The first also gets the word in r5, the second a constant, and the third the saved
        // first argument.
        if (c1) {
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEE70ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047C954(ctx, ram);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEE80ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6B98);
        sub_0047C538(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEE8Cul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        bool c2 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        // A nonzero result ends the routine here. r16 was reloaded just above because L5 does not
        // restore it.
        if (c2) goto L5;
        ctx->SetS32(5, 0x004A0000);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 0x00520000);
        // On a zero result, the word 4 bytes below the tested one is set to 1 and the tested word
        // is zeroed, so a later entry takes the other path unless the word is set again. L1 then
        // receives r4 from 0x0052570C and r5 = 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xFFFFA714u, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x570Cu));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFA718u, ctx->GetU32(0));
        if ((1) != 0) goto L1;
        }
        // With the global word clear, any first byte other than 0x5F goes straight to the slot
        // call at L3. r2 gets 0x00520000 first because L3 adds 0x5C50 to it.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, 0x5F);
        bool e1 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 0x00520000);
        if (e1) goto L3;
        ctx->SetS32(4, 0x004D0000);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEED4ul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6BA0);
        sub_0047C808(ctx, ram);
        // On a nonzero result, r4 is primed with the 0x004D0000 base and control continues past
        // the else block at the 0x6BF0 check.
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(4, 0x004D0000);
        } else {
        ctx->SetS32(2, 0x00510000);
        // A zero word at 0x005150CC skips the whole chain and leaves through L4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x50CCu));
        bool z1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, 0x004D0000);
        if (z1) goto L4;
        // r16 now holds a flag starting at 0. It ends as 1 only when the 0x6BC0 or 0x6BC8 check
        // returns nonzero. A nonzero result from the 0x6BA8, 0x6BB8 or 0x6BD8 check stops the
        // chain with the flag still 0.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 0x6BA8);
        ctx->SetU64(31, 0x002FEEFCul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047E0A8(ctx, ram);
        bool c3 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (!c3) {
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(31, 0x002FEF10ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6BB8);
        sub_0047E0A8(ctx, ram);
        bool c4 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (!c4) {
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(31, 0x002FEF24ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6BC0);
        sub_0047E0A8(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(16, 1);
        } else {
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEF3Cul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6BC8);
        sub_0047E0A8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(5, 0x004D0000);
        } else {
        ctx->SetS32(16, 1);
        if ((1) != 0) goto L0;
        }
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEF58ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6BD8);
        sub_0047E0A8(ctx, ram);
        bool c5 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (!c5) {
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(31, 0x002FEF6Cul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6BE0);
        sub_0047E0A8(ctx, ram);
        }
        }
        }
        }
        L0: ;
        // The argument pointer in r16 was overwritten by the flag, so r16 is reloaded on both
        // outcomes. A flag of 1 raises RuntimeDispatcher.Break with code 1 before leaving.
        bool z2 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        if (z2) goto L5;
        RuntimeDispatcher.Break(ctx, ram, 1u);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        if ((1) != 0) goto L5;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEF8Cul);
        // r4 still holds the 0x004D0000 base set in the nonzero branch above, so this sum
        // addresses the 0x6BF0 constant.
        ctx->SetS32(4, ctx->GetS32(4) + 0x6BF0);
        sub_0047C808(ctx, ram);
        bool c6 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D0000);
        // A zero result loads the same r4 and r5 values as the flag branch and shares its L1 tail.
        if (c6) goto L2;
        ctx->SetS32(2, 0x00520000);
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x570Cu));
        // The shared tail calls sub_00345080 and then sub_00363678, reloads r16, and returns.
        L1: ;
        ctx->SetU64(31, 0x002FEFA8ul);
        sub_00345080(ctx, ram);
        ctx->SetU64(31, 0x002FEFB0ul);
        sub_00363678(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        if ((1) != 0) goto L5;
        L2: ;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEFC4ul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6BF8);
        sub_0047C808(ctx, ram);
        bool c7 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D0000);
        // A zero result from the 0x6BF8 check calls only sub_00363678. Otherwise the 0x6C00 and
        // 0x6C10 checks follow, and a zero from either one ends the routine without the slot call.
        if (!c7) {
        ctx->SetU64(31, 0x002FEFD4ul);
        sub_00363678(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        if ((1) != 0) goto L5;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FEFE8ul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6C00);
        sub_0047C808(ctx, ram);
        bool z3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (z3) goto L4;
        ctx->SetS32(4, 0x004D0000);
        ctx->SetU64(31, 0x002FEFFCul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6C10);
        sub_0047C808(ctx, ram);
        bool z4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x00520000);
        if (z4) goto L4;
        L3: ;
        // r18 starts at 0 and is decremented before the test, so it is -1 after the first pass.
        // The body therefore runs once and reads only the slot at 0x00525C50.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(2) + 0x5C50);
        bool more;
        do {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
        bool entry = ctx->GetU64(7) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (entry) {
        // For a nonzero slot value p, the word at p+0x84 points to a record. That record's
        // sign-extended halfword at 0x10 is added to p to form r4, and its word at 0x14 is the
        // call target. For example, a halfword of -8 with p = 0x00600000 passes 0x005FFFF8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x84u));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FF034ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(18, ctx->GetS32(18) + -0x1);
        more = ctx->GetS64(18) >= 0L;
        ctx->SetS32(17, ctx->GetS32(17) + -0x4);
        } while (more);
        L4: ;
        // L4 restores r16. L5 restores the other saved registers and r31, pops the frame, and
        // hands r31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        L5: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps its argument in r19. The 0x5F chain may produce a value in r17. When it does not, the
    /// slot at 0x00525C50 is asked for one, and if that also yields zero, sub_003ACF98 receives the
    /// original argument.
    /// </summary>
    public static unsafe void sub_002FF060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FF060u, ctx, ram)) return;
        // The frame is 0x50 bytes: r31 at 0, r19 at 0x10, r18 at 0x20, r17 at 0x30 and r16 at
        // 0x40.
        ctx->SetS32(29, ctx->GetS32(29) + -0x50);
        ctx->SetS32(3, 0x5F);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // Only a first byte of 0x5F enters the match chain. The 0x00520000 loaded into r2 is what
        // the slot loop adds 0x5C50 to, and L11 reloads it for the chain path.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        bool c = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetS32(2, 0x00520000);
        if (!c) {
        ctx->SetS32(4, 0x004D0000);
        // r17 starts at 0, so a chain with no match reaches L11 with nothing to finish.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 0x6C68);
        ctx->SetU64(31, 0x002FF0A0ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        bool c1 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D0000);
        if (!c1) {
        ctx->SetS32(3, 0x00530000);
        // Each matched case calls the code address stored at 0x00530000 minus 0x67E0, with a small
        // constant in r4. The r2 result goes to r17 and then to sub_003D6990 along with a constant
        // address in r5.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9820u));
        uint target1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002FF0B8ul);
        ctx->SetS32(4, 0x4);
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 0x004D0000);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6C78);
        if ((1) != 0) goto L0;
        }
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF0D4ul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6C80);
        sub_0047C808(ctx, ram);
        bool c2 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D0000);
        if (!c2) {
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9820u));
        uint target2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002FF0ECul);
        ctx->SetS32(4, 0x8);
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 0x004D0000);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6C88);
        if ((1) != 0) goto L0;
        }
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF108ul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6C90);
        sub_0047C808(ctx, ram);
        bool c3 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D0000);
        if (c3) goto L1;
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9820u));
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002FF120ul);
        ctx->SetS32(4, 0x3);
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 0x004D0000);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6C98);
        L0: ;
        ctx->SetU64(31, 0x002FF134ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // L0 serves the first three cases, which pass the 0x6C78, 0x6C88 or 0x6C98 constant in r5.
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L1: ;
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF148ul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6CA0);
        sub_0047C808(ctx, ram);
        bool c4 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D0000);
        if (!c4) {
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(5, 0x00590000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9820u));
        ctx->SetS32(4, 0x3);
        uint target4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002FF168ul);
        // The value read from 0x0058E6F0 is kept in r16 across the call. Afterward, r3 = r16 - 3
        // indexes the table of code addresses at 0x004D6D10.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFE6F0u));
        RuntimeDispatcher.CallIndirect(target4, ctx, ram);
        ctx->SetS32(3, ctx->GetS32(16) + -0x3);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The unsigned test accepts r16 from 3 to 20. Smaller values wrap to large unsigned
        // numbers and fail. For example, r16 = 5 gives r3 = 2 and selects the entry at 0x004D6D18.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 0x12ul ? 1 : 0));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 0x004D0000);
        if (inRange) {
        ctx->SetS32(3, (int)ctx->GetU32(3) << 0x2);
        ctx->SetS32(2, ctx->GetS32(2) + 0x6D10);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0u));
        uint jumpTarget = ctx->GetU32(4);
        // A table entry matching one of the nine known addresses jumps to L2 through L10. Any
        // other value goes to JumpIndirect and returns at once, skipping the epilogue.
        switch (jumpTarget)
        {
        case 0x002FF194u:
        goto L2;
        case 0x002FF1ACu:
        goto L3;
        case 0x002FF1C4u:
        goto L4;
        case 0x002FF1DCu:
        goto L5;
        case 0x002FF1F4u:
        goto L6;
        case 0x002FF20Cu:
        goto L7;
        case 0x002FF224u:
        goto L8;
        case 0x002FF23Cu:
        goto L9;
        case 0x002FF254u:
        goto L10;
        default:
        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
        return;
        }
        L2: ;
        // L2 through L10 differ only in the r5 constant, which runs from 0x6CA8 to 0x6CE8 in steps
        // of 8. Each passes r17 in r4 to sub_003D6990 and continues at L11.
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF1A4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CA8);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L3: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF1BCul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CB0);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L4: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF1D4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CB8);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L5: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF1ECul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CC0);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L6: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF204ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CC8);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L7: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF21Cul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CD0);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L8: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF234ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CD8);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        L9: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF24Cul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CE0);
        sub_003D6990(ctx, ram);
        if ((1) != 0) goto L11;
        }
        // L10 lies outside the range check, so out-of-range r16 values also use the 0x6CE8
        // constant.
        L10: ;
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF264ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6CE8);
        sub_003D6990(ctx, ram);
        } else {
        // A final check with 0x6CF0 decides whether the pointer call with r4 = 2 and the 0x6D00
        // constant runs. If it does not, r17 stays 0.
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF278ul);
        ctx->SetS32(4, ctx->GetS32(4) + 0x6CF0);
        sub_0047C808(ctx, ram);
        bool c5 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, 0x00530000);
        if (!c5) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9820u));
        uint target5 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002FF28Cul);
        ctx->SetS32(4, 0x2);
        RuntimeDispatcher.CallIndirect(target5, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 0x004D0000);
        ctx->SetS32(5, ctx->GetS32(5) + 0x6D00);
        ctx->SetU64(31, 0x002FF2A0ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        }
        }
        L11: ;
        // A zero r17 falls into the slot loop with r2 rebuilt. A nonzero r17 goes to sub_003ACF98,
        // whose result is kept in r16 and returned, and then sub_003BF960's result and r17 go to
        // sub_003C02F0.
        if (ctx->GetU64(17) == ctx->GetU64(0)) {
        ctx->SetS32(2, 0x00520000);
        } else {
        ctx->SetU64(31, 0x002FF2B0ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003ACF98(ctx, ram);
        ctx->SetU64(31, 0x002FF2B8ul);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BF960(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF2C4ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C02F0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if ((1) != 0) goto L14;
        }
        }
        // This is the same single-pass walk as in sub_002FEE38, since r17 goes from 0 to -1 and
        // only the slot at 0x00525C50 is read. Here the halfword and code address sit at 0x18 and
        // 0x1C, and r5 carries the saved input.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(2) + 0x5C50);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        bool more;
        do {
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
        bool entry = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        if (entry) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu));
        uint handler = ctx->GetU32(2);
        ctx->SetU64(31, 0x002FF2F8ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // A nonzero result from the slot call exits the loop through L12 with that value in r16.
        if (ctx->GetU64(16) != ctx->GetU64(0)) goto L12;
        }
        ctx->SetS32(17, ctx->GetS32(17) + -0x1);
        more = ctx->GetS64(17) >= 0L;
        ctx->SetS32(18, ctx->GetS32(18) + -0x4);
        } while (more);
        // If the slot gives no value, L13 passes the original argument to sub_003ACF98 and returns
        // whatever it leaves in r2.
        if (ctx->GetU64(16) == ctx->GetU64(0)) goto L13;
        L12: ;
        ctx->SetU64(31, 0x002FF320ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // L12 mirrors the nonzero tail at L11: the result of sub_003ACF98 is held in r17 for
        // return, and sub_003C02F0 receives sub_003BF960's result and the value.
        sub_003ACF98(ctx, ram);
        bool found = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (found) {
        ctx->SetU64(31, 0x002FF330ul);
        sub_003BF960(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002FF33Cul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C02F0(ctx, ram);
        }
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if ((1) != 0) goto L14;
        L13: ;
        ctx->SetU64(31, 0x002FF34Cul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003ACF98(ctx, ram);
        L14: ;
        // The epilogue reloads r16 to r19 and r31, releases the frame, and leaves r2 unchanged as
        // the return value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
