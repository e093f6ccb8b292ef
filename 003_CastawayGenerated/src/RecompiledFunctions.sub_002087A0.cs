/*
 * Runs a guest routine that takes an object pointer in register 4 and a mode number in register 5.
 * It first decides whether any work is needed and leaves that decision as a flag in register 3;
 * any nonzero flag leads to mode-specific release work. For modes 0 to 2 the flag comes from words
 * read through the object's +308 or +316 fields, and for mode 3 it comes from the value returned
 * by sub_00252DB8. Most of the release work looks up a list head with sub_002086C0 under a key,
 * walks and frees the nodes, then clears the head. Registers 16–23 and 31 are saved in a 144-byte
 * frame on entry and reloaded before the return is handed to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_002087A0 @ 0x002087a0
    public static void sub_002087A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, before the stack pointer
        // moves or any register is saved, so OnReturn is not called from this method on that path.
        if (RuntimeDispatcher.CheckEntry(2131872u, ctx, ram)) return;
        // addiu $sp, $sp, -0x90
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // daddu $v1, $zero, $zero
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s0, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // li $v0, 1
        ctx->SetS32(2, 1);
        // sq $s4, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        // daddu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // daddu $s4, $a0, $zero
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        // sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        // sq $s6, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        // sq $s7, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        // Register 2 holds 1 and register 16 holds the mode copied from register 5, so this tests
        // for mode 1. Register 20 keeps the object pointer from register 4 for the rest of the
        // routine, and register 3 was zeroed above as the default decision flag.
        bool b = ctx->GetU64(16) == ctx->GetU64(2);
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Modes other than 1 are tested in this block. Register 2 is reloaded with 2 and then 3
        // just before each later test, so one register serves as the constant for every mode
        // comparison.
        if (!b) {
            // Register 16 is compared with zero to test for mode 0, and register 2 is set to 2 for
            // the nested test.
            bool c = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!c) {
                bool d = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                // Mode 2 jumps to checkMode3, which bases its decision on the object's +316 field.
                if (d) goto checkMode3;
                if (ctx->GetU64(16) == ctx->GetU64(2)) {
                    // Mode 3 loads the object's +304 word into register 5; callValidator adds one
                    // to it before the call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 304));
                    goto callValidator;
                }
                // Any mode above 3 reaches the dispatch with register 3 still zero from the
                // prologue, so nothing is released and the routine only restores registers and
                // returns.
                goto dispatchOnResult;
            }
            // Mode 0 decision: follow the pointer stored at the object's +308 and test the word 8
            // bytes into the data it points to.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 308));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            bool e = !(ctx->GetU64(3) == ctx->GetU64(0));
            // Register 2 gets the fixed base 4784128. Its words at +10172 and +10168 are read as
            // counts later in the routine.
            ctx->SetS32(2, 4784128);
            if (!e) {
                // Reached when the tested word is zero; register 3 restarts at zero before the
                // count loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10172));
                bool f = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!f) {
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    bool g;
                    // Register 3 counts up from 1 while it is still below the value read at
                    // base+10172, and no memory is touched. For example, with a count of 3 the
                    // tests are 1<3, 2<3 and 3<3, and the loop exits with register 3 at 4. A zero
                    // count skips the loop.
                    do {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        g = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                    } while (g);
                }
                int h = 1;
                // Register 3 is reset to zero, and h is always 1, so this is an unconditional
                // jump. A zero word therefore sends mode 0 to the dispatch with nothing to do.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (h != 0) goto dispatchOnResult;
            }
            // Reached when the tested word is nonzero; the same counting loop runs over the count
            // at base+10172.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10172));
            bool i = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!i) {
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                bool j;
                do {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    j = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                } while (j);
            }
            int k = 1;
            // Register 3 becomes 1 after the count loop, and k is always 1, so the jump always
            // reaches the dispatch, which then runs the mode 0 release.
            ctx->SetS32(3, 1);
            if (k != 0) goto dispatchOnResult;
        }
        // Mode 1 decision: read the word at the address held in the object's +308 field.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 308));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        int l = 1;
        // A nonzero word copies the mode value 1 into register 2, and takeResult turns it into the
        // flag. A zero word leaves register 2 at zero, so nothing is done.
        if (ctx->GetU64(3) != 0ul) {
            ctx->SetU64(2, ctx->GetU64(16));
        }
        if (l != 0) goto takeResult;
    // Reached only from the mode 2 test. It follows the object's +316 pointer and reads the word 4
    // bytes in.
    checkMode3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 316));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        int m = 1;
        // The unsigned compare of zero against the word gives 1 for any nonzero word and 0 for
        // zero; for example, 5 gives 1.
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0));
        if (m != 0) goto dispatchOnResult;
    // Reached only for mode 3. It calls sub_00252DB8 with the object in register 4 and the +304
    // word plus one in register 5; for example, a stored 7 passes 8.
    callValidator:
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // Register 31 is set to the guest address that follows the call, as a jal would, before
        // the callee runs. Every call in this routine follows the same pattern.
        ctx->SetU64(31, 2132136ul);
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        sub_00252DB8(ctx, ram);
    // The value in register 2 becomes the decision flag. For mode 3 it is the value returned by
    // sub_00252DB8, and for mode 1 it is the value chosen above.
    takeResult:
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
    // A zero flag skips to restoreS0. Otherwise the mode is tested again with the same 1, 2, 3
    // sequence in register 2 to pick the release work.
    dispatchOnResult: ;
        bool n = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!n) {
            // Register 17 keeps the object's current +304 value, and register 5 gets that value
            // plus one. Register 5 still holds this when callMode3Handler makes its call.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 304));
            bool o = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(5, ctx->GetS32(17) + 1);
            if (!o) {
                bool p = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!p) {
                    bool q = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    // Mode 2 goes to resetMode3.
                    if (q) goto resetMode3;
                    bool r = ctx->GetU64(16) == ctx->GetU64(2);
                    // Registers 16 and 17 are reloaded from the frame here, because the mode 3
                    // path and the fall-through enter the restore sequence below the points where
                    // those registers are normally reloaded.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                    if (r) goto callMode3Handler;
                    int s = 1;
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                    if (s != 0) goto restoreRest;
                }
                // Mode 0 release. The first constant has a zero low half and the OR fills in the
                // low 16 bits, giving a 32-bit key that sub_002086C0 resolves for the object in
                // register 4. Register 23 saves the original +304 value so it can be written back
                // at the end.
                ctx->SetS32(5, 1413545984);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(5) | 21588);
                ctx->SetU64(31, 2132212ul);
                ctx->SetU64(23, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002086C0(ctx, ram);
                ctx->SetS32(22, 4784128);
                // Register 19 keeps the address of the returned head word so the head can be
                // cleared after the walk. Register 18 always holds the next node to visit.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                // Each node's word at +0 links to the next node and its word at +4 points to an
                // attached item. The link is read into register 18 before the node is cleared and
                // passed to sub_003C0480, so the walk never reads a node after handing it off. The
                // walk stops at a zero link.
                while (true) {
                    bool t = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    if (t) break;
                    bool u = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    if (!u) {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        // A node whose +4 word is zero has no attached item. The word is written
                        // as zero again, and the node is still cleared and released.
                        if (ctx->GetU64(16) == ctx->GetU64(0)) {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                        } else {
                            // If the item's +8 word is nonzero, the value returned by sub_003BD250
                            // is passed as register 4 to sub_003BFF60, with the item's +4 word in
                            // register 5. The same pair is then called again with the item itself
                            // in register 5. Every list walk in this routine repeats this
                            // sequence.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                ctx->SetU64(31, 2132280ul);
                                sub_003BD250(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetU64(31, 2132292ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            ctx->SetU64(31, 2132304ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 2132316ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            // The node's +4 word is cleared after the item has been passed on.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                        }
                        // The node's link word is zeroed, and the node is passed to sub_003C0480
                        // in register 4.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2132332ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                        sub_003C0480(ctx, ram);
                    }
                }
                // The head word is zeroed so that the list reads as empty afterwards.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                // The count at base+10172 controls the per-index loop. A count of zero skips the
                // loop, and register 16 starts at 0 as the index.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 10172));
                bool v = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!v) {
                    // The object's +304 field is set to the current index before each pair of
                    // lookups, so it holds 0, 1, 2 and so on across the passes.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 304, ctx->GetU32(16));
                    while (true) {
                        ctx->SetS32(5, 1397293056);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 2132376ul);
                        ctx->SetU64(5, ctx->GetU64(5) | 19785);
                        sub_002086C0(ctx, ram);
                        // Register 21 keeps index+1, because the list walk below reuses register
                        // 16 for item pointers and would overwrite the index.
                        ctx->SetS32(21, ctx->GetS32(16) + 1);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        while (true) {
                            bool w = ctx->GetU64(18) == ctx->GetU64(0);
                            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                            if (w) break;
                            bool x = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            if (!x) {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                if (ctx->GetU64(16) == ctx->GetU64(0)) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                                } else {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                        ctx->SetU64(31, 2132444ul);
                                        sub_003BD250(ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                        ctx->SetU64(31, 2132456ul);
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_003BFF60(ctx, ram);
                                    }
                                    ctx->SetU64(31, 2132464ul);
                                    sub_003BD250(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2132476ul);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003BFF60(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                                }
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 2132492ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                                sub_003C0480(ctx, ram);
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                        // A second key is built and looked up, and that list is walked and emptied
                        // in the same pass.
                        ctx->SetS32(5, 1213136896);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 2132520ul);
                        ctx->SetU64(5, ctx->GetU64(5) | 21843);
                        sub_002086C0(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        while (true) {
                            bool y = ctx->GetU64(18) == ctx->GetU64(0);
                            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                            if (y) break;
                            bool z = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            if (!z) {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                if (ctx->GetU64(16) == ctx->GetU64(0)) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                                } else {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                        ctx->SetU64(31, 2132584ul);
                                        sub_003BD250(ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                        ctx->SetU64(31, 2132596ul);
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_003BFF60(ctx, ram);
                                    }
                                    ctx->SetU64(31, 2132608ul);
                                    sub_003BD250(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2132620ul);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003BFF60(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                                }
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 2132636ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                                sub_003C0480(ctx, ram);
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                        // The index advances from register 21. The count is read again on every
                        // pass, and the loop ends when the index is no longer below it. With a
                        // count of 3, the passes run with +304 set to 0, 1 and 2; after the third
                        // pass the index is 3, which is not below 3.
                        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 10172));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 304, ctx->GetU32(16));
                    }
                }
                int aa = 1;
                // The saved +304 value in register 23 is written back whether or not any passes
                // ran. The jump to restoreS0 is unconditional.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 304, ctx->GetU32(23));
                if (aa != 0) goto restoreS0;
            }
            // Mode 1 release: four lists under four different keys are walked and emptied one
            // after another, in this order. The +304 field is never changed on this path.
            ctx->SetS32(5, 1313275904);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2132692ul);
            ctx->SetU64(5, ctx->GetU64(5) | 16968);
            sub_002086C0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            while (true) {
                bool ab = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (ab) break;
                bool ac = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                if (!ac) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(31, 2132756ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(31, 2132768ul);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                        }
                        ctx->SetU64(31, 2132776ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2132788ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2132804ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    sub_003C0480(ctx, ram);
                }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            // Second mode 1 key.
            ctx->SetS32(5, 1312948224);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2132832ul);
            ctx->SetU64(5, ctx->GetU64(5) | 21075);
            sub_002086C0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            while (true) {
                bool ad = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (ad) break;
                bool ae = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                if (!ae) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(31, 2132896ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(31, 2132908ul);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                        }
                        ctx->SetU64(31, 2132920ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2132932ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2132948ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    sub_003C0480(ctx, ram);
                }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            // Third mode 1 key; its low half matches one of the mode 0 keys, but its high half
            // differs.
            ctx->SetS32(5, 1178664960);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2132976ul);
            ctx->SetU64(5, ctx->GetU64(5) | 19785);
            sub_002086C0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            while (true) {
                bool af = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (af) break;
                bool ag = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                if (!ag) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(31, 2133040ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(31, 2133052ul);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                        }
                        ctx->SetU64(31, 2133064ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2133076ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2133092ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    sub_003C0480(ctx, ram);
                }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            // Fourth and last mode 1 key.
            ctx->SetS32(5, 1433600000);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2133120ul);
            ctx->SetU64(5, ctx->GetU64(5) | 25970);
            sub_002086C0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            while (true) {
                bool ah = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (ah) break;
                bool ai = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                if (!ai) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(31, 2133184ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(31, 2133196ul);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                        }
                        ctx->SetU64(31, 2133208ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2133220ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2133236ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    sub_003C0480(ctx, ram);
                }
            }
            int aj = 1;
            // After the fourth head is cleared, the jump to restoreS0 is unconditional.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            if (aj != 0) goto restoreS0;
        // Reached only for mode 2. One list is released, then a word array is zeroed. Register 21
        // holds the base 4784128 during the list work and then supplies the count at +10168.
        resetMode3:
            ctx->SetS32(5, 1952972800);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 28002);
            ctx->SetU64(31, 2133272ul);
            ctx->SetS32(21, 4784128);
            sub_002086C0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            while (true) {
                bool ak = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (ak) break;
                bool al = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                if (!al) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(31, 2133336ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(31, 2133348ul);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                        }
                        ctx->SetU64(31, 2133360ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2133372ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2133388ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    sub_003C0480(ctx, ram);
                }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            // The count at base+10168 sets how many words are zeroed. Zero skips straight to
            // restoreS0, and register 16 starts at 0 as the index.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10168));
            bool am = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (am) goto restoreS0;
            // The word at the object's +328 is the array base and is read again before each pass.
            // Each pass zeroes the word at base + index*4; for example, a count of 2 zeroes the
            // words at base+0 and base+4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 328));
            while (true) {
                ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10168));
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 328));
            }
            int an = 1;
            // Register 16 is reloaded here, so the jump to restoreS1 skips its second reload.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            if (an != 0) goto restoreS1;
        // Reached only for mode 3, after a nonzero flag. It calls sub_0020BE20 with the object in
        // register 4, then falls through into the full restore.
        callMode3Handler:
            ctx->SetU64(31, 2133464ul);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0020BE20(ctx, ram);
        }
    // The labels are staggered so that each path enters below the registers it has already
    // reloaded. restoreS0 reloads everything.
    restoreS0:
        // lq $s0, 0x80($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
    // Entered by the mode 2 path, which has already reloaded register 16.
    restoreS1:
        // lq $s1, 0x70($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
    // Entered by the fall-through path, which has already reloaded registers 16 and 17.
    restoreRest:
        // lq $s2, 0x60($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq $s3, 0x50($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lq $s4, 0x40($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq $s5, 0x30($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $s6, 0x20($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s7, 0x10($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $ra
        // addiu $sp, $sp, 0x90
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // The frame has been popped. The reloaded register 31 is passed to OnReturn on every path
        // that got past CheckEntry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
