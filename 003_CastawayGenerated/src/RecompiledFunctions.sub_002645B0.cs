/*
 * Runs one guest routine against the shared CpuContext register file and the guest ram array, so
 * all of its state lives in registers and guest memory. The routine takes an object pointer in
 * register 4, keeps it in register 18, and builds a 176-byte frame for the registers it reuses.
 * Each call takes one of two step-wise paths. When word +120 of the object is nonzero, it runs the
 * table entry chosen by the counter at +12. Otherwise it reacts to the state pair held at guest
 * addresses 4784128+10504 and 4784128+10508. Direct calls go to other sub_ methods that share ctx
 * and ram, while unknown jump or call targets go to RuntimeDispatcher; the normal paths end in the
 * shared epilogue at L23/L24.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    
    /// <summary>
    /// Registers 4 to 7 carry arguments into callees, register 2 carries their results, and
    /// register 0 is relied on as zero throughout (x + r0 is a plain copy, and comparing with r0 is
    /// a zero test). The 32 bytes at sp+16 serve as a scratch buffer that is passed to several
    /// callees.
    /// </summary>
    public static unsafe void sub_002645B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before it moves the stack pointer or
        // saves anything, so that path has nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x002645b0, ctx, ram)) return;
        // Register 29 is the stack pointer. The frame is 176 bytes: register saves fill offsets 48
        // to 175 (the last save at 160 ends exactly at the old pointer), and offsets 0 to 47 hold
        // locals.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Each save here is undone at L23/L24 from the same offset. Adding a register to the body
        // needs both a save slot inside the frame and a matching restore.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // Register 18 becomes the object pointer for the rest of the body. Its caller value was
        // saved one line earlier, and moving this copy above that save would lose it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Follows the pointer at object+8 and reads word +112 of that target. A nonzero word there
        // is handled first and ends the call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112u));
        // When word +112 is zero, register 2 takes object+120, which decides between the
        // table-driven path and the state-pair path below.
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
        }
        else {
            // The pending word is consumed by writing zero. Only the value 2 has a further effect,
            // setting object+128 to 1. For example, 2 leads to +128 = 1, while 5 is just cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112u, ctx->GetU32(0));
            ctx->SetS32(2, 2);
            // This path jumps straight to L24, which does not restore register 16, so the restore
            // from offset 160 is done here. The same early restore recurs before other jumps to
            // L24.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            if (ctx->GetU64(3) != ctx->GetU64(2)) {
                goto L24;
            }
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128u, ctx->GetU32(2));
            goto L24;
        }
        // The comparison is captured in a bool because register 2 is overwritten with a base value
        // on the next line, before the branch uses the result.
        bool entryIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!entryIsZero) {
            // Register 20 keeps the counter as it was on entry. The copy at +12 may be advanced
            // below, and L15 passes both values on.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetS32(4, ctx->GetS32(2) + 19376);
            // Register 21 keeps the base 5308416; later code forms the block at r21+19376 from it.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // Zeroes the two words at the bottom of the frame before the first call of this path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            // Before each direct call, register 31 is loaded with a constant return address for
            // the callee, in the same role register 31 plays in this method's own epilogue.
            // Execution then continues on the line after the call.
            ctx->SetU64(31, 2508328u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            sub_00349EE8(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(20) < 8u) ? 1u : 0u);
            bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!indexOutOfRange) {
                // The table word sits at 4980736 - 7456 + 4 * counter. For example, counter 2
                // reads the word 8 bytes past the table start.
                ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -7456);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint switchValue_16 = ctx->GetU32(4);
                // Two switches split at 2508760 map the six known table words to the labels L0,
                // L4, L8, L9, L11 and L13. Any other word is handed to JumpIndirect, and this
                // method returns at once.
                if (switchValue_16 <= 2508760u)
                {
                    switch (switchValue_16)
                    {
                        case 2508364: goto L0;
                        case 2508540: goto L4;
                        case 2508760: goto L8;
                    }
                }
                else
                {
                    switch (switchValue_16)
                    {
                        case 2508844: goto L9;
                        case 2508980: goto L11;
                        case 2509032: goto L13;
                    }
                }
                RuntimeDispatcher.JumpIndirect(switchValue_16, ctx, ram);
                return;
                L0:
                ctx->SetU64(31, 2508372u);
                ctx->SetS32(4, 1);
                sub_004554C0(ctx, ram);
                ctx->SetS32(4, 4980736);
                ctx->SetU64(31, 2508384u);
                ctx->SetS32(4, ctx->GetS32(4) + -7992);
                sub_0027BD20(ctx, ram);
                // The query result moves to register 3 because register 2 is reused for the
                // comparison constants that follow.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 3);
                bool isThreeA = ctx->GetU64(3) == ctx->GetU64(2);
                // r3<4 is computed before branching on the 3 test. The not-3 path captures it in
                // belowFourA and then reuses register 2 for r3<2.
                ctx->SetU64(2, (ctx->GetS64(3) < 4) ? 1u : 0u);
                if (!isThreeA) {
                    bool belowFourA = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(3) < 2) ? 1u : 0u);
                    // Only results of 4 or more reach here. Of these, 6 takes the -7976 argument,
                    // and any other value goes to L1 and so to -7960.
                    if (!belowFourA) {
                        ctx->SetS32(2, 6);
                        if (ctx->GetU64(3) != ctx->GetU64(2)) {
                            ctx->SetS32(5, 4980736);
                            goto L1;
                        }
                        ctx->SetS32(5, 4980736);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        ctx->SetU64(31, 2508436u);
                        ctx->SetS32(5, ctx->GetS32(5) + -7976);
                        sub_0047C954(ctx, ram);
                        ctx->SetS32(4, 5832704);
                        goto L3;
                    }
                    ctx->SetS32(5, 4980736);
                    // Here r3 is below 4 and is not 3, so register 2 (r3<2) is zero only for 2,
                    // which goes to L1. Negatives go to L2, and 0 or 1 fall through. All three
                    // paths end at -7960.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        goto L1;
                    }
                    if (ctx->GetS64(3) < 0) {
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        goto L2;
                    }
                }
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2508476u);
                ctx->SetS32(5, ctx->GetS32(5) + -7960);
                sub_0047C954(ctx, ram);
                ctx->SetS32(4, 5832704);
                goto L3;
                L1:
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                L2:
                ctx->SetU64(31, 2508496u);
                ctx->SetS32(5, ctx->GetS32(5) + -7960);
                sub_0047C954(ctx, ram);
                ctx->SetS32(4, 5832704);
                // Each path arrives with register 4 at 5832704. Adding -30144 gives the first
                // argument of sub_00411458, and the buffer at sp+16 is the second.
                L3:
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2508512u);
                ctx->SetS32(4, ctx->GetS32(4) + -30144);
                sub_00411458(ctx, ram);
                // Reads the counter fresh from +12, adds one and queues the L12 call argument
                // pair. Once L12 stores it, the next call while +120 is still set runs the
                // following table entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + -7944);
                goto L12;
                L4:
                ctx->SetS32(4, 4980736);
                ctx->SetU64(31, 2508552u);
                ctx->SetS32(4, ctx->GetS32(4) + -7992);
                sub_0027BD20(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 3);
                bool isThreeB = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetS64(3) < 4) ? 1u : 0u);
                if (!isThreeB) {
                    bool belowFourB = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(3) < 2) ? 1u : 0u);
                    if (!belowFourB) {
                        ctx->SetS32(2, 6);
                        ctx->SetS32(5, 4980736);
                        if (ctx->GetU64(3) != ctx->GetU64(2)) {
                            goto L5;
                        }
                        ctx->SetS32(5, 4980736);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        ctx->SetU64(31, 2508604u);
                        ctx->SetS32(5, ctx->GetS32(5) + -7976);
                        sub_0047C954(ctx, ram);
                        ctx->SetS32(2, 5832704);
                        goto L7;
                    }
                    ctx->SetS32(5, 4980736);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        goto L5;
                    }
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    if (ctx->GetS64(3) < 0) {
                        goto L6;
                    }
                }
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2508644u);
                ctx->SetS32(5, ctx->GetS32(5) + -7960);
                sub_0047C954(ctx, ram);
                ctx->SetS32(2, 5832704);
                goto L7;
                L5:
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                L6:
                ctx->SetU64(31, 2508664u);
                ctx->SetS32(5, ctx->GetS32(5) + -7960);
                sub_0047C954(ctx, ram);
                ctx->SetS32(2, 5832704);
                L7:
                ctx->SetS32(17, ctx->GetS32(29) + 16);
                ctx->SetS32(19, ctx->GetS32(2) + -30144);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2508688u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_004115C8(ctx, ram);
                ctx->SetS32(16, 5308416);
                // A zero result from sub_004115C8 goes to L14 without advancing the counter, so
                // the next call repeats this same table entry.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    goto L14;
                }
                // On success the code issues a sub_0034B3F0 call (second argument 4980736-7888),
                // calls sub_00412938 with the two saved values and 1, advances the counter, issues
                // another sub_0034B3F0 call (4980736-7832), then falls into L8's work in the same
                // call.
                ctx->SetS32(5, 4980736);
                ctx->SetS32(16, ctx->GetS32(16) + 19760);
                ctx->SetS32(5, ctx->GetS32(5) + -7888);
                ctx->SetU64(31, 2508716u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034B3F0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2508732u);
                ctx->SetS32(6, 1);
                sub_00412938(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetS32(5, 4980736);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -7832);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetU64(31, 2508760u);
                // The counter is stored now because L8 rereads +12 from memory before advancing it
                // again. A successful L4 step that also passes L8's check moves the counter by
                // two.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
                sub_0034B3F0(ctx, ram);
                L8:
                ctx->SetU64(31, 2508768u);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_003E20B0(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2508780u);
                ctx->SetS32(5, 16);
                sub_003E20E0(ctx, ram);
                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                // Adding 4294944520u wraps modulo 2^32, which is the same as subtracting 22776.
                // The word comes from 5308416 - 22776 = 5285640 and is kept in register 16 across
                // the next call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
                ctx->SetU64(31, 2508800u);
                ctx->SetS32(5, 2);
                sub_003E20B8(ctx, ram);
                ctx->SetS32(2, 4980736);
                // A zero word reaches L15 with register 2 already at 4980736 and the counter
                // unchanged, so the step is tried again on the next call.
                if (ctx->GetU64(16) == ctx->GetU64(0)) {
                    goto L15;
                }
                // Otherwise calls sub_00345208 with 0, advances the counter, and leaves through
                // L12 with second argument 4980736-7776.
                ctx->SetU64(31, 2508816u);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00345208(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + -7776);
                goto L12;
                L9:
                ctx->SetU64(31, 2508852u);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_003E20B0(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2508864u);
                ctx->SetS32(5, 16);
                sub_003E20E0(ctx, ram);
                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
                ctx->SetU64(31, 2508884u);
                ctx->SetS32(5, 2);
                sub_003E20B8(ctx, ram);
                // The block address is formed before the zero test. The jump to L14 does not
                // depend on it, because L14 resets register 2.
                ctx->SetS32(2, ctx->GetS32(21) + 19376);
                if (ctx->GetU64(16) == ctx->GetU64(0)) {
                    goto L14;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72u));
                }
                else {
                    ctx->SetU64(31, 2508912u);
                    sub_00292EE8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    goto L10;
                }
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                }
                else {
                    // Word +132 of the object points to a table. The signed 16-bit value at +80,
                    // added to the object address, becomes the first argument, and the word at +84
                    // is the routine to call. For example, an object at A with a value of -8 is
                    // passed as A-8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
                    uint functionPointer_40 = ctx->GetU32(3);
                    ctx->SetU64(31, 2508948u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(functionPointer_40, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                }
                L10:
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + -7720);
                ctx->SetU64(31, 2508980u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
                sub_0034B3F0(ctx, ram);
                L11:
                ctx->SetS32(2, 4784128);
                ctx->SetU64(31, 2508992u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
                sub_00252D50(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + -7664);
                L12:
                ctx->SetU64(31, 2509024u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
                sub_0034B3F0(ctx, ram);
                ctx->SetS32(2, 4980736);
                goto L15;
                L13:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
                goto L14;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 120u, ctx->GetU32(0));
            ctx->SetS32(22, 1);
            L14:
            ctx->SetS32(2, 4980736);
            L15:
            ctx->SetS32(17, ctx->GetS32(21) + 19376);
            ctx->SetS32(19, ctx->GetS32(2) + -7608);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2509088u);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00328C40(ctx, ram);
            ctx->SetS32(16, 5308416);
            if (ctx->GetU64(22) == ctx->GetU64(0)) {
                goto L23;
            }
            // The finishing work runs in order: a sub_0034B3F0 call with 4980736-7576,
            // sub_00349F38 with the two saved values, 4980736-7536 and 0, setting the words at
            // 4784128+8488 and +8484 to 1, sub_002704D8, and a final sub_0034B3F0 call with
            // 4980736-7528.
            ctx->SetS32(5, 4980736);
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            ctx->SetS32(5, ctx->GetS32(5) + -7576);
            ctx->SetU64(31, 2509116u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0034B3F0(ctx, ram);
            ctx->SetS32(6, 4980736);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + -7536);
            ctx->SetU64(31, 2509140u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00349F38(ctx, ram);
            ctx->SetS32(4, 1);
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8488u, ctx->GetU32(4));
            ctx->SetU64(31, 2509164u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8484u, ctx->GetU32(4));
            sub_002704D8(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2509180u);
            ctx->SetS32(5, ctx->GetS32(5) + -7528);
            sub_0034B3F0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            goto L24;
        }
        // With +120 clear, object+124 works as a wait flag. While it is set, each call asks
        // sub_00270428 about the word at 4784128+10500 and returns unchanged on a zero answer.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
        bool flagIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        if (!flagIsZero) {
            ctx->SetU64(31, 2509208u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500u));
            sub_00270428(ctx, ram);
            bool callFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (callFailed) {
                goto L23;
            }
            // A nonzero answer clears the wait flag. If word +140 of the block at 5308416+19376 is
            // set, it moves to +144: +140 becomes 0 and +144 becomes 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(2) + 19376);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                goto L23;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(2));
            goto L23;
        }
        // With no wait pending, a nonzero +140 arms the wait flag, zeroes two words reached from
        // 5308416+19760 and sets object+132 to 1. The call then continues to the state comparison
        // below.
        ctx->SetS32(3, 5308416);
        ctx->SetS32(16, ctx->GetS32(3) + 19376);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(2, 1);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124u, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + 19760);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 932u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1184u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132u, ctx->GetU32(2));
        }
        // Call the word at 4784128+10504 S and the one at +10508 P. Registers 20 and 19 both hold
        // 4784128 for the rest of the call. A commit writes the old P to +10512 and moves S into
        // P, and this pattern recurs below.
        ctx->SetS32(2, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10504u));
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10508u));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // S equal to P skips this block. When S is 7, the query sub_0027BD20(4980736-7488) decides
        // the action: 1 runs two calls on the +76 object, and 0 releases the +72 or +76 object.
        // Other results reach L18 with S in register 17.
        if (ctx->GetU64(5) != ctx->GetU64(3)) {
            ctx->SetS32(2, 7);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
            if (ctx->GetU64(5) == ctx->GetU64(2)) {
                ctx->SetS32(4, 4980736);
                ctx->SetU64(31, 2509352u);
                ctx->SetS32(4, ctx->GetS32(4) + -7488);
                sub_0027BD20(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (ctx->GetU64(3) != ctx->GetU64(0)) {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
                    if (ctx->GetU64(3) != ctx->GetU64(2)) {
                        goto L18;
                    }
                    ctx->SetU64(31, 2509380u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                    sub_00292D48(ctx, ram);
                    ctx->SetU64(31, 2509388u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                    sub_00292D80(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                    // Register 2 holds sub_00292D80's result. Only a nonzero result commits,
                    // saving P to +10512, copying 7 into P and setting S to 10.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        goto L17;
                    }
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
                    ctx->SetS32(4, 10);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 10504u, ctx->GetU32(4));
                    goto L17;
                }
                // A query result of 0 passes the +72 object to sub_00294AC0, or else a nonzero +76
                // to sub_00292EC8. The +88 object then gets the call below.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                }
                else {
                    ctx->SetU64(31, 2509444u);
                    ctx->SetS32(16, ctx->GetS32(21) + 19376);
                    sub_00294AC0(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                    goto L16;
                }
                ctx->SetS32(16, ctx->GetS32(21) + 19376);
                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                    ctx->SetU64(31, 2509468u);
                    sub_00292EC8(ctx, ram);
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                L16:
                ctx->SetS32(5, 3);
                if (ctx->GetU64(6) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint functionPointer_82 = ctx->GetU32(3);
                    ctx->SetU64(31, 2509500u);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(functionPointer_82, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
                L17:
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
            }
            L18:
            ctx->SetS32(2, 10);
            bool notTen = ctx->GetU64(17) != ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (!notTen) {
                ctx->SetS32(4, 4980736);
                ctx->SetU64(31, 2509532u);
                ctx->SetS32(4, ctx->GetS32(4) + -7488);
                sub_0027BD20(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (ctx->GetU64(17) != ctx->GetU64(0)) {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                    if (ctx->GetU64(17) != ctx->GetU64(2)) {
                        goto L24;
                    }
                    // When the +76 object exists, sub_00292CB0 and sub_002824D0 run on it. A zero
                    // from the second returns without change, so the next call tries again.
                    ctx->SetS32(16, ctx->GetS32(21) + 19376);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                    if (ctx->GetU64(4) != ctx->GetU64(0)) {
                        ctx->SetU64(31, 2509576u);
                        sub_00292CB0(ctx, ram);
                        ctx->SetU64(31, 2509584u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                        sub_002824D0(ctx, ram);
                        // The zero test is captured before register 2 is reloaded with P for the
                        // commit.
                        bool resultZeroA = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                        if (resultZeroA) {
                            goto L23;
                        }
                        ctx->SetS32(3, 4784128);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                        // The commit stores the old P at +10512 and copies S into P. After that,
                        // the +76 object gets its table call with 3 and is cleared.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(4));
                        if (ctx->GetU64(6) != ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            uint functionPointer_215 = ctx->GetU32(3);
                            ctx->SetU64(31, 2509640u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(functionPointer_215, ctx, ram);
                        }
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
                        goto L19;
                    }
                    // Without a +76 object, the +72 object goes to sub_00294BD8 and then to the
                    // routine at +68 of its table, with the +64 offset applied. That routine's
                    // zero result returns without change.
                    ctx->SetU64(31, 2509660u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                    sub_00294BD8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                    uint functionPointer_253 = ctx->GetU32(2);
                    ctx->SetU64(31, 2509684u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(functionPointer_253, ctx, ram);
                    bool resultZeroB = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                    if (resultZeroB) {
                        goto L23;
                    }
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(4));
                    if (ctx->GetU64(6) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint functionPointer_313 = ctx->GetU32(3);
                        ctx->SetU64(31, 2509740u);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionPointer_313, ctx, ram);
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
                    L19:
                    ctx->SetS32(5, 3);
                    if (ctx->GetU64(6) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint functionPointer_349 = ctx->GetU32(3);
                        ctx->SetU64(31, 2509776u);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionPointer_349, ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20264u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128u, ctx->GetU32(17));
                    goto L23;
                }
                // Query result 0 releases the +72 object through sub_00294AC0, or else a nonzero
                // +76 through sub_00292EC8. It then commits, and the +88 object gets its call with
                // 3 and is cleared.
                ctx->SetS32(2, ctx->GetS32(21) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72u));
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                }
                else {
                    ctx->SetU64(31, 2509824u);
                    sub_00294AC0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                    goto L20;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                    ctx->SetU64(31, 2509848u);
                    sub_00292EC8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                }
                L20:
                ctx->SetS32(16, ctx->GetS32(21) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(4));
                if (ctx->GetU64(6) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint functionPointer_380 = ctx->GetU32(3);
                    ctx->SetU64(31, 2509904u);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(functionPointer_380, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
                goto L23;
            }
            bool notFour = ctx->GetU64(17) != ctx->GetU64(2);
            ctx->SetS32(2, 4);
            if (!notFour) {
                // In state 3 the commit happens first. Then sub_0027BD20(4980736-7992) is queried,
                // and sub_00326778 is called with the block and the word at 5308416+20896, before
                // the query result chooses what to build.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                ctx->SetS32(2, 4784128);
                ctx->SetS32(4, 4980736);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(17));
                ctx->SetS32(4, ctx->GetS32(4) + -7992);
                ctx->SetU64(31, 2509948u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(3));
                sub_0027BD20(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(21) + 19376);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                ctx->SetU64(31, 2509972u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20896u));
                sub_00326778(ctx, ram);
                bool sameMode = ctx->GetU64(16) == ctx->GetU64(17);
                ctx->SetU64(2, (ctx->GetS64(16) < 4) ? 1u : 0u);
                // Result 6 stores sub_00281268's result at block+76, and results 0, 1 and 3 store
                // sub_00285850's result at block+72. For example, result 2 is below 4 but not
                // below 2, so it returns without building anything, as do negatives and results of
                // 4 or more other than 6.
                if (!sameMode) {
                    bool modeBelowFour = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(16) < 2) ? 1u : 0u);
                    if (!modeBelowFour) {
                        ctx->SetS32(2, 6);
                        bool modeNotSix = ctx->GetU64(16) != ctx->GetU64(2);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                        if (modeNotSix) {
                            goto L24;
                        }
                        ctx->SetU64(31, 2510008u);
                        ctx->SetS32(4, 1224);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2510020u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00281268(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76u, ctx->GetU32(2));
                        goto L23;
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                        goto L24;
                    }
                    bool modeNegative = ctx->GetS64(16) < 0;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                    if (modeNegative) {
                        goto L24;
                    }
                }
                ctx->SetS32(4, 1048);
                ctx->SetU64(31, 2510056u);
                ctx->SetS32(16, ctx->GetS32(21) + 19376);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2510068u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00285850(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2));
                goto L23;
            }
            bool isFour = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetS32(2, 5);
            if (!isFour) {
                bool notFive = ctx->GetU64(17) != ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (notFive) {
                    goto L21;
                }
            }
            // States 4 and 5 both pass the object to sub_00264E88 and return.
            ctx->SetU64(31, 2510100u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00264E88(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            goto L24;
            L21:
            bool notTwo = ctx->GetU64(17) != ctx->GetU64(2);
            ctx->SetS32(2, 33);
            if (!notTwo) {
                ctx->SetS32(16, ctx->GetS32(21) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                    ctx->SetU64(31, 2510140u);
                    sub_00292CB0(ctx, ram);
                    ctx->SetU64(31, 2510148u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                    sub_002824D0(ctx, ram);
                    bool resultZeroC = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                    if (resultZeroC) {
                        goto L23;
                    }
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(4));
                    if (ctx->GetU64(6) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint functionPointer_450 = ctx->GetU32(3);
                        ctx->SetU64(31, 2510204u);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionPointer_450, ctx, ram);
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
                    goto L22;
                }
                ctx->SetU64(31, 2510224u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                sub_00294BD8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                uint functionPointer_420 = ctx->GetU32(2);
                ctx->SetU64(31, 2510248u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(functionPointer_420, ctx, ram);
                bool resultZeroD = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
                if (resultZeroD) {
                    goto L23;
                }
                ctx->SetS32(3, 4784128);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10504u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(4));
                if (ctx->GetU64(6) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint functionPointer_470 = ctx->GetU32(3);
                    ctx->SetU64(31, 2510304u);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(functionPointer_470, ctx, ram);
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
                L22:
                ctx->SetS32(5, 3);
                if (ctx->GetU64(6) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint functionPointer_490 = ctx->GetU32(3);
                    ctx->SetU64(31, 2510340u);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(functionPointer_490, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132u, ctx->GetU32(2));
                goto L23;
            }
            // Any value other than 33 returns here. State 33 commits P to 33, and only when the
            // +88 slot is empty does it call sub_0027BD98(4980736-7472, 2), then sub_003C03B0 with
            // 460, then sub_002A6230, storing the last result at +88.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            if (ctx->GetU64(17) != ctx->GetU64(2)) {
                goto L24;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10508u));
            ctx->SetS32(16, ctx->GetS32(21) + 19376);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10508u, ctx->GetU32(17));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, 4980736);
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 2510408u);
                ctx->SetS32(4, ctx->GetS32(4) + -7472);
                sub_0027BD98(ctx, ram);
                ctx->SetU64(31, 2510416u);
                ctx->SetS32(4, 460);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2510424u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002A6230(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(2));
            }
        }
        L23:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        L24:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releasing the 176 bytes gives the caller back its stack pointer before control passes to
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
