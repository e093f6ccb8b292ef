/*
 * Emulates one PS2 MIPS routine over a CpuContext register file and a byte array of guest RAM,
 * with guest instructions noted above much of the C#. Given an object pointer in $a0, it returns
 * early unless the object's word at 0x214 is nonzero and a global word is zero. Otherwise it
 * rebuilds a flag word at 0x21C from two sub_00462BB8 tests and derives a status at 0x224 that
 * ends as 0, -2, -3 or -4. It calls sub_002A0408 for each negative status and, when the status
 * differs from the previous one, updates a counter or a shared object before passing a chosen
 * constant to sub_002737C8. Callee-saved registers and $ra are spilled into an 80-byte frame first
 * and reloaded on every exit, ending in RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// $a0 carries the object pointer; it is copied to $s2, and every field access below at 0x0D0,
    /// 0x214, 0x218, 0x21C, 0x220 and 0x224 goes through it.
    /// </summary>
    public static unsafe void sub_002A0578(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped before any frame is
        // built, so nothing needs restoring on that exit.
        if (RuntimeDispatcher.CheckEntry(0x002A0578u, ctx, ram)) return;
        // 002a0578: addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 002a057c: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // 002a0580: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // 002a0584: daddu $s2, $a0, $zero
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 002a0588: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // 002a058c: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // 002a0590: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002a0594: lw $v0, 0x214($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 532));
        // The zero test is captured before $v0 is reloaded because the next instruction sits in
        // the branch delay slot and runs whichever way the branch goes; a zero word at 0x214 skips
        // straight to the epilogue.
        bool _c = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!_c) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19568));
            bool _c2 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // $s0 is reloaded here, ahead of the jump, because L9 lies past the final $s0 reload;
            // a nonzero global word at the base plus 19568 exits at this point.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (_c2) goto L9;
            ctx->SetS32(16, 4849664);
            // 002a05b0: jal 0x4111b8
            ctx->SetU64(31, 2753976);
            // 002a05b4: lw $a0, 0x680($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
            // The word at $s0+1664 feeds sub_004111B8, and that same word plus the call's result
            // in $a1 feed sub_00411190, whose result stays in $s3 as the first argument of every
            // later sub_004631D0 and sub_00462BB8 call.
            sub_004111B8(ctx, ram);
            // 002a05b8: lw $a0, 0x680($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
            // 002a05bc: jal 0x411190
            ctx->SetU64(31, 2753988);
            // 002a05c0: daddu $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00411190(ctx, ram);
            // 002a05c4: lw $v1, 0x21c($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 540));
            // 002a05c8: daddu $s3, $v0, $zero
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            // 002a05cc: lw $s1, 0xd0($s2)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208));
            // 002a05d0: daddu $a0, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // 002a05d4: andi $v0, $v1, 0x4
            ctx->SetU64(2, ctx->GetU64(3) & 4u);
            // 002a05d8: sw $v1, 0x218($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 536, (uint)ctx->GetU32(3));
            // 002a05dc: daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002a05e0: jal 0x4631d0
            ctx->SetU64(31, 2754024);
            // 002a05e4: sw $v0, 0x21c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 540, (uint)ctx->GetU32(2));
            // Just before this call the old flag word was copied from 0x21C to 0x218 and 0x21C was
            // cut down to its bit 2, so flags 0x7 become 0x4; bits 0 and 1 are then rebuilt below
            // from scratch.
            sub_004631D0(ctx, ram);
            // 002a05e8: daddu $s0, $v0, $zero
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // 002a05ec: daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002a05f0: jal 0x4631d0
            ctx->SetU64(31, 2754040);
            // 002a05f4: daddu $a0, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_004631D0 runs twice with the same ($s3, $s1) pair; the first result is parked in
            // $s0 so the second can arrive in $v0, and the two become $a2 and $a3.
            sub_004631D0(ctx, ram);
            // 002a05f8: daddu $a2, $s0, $zero
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // 002a05fc: daddu $a3, $v0, $zero
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            // 002a0600: daddu $a0, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // 002a0604: addiu $a1, $zero, 0x27
            ctx->SetS32(5, 39);
            // 002a0608: jal 0x462bb8
            ctx->SetU64(31, 2754064);
            // Register 8 is zeroed as a further argument, and $a1 is 39 for this first test.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00462BB8(ctx, ram);
            // A nonzero result from the 39 test sets bit 0 of the flag word; either arm reloads
            // $s0 from 0x0D0, the field first read into $s1.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208));
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 540));
            ctx->SetU64(2, ctx->GetU64(2) | 1u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 540, (uint)ctx->GetU32(2));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208));
            }
            // The same two-call pattern repeats with $s0 as the second argument, its results
            // landing in $s1 and $v0 for a test with $a1 = 40.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2754100);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_004631D0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2754116);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_004631D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 40);
            ctx->SetU64(31, 2754140);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00462BB8(ctx, ram);
            // A nonzero result from the 40 test sets bit 1; both arms then read the current status
            // at 0x224 into $v1.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 540));
            ctx->SetU64(2, ctx->GetU64(2) | 2u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 540, (uint)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            }
            ctx->SetS32(2, 5308416);
            // 4294944388 acts as a displacement of -22908 once the 32-bit address wraps; likewise
            // 4294944384 and 4294940652 below act as -22912 and -26644.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
            ctx->SetU64(31, 2754180);
            // The status from 0x224 is copied to 0x220 before it is recomputed, so the test at L4
            // can compare the old value against the new one.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 544, (uint)ctx->GetU32(3));
            sub_002550D8(ctx, ram);
            // A nonzero result from sub_002550D8 sets the status to 0; otherwise it is 0 only when
            // the pointer at base+20212 leads to a nonzero first word whose field at +288 is also
            // nonzero, and -3 in every other case.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 548, (uint)ctx->GetU32(0));
            }
            else
            {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20212));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
            ctx->SetS32(2, -3);
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 288));
            bool _c3 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, -3);
            if (!_c3) {
            int _br = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 548, (uint)ctx->GetU32(0));
            if (_br != 0) goto L0;
            }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 548, (uint)ctx->GetU32(2));
            }
            L0:;
            // Bit 0 of the flags forces -4 whatever the status; with bit 0 clear a status of -3 is
            // kept, bit 1 turns any other status into -2, and without bit 1 it stays. Flags 0x2
            // with status 0 give -2.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 540));
            ctx->SetU64(2, ctx->GetU64(4) & 1u);
            bool _c4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, -4);
            if (!_c4) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            ctx->SetS32(2, -3);
            bool _c1 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(4) & 2u);
            if (_c1) goto L1;
            bool _c5 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, -2);
            if (_c5) goto L1;
            }
            // Reached with $v0 holding -4 or -2; $v1 is reloaded so the tests at L1 see the stored
            // value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 548, (uint)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            L1:;
            // A status of -2 drops back to 0 when the global word at base+20284 is zero.
            ctx->SetS32(2, -2);
            bool _c6 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, -3);
            if (!_c6) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20284));
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 548, (uint)ctx->GetU32(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            ctx->SetS32(2, -3);
            }
            // Final status picks the sub_002A0408 mode: -4 passes 3 at L2, -3 passes 2 in the
            // fall-through call, -2 passes 1 at L3, and 0 makes no call; each path then loads the
            // previous status from 0x220 into $a0.
            bool _c7 = (ctx->GetU64(3) == ctx->GetU64(2));
            // Once -3 is ruled out, the signed test against -2 splits -4 from -2 and 0.
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(3) < -2L) ? 1 : 0)));
            if (!_c7) {
            bool _c8 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, -4);
            if (!_c8) {
            bool _c9 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (_c9) goto L2;
            int _br1 = 1;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 544));
            if (_br1 != 0) goto L4;
            }
            ctx->SetS32(2, -2);
            bool _c10 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (_c10) goto L3;
            int _br2 = 1;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 544));
            if (_br2 != 0) goto L4;
            L2:;
            ctx->SetU64(31, 2754376);
            ctx->SetS32(5, 3);
            sub_002A0408(ctx, ram);
            int _br3 = 1;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 544));
            if (_br3 != 0) goto L4;
            L3:;
            ctx->SetU64(31, 2754392);
            ctx->SetS32(5, 1);
            sub_002A0408(ctx, ram);
            int _br4 = 1;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 544));
            if (_br4 != 0) goto L4;
            }
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2754412);
            ctx->SetS32(5, 2);
            sub_002A0408(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 544));
            L4:;
            // If the previous and new status match, the rest of the block is skipped and only the
            // frame is restored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            bool _c11 = (ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(3, -4);
            if (!_c11) {
            // Only a new status of -4 takes this branch, which increments the counter at 4849664
            // minus 26644 and jumps to L8.
            bool _c12 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_c12) {
            ctx->SetS32(2, 4849664);
            // $s1 is assembled from an upper half ORed with 38587; this is the value later handed
            // to sub_002737C8 for the -4 case.
            ctx->SetS32(17, 1567162368);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940652));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            bool _c13 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetU64(17, ctx->GetU64(17) | 38587u);
            // When the counter is still zero and the object pointer at 5308416 minus 22912 is
            // nonzero, bit 0 of that object's halfword at +90 is set and its word at +152 cleared
            // before the increment.
            if (!_c13) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
            bool _c14 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294940652));
            if (_c14) goto L5;
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 152, (uint)ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) | 1u);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 90, (ushort)ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294940652));
            L5:;
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            int _br5 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940652, (uint)ctx->GetU32(2));
            if (_br5 != 0) goto L8;
            }
            // Leaving -4, detected by the previous status equalling $v1 = -4, first calls
            // sub_002A0268 with $a0 = 0.
            if (!((ctx->GetU64(4) == ctx->GetU64(3))))
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            }
            else
            {
            ctx->SetU64(31, 2754524);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002A0268(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 548));
            }
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // Adding 3 and comparing unsigned below 2 accepts only -3 and -2 in one test: -3 gives
            // 0, -2 gives 1, while 0 gives 3 and fails.
            ctx->SetS32(2, ctx->GetS32(2) + 3);
            ctx->SetU64(2, (ulong)(((ctx->GetU64(2) < 2u)) ? 1 : 0));
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
            ctx->SetS32(17, -1285095424);
            int _br6 = 1;
            ctx->SetU64(17, ctx->GetU64(17) | 63383u);
            if (_br6 != 0) goto L6;
            }
            // A status of 0 chooses one of two constants for $s1, the second only when the
            // previous status was -2, which the XOR with -2 detects as zero; any other value keeps
            // $s1 at 0.
            bool _c15 = !((ctx->GetU64(5) == ctx->GetU64(0)));
            ctx->SetS32(2, 5308416);
            if (_c15) goto L7;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 544));
            ctx->SetS32(4, -2);
            ctx->SetS32(17, -516816896);
            ctx->SetS32(3, -1392902144);
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(4));
            ctx->SetU64(17, ctx->GetU64(17) | 30088u);
            ctx->SetU64(3, ctx->GetU64(3) | 54403u);
            if (ctx->GetU64(2) == 0UL)
            {
            ctx->SetU64(17, ctx->GetU64(3));
            }
            L6:;
            ctx->SetS32(2, 5308416);
            L7:;
            // These paths store the status's low 16 bits at +88 of the object at 5308416 minus
            // 22912, call sub_001E0C50 on it and clear its word at +160; $s0 keeps the pointer
            // across the call as a saved register.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)ctx->GetU32(5));
            ctx->SetU64(31, 2754620);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E0C50(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, (uint)ctx->GetU32(0));
            L8:;
            // $s1 of zero skips the final call entirely.
            bool _c16 = (ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(16, 4784128);
            if (!_c16) {
            // The word at 4784128+10540 is filled on first use: when zero, sub_003C03B0 gets 140,
            // its result passes through sub_00273678, and that result is stored and reloaded; a
            // zero result still exits without the final call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            bool _c17 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            if (!_c17) {
            ctx->SetU64(31, 2754652);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2754660);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, (uint)ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            }
            bool _c18 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (_c18) goto L9;
            ctx->SetU64(31, 2754684);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_002737C8 receives the stored word and the constant chosen in $s1.
            sub_002737C8(ctx, ram);
            }
            }
        }
        // Paths that jumped to L9 already reloaded $s0, so the label sits after this line; $s1 to
        // $s3, $ra and the 80-byte stack adjustment are undone for every exit.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        L9:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The restored $ra is handed to the dispatcher as the return target.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
