/*
 * Seven routines work on a CpuContext register file and the ram byte array. Register 29 is the
 * stack pointer, 31 the return address, 4 and up carry arguments and 2 carries the result. Five of
 * them take the word at offset 200 of their first argument, then the word at offset 144 of that,
 * and return with no state changed when that object pointer is zero; sub_002E1990 and sub_002E19B8
 * test only the offset-200 word. sub_002E16C8, sub_002E1800, sub_002E19E0 and sub_002E1A30 first
 * call sub_002E1A90 with the caller's first argument. The object keeps a top index at offset 336
 * and a word array at offset 240: sub_002E16C8 pushes (index plus one), sub_002E19E0 pops (index
 * minus one) and sub_002E1800 reads the top without moving the index.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Searches a node chain for a match and, if none is found, builds a new node; it then
        /// pushes that node onto the object's array. A node matches when sub_0025F9A0(node + 68,
        /// third argument) is nonzero and the node's first word equals the second argument. The
        /// fourth and fifth arguments are used only when a node is created.
        /// </summary>
        public static void sub_002E16C8(CpuContext* ctx, byte* ram) // 0x2E16C8
        {
            // When CheckEntry reports true, the function returns before the frame exists, so the
            // stack pointer and saved registers stay as the caller left them.
            if (RuntimeDispatcher.CheckEntry(0x002E16C8u, ctx, ram)) return;
            // The 128-byte frame holds registers 16 to 22 in 16-byte slots at offsets 16 to 112,
            // and the return address at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            // Adding register 0 makes these plain copies. Arguments 4, 6, 5, 7 and 8 move into
            // saved registers 16, 19, 20, 21 and 22 so that they survive the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A zero object pointer skips straight to the restore code, so nothing is searched,
            // created or pushed.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
            var cond12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
            if (!cond12) {
                // Before each call, register 31 is loaded with the value that the callee saves and
                // later hands to OnReturn.
                ctx->SetU64(31, 3020564UL);
                sub_002E1A90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                // Register 18 holds the object from here to the end. Its top index is scaled by 4
                // to pick the current top entry; for example, an index of 2 reads offset 240 + 8 =
                // 248.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 336u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetU64(31, 3020592UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 240u));
                sub_002E0350(ctx, ram);
                // This condition is always true, so the first node returned by sub_002E0350 is
                // tested before any advance through sub_002E0348.
                var cond33 = 1 != 0;
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                if (cond33) goto label_test;
                label_next:
                ctx->SetU64(31, 3020608UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E0348(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                label_test:
                var cond48 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(4, 96);
                if (!cond48) {
                    // The matcher gets node + 68 and the caller's third argument. A zero result
                    // moves on to the next node.
                    ctx->SetS32(4, ctx->GetS32(17) + 68);
                    ctx->SetU64(31, 3020632UL);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0025F9A0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) goto label_next;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // The node's first word must equal the caller's second argument (register 20);
                    // otherwise the search continues.
                    var cond100 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    // Register 16 must point at the array base before label_append, because the
                    // push indexes from it. Until now it held the caller's first argument.
                    ctx->SetS32(16, ctx->GetS32(18) + 240);
                    if (cond100) goto label_next;
                    // A match skips creation. The top index is reloaded so that the existing node
                    // is pushed.
                    var cond109 = 1 != 0;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 336u));
                    if (cond109) goto label_append;
                }
                // Create path: no node matched, so sub_003C03B0 is called with 96 and its result
                // goes through sub_002DFFB0 to give the new node in register 17.
                ctx->SetU64(31, 3020668UL);
                ctx->SetS32(16, ctx->GetS32(18) + 240);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3020676UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002DFFB0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                // Unlike sub_002E1800, this call gets zero in registers 6 and 10. The caller's
                // third, fourth and fifth arguments move to registers 7, 8 and 9.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3020712UL);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002E0060(ctx, ram);
                // The top index is read again after sub_002E0060. Then the current top entry (read
                // from the array base with no 240 offset, since register 16 already includes it)
                // and the new node go to sub_002E0178.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 336u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetU64(31, 3020736UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_002E0178(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 336u));
                label_append:
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 336u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
            }
            // Every path, including the zero-object one, restores the saved registers and frees
            // the 128-byte frame before handing control back through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Builds a new node from the caller's arguments and passes it, with the object's current
        /// top entry, to sub_002E0178. Unlike sub_002E16C8, it does no search and stores nothing in
        /// the array, so the top index does not change.
        /// </summary>
        public static void sub_002E1800(CpuContext* ctx, byte* ram) // 0x2E1800
        {
            if (RuntimeDispatcher.CheckEntry(0x002E1800u, ctx, ram)) return;
            // The 144-byte frame holds registers 16 to 23 at offsets 16 to 128, and the return
            // address at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            // Arguments in registers 5 to 9 and 11 are parked in saved registers 23, 20, 21, 22,
            // 18 and 19 so that they survive the allocation calls.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(11) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
            ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
            var cond12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
            if (!cond12) {
                ctx->SetU64(31, 3020888UL);
                sub_002E1A90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                // This is the same 96 argument to sub_003C03B0 as in sub_002E16C8's create path.
                // Register 17 takes the object while the call is set up.
                ctx->SetS32(4, 96);
                ctx->SetU64(31, 3020904UL);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3020912UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002DFFB0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3020948UL);
                // Register 10 gets the caller's register 11 through register 19. Registers 6 to 9
                // come through unchanged from entry.
                ctx->SetU64(10, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002E0060(ctx, ram);
                // The index is read after sub_002E0060 returns. An index of 1 reads the top entry
                // at object offset 240 + 4 = 244.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetU64(31, 3020972UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
                sub_002E0178(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Checks a flag through sub_002E0208 and, if it is set, updates the object's fields at
        /// offsets 352 to 364. It then runs a chain of three calls in which each call gates the
        /// next.
        /// </summary>
        public static void sub_002E18D8(CpuContext* ctx, byte* ram) // 0x2E18D8
        {
            if (RuntimeDispatcher.CheckEntry(0x002E18D8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            // Register 4 holds the object both for the zero test and, offset by 144, as the
            // argument to sub_002E0208.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
            var cond17 = ctx->GetU64(4) != ctx->GetU64(0);
            if (cond17) {
                ctx->SetU64(31, 3021056UL);
                ctx->SetS32(4, ctx->GetS32(4) + 144);
                sub_002E0208(ctx, ram);
                // A zero result from sub_002E0208 ends the routine with no fields touched.
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
                    // When the word at offset 352 is nonzero, the code goes straight to the test
                    // at 356. When it is zero, the word at 364 must be nonzero, or the routine
                    // exits early.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 352u));
                    if (!(ctx->GetU64(3) != ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 364u));
                        var cond72 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 16 is restored before the jump, because label_exit restores
                        // only the return address and the stack pointer.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                        if (cond72) goto label_exit;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 356u));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 356u));
                    }
                    // When offset 356 is nonzero, sub_002C28A0 runs with the object and zero.
                    // Otherwise, the 1 loaded into register 2 before the branch is stored at
                    // offset 360.
                    var cond87 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!cond87) {
                        ctx->SetU64(31, 3021116UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002C28A0(ctx, ram);
                    } else {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 360u, ctx->GetU32(2));
                    }
                    ctx->SetU64(31, 3021136UL);
                    // The result of sub_00177FC8 is held in register 16, which is the argument for
                    // both sub_00178030 and sub_00177F18.
                    sub_00177FC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3021148UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00178030(ctx, ram);
                    var cond143 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 5 is zeroed before the branch, so sub_00177F18 receives zero in
                    // both registers 5 and 6.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond143) {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3021168UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00177F18(ctx, ram);
                        // A zero from sub_00177F18 ends the routine. A nonzero result is passed to
                        // sub_00176698.
                        var cond165 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                        if (cond165) goto label_exit;
                        ctx->SetU64(31, 3021184UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00176698(ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                } else {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                }
            } else {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            // Every path that reaches this point has already restored register 16.
            label_exit:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// If the word at offset 200 of the first argument is nonzero, it is passed to
        /// sub_002BBFF8; otherwise the routine only returns.
        /// </summary>
        public static void sub_002E1990(CpuContext* ctx, byte* ram) // 0x2E1990
        {
            if (RuntimeDispatcher.CheckEntry(0x002E1990u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
            var cond9 = ctx->GetU64(4) != ctx->GetU64(0);
            // The return address is reloaded before the test so that the no-call path has it. The
            // call path reloads it again, because setting up the call overwrote register 31.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (cond9) {
                ctx->SetU64(31, 3021228UL);
                sub_002BBFF8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same shape as sub_002E1990, but the nonzero word at offset 200 goes to sub_002BC000.
        /// </summary>
        public static void sub_002E19B8(CpuContext* ctx, byte* ram) // 0x2E19B8
        {
            if (RuntimeDispatcher.CheckEntry(0x002E19B8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
            var cond9 = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (cond9) {
                ctx->SetU64(31, 3021268UL);
                sub_002BC000(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Pops the object's array by lowering the top index at offset 336, after first calling
        /// sub_002E1A90. The array word at the old index is left in place.
        /// </summary>
        public static void sub_002E19E0(CpuContext* ctx, byte* ram) // 0x2E19E0
        {
            if (RuntimeDispatcher.CheckEntry(0x002E19E0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
            var cond15 = ctx->GetU64(3) != ctx->GetU64(0);
            if (cond15) {
                ctx->SetU64(31, 3021320UL);
                sub_002E1A90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 336u));
                // The index drops by one; for example, 3 becomes 2, so the next read of the top
                // entry uses offset 240 + 8.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 336u, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            } else {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns in register 2 either zero, when there is no object, or the result of
        /// sub_002C1E18 called with the object and the caller's second argument.
        /// </summary>
        public static void sub_002E1A30(CpuContext* ctx, byte* ram) // 0x2E1A30
        {
            if (RuntimeDispatcher.CheckEntry(0x002E1A30u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
            var cond19 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 4 is zeroed before the test so that the no-object path returns zero. The
            // call path must therefore reload it with the first argument before sub_002E1A90.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (cond19) {
                ctx->SetU64(31, 3021408UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E1A90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3021424UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                sub_002C1E18(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // The result moves from register 4 to register 2 on both paths.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
