/*
 * Runs a multi-step routine over the emulated register file and RAM, with its arguments in r4 and
 * r5 and its status in r2. It sets up a stack area, and a call to sub_003C6858 decides whether the
 * main work runs at all. If it does, a scratch block in r18 is obtained, and its size in r20 is
 * the largest of four header words. The routine then moves through several phases. Each phase
 * clears the block, fills it with a helper that must return 1, and hands it to two
 * table-dispatched methods of the object whose pointer is kept at sp+272. Every path ends at L6,
 * which restores the saved registers and returns 0, -42 or -50 in r2.
 */
using System;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Follows the MIPS register convention. r29 is the stack pointer, r31 the return address,
        /// r0 reads as zero, r4 to r11 carry arguments and r2 carries results. r16 to r23 and r30
        /// are saved on entry and restored at L6 because the body uses them as long-lived locals.
        /// </summary>
        public static unsafe void sub_0020C390(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the method returns before the stack or any register is
            // touched.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2147216u, ctx, ram))
            {
                return;
            }
            // Reserves a 448-byte frame. The register saves at offsets 288 to 432 and the locals
            // at 272, 276 and 280 all live in it, and L6 gives it back by adding 448.
            ctx->SetS32(29, ctx->GetS32(29) + -448);
            // The third argument for sub_00262B80, which receives r4 = sp and r5 = sp+8.
            ctx->SetS32(6, 260);
            // Saved registers are stored as full 128-bit values so their upper halves also
            // survive. Each has a fixed slot that L6 reads back, so these stores can be
            // interleaved with the argument setup.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(19));
            // Incoming r5 and r4 are copied into r17 and r19 before the calls overwrite the
            // argument registers. r19 keeps the first argument for the whole body and is the r4
            // passed to most helpers.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // OR-ing 8 into the stack pointer gives sp+8 while bit 3 of sp is clear.
            ctx->SetU64(5, ctx->GetU64(29) | 8UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(30));
            // r16 is built from a high constant plus 4528 on the next assignment to it. It is held
            // in a saved register because it is passed to sub_003C6858 after two more calls.
            ctx->SetS32(16, 5439488);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(22));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(23));
            // Only the low 64 bits of r31 are saved; L6 reloads them for OnReturn.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU64(31));
            // Before every direct call r31 is loaded with a per-call-site value, as a MIPS caller
            // sets the return address.
            ctx->SetU64(31, 2147292UL);
            ctx->SetS32(16, ctx->GetS32(16) + 4528);
            sub_00262B80(ctx, ram);
            // sub_00252DE0 receives the two original arguments in r4 and r5 and the stack area at
            // sp in r6.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2147308UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00252DE0(ctx, ram);
            // Zeroes the word at sp+272. Its address is passed to sub_003C6858 in r5, and
            // afterwards the word is read as the object pointer used by every indirect call.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(0));
            ctx->SetU64(31, 2147320UL);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004827E0(ctx, ram);
            // r17 now holds sp+272; r30 keeps a copy of it so the address is still available after
            // r17 is reused as a counter.
            ctx->SetS32(17, ctx->GetS32(29) + 272);
            ctx->SetU64(31, 2147332UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00262CD8(ctx, ram);
            ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
            // r7 is formed as a high constant plus -25144. The second sub_003C6858 call uses
            // -25136, a value 8 higher.
            ctx->SetS32(7, 4980736);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + -25144);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(8, 2);
            // SetS32 sign-extends, so r9 holds 0x80000000 extended to 64 bits.
            ctx->SetS32(9, unchecked((Int32)0x80000000));
            ctx->SetU64(31, 2147372UL);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C6858(ctx, ram);
            // r16 = 1 is the value sub_00209DC8 and sub_0020A4F8 must return for the routine to go
            // on.
            ctx->SetS32(16, 1);
            // A zero result from sub_003C6858 skips all remaining work and returns -42 without
            // obtaining the block.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The header is reached through the chain word at r19+332, then +4. The same chain
                // is walked again before each use.
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                ctx->SetS32(4, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u)));
                ctx->SetS32(20, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u)));
                ctx->SetS32(5, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u)));
                // These three conditional moves leave in r20 the largest of the words at header
                // +60, +84, +108 and +124. The comparison is unsigned on sign-extended values.
                // Example: 128, 256, 1024, 512 gives r20 = 1024.
                ctx->SetU64(3, ctx->GetU64(20) < ctx->GetU64(4) ? 1UL : 0UL);
                ctx->SetS32(6, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 124u)));
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(20, ctx->GetU64(4));
                }
                ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(5) ? 1UL : 0UL);
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(20, ctx->GetU64(5));
                }
                ctx->SetU64(3, ctx->GetU64(20) < ctx->GetU64(6) ? 1UL : 0UL);
                ctx->SetU64(31, 2147432UL);
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(20, ctx->GetU64(6));
                }
                // The result of sub_003BD250 is passed with size r20 and zero to sub_003BFB58.
                // That call's result becomes the block pointer r18, which both exit paths later
                // hand to sub_003BFF60 together with a fresh sub_003BD250 result.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 2147448UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2147468UL);
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                // Called as (r18, 0, r20) here and before every later phase that fills the block.
                sub_0047C480(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2147480UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_00209DC8(r19, r18) must return 1; any other value goes to L3 and returns
                // -50.
                sub_00209DC8(ctx, ram);
                // r8 is loaded before the branch; only the fall-through path uses it.
                ctx->SetS32(8, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                if (!(ctx->GetU64(2) == ctx->GetU64(16)))
                {
                    goto L3;
                }
                // Dispatch pattern used by every indirect call. The object's table pointer is at
                // +40. The signed 16-bit value at table+40 is added to the object pointer to form
                // r4, and the word at table+44 is the target. Here r5 is header+56 and r6 is 0.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u)));
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 40u))));
                ctx->SetS32(5, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 44u)));
                // The target is taken from r2 before r4 is adjusted and r31 is set.
                UInt32 __tmpCall0 = (UInt32)(ctx->GetU32(2));
                ctx->SetU64(31, 2147524UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall0, ctx, ram);
                // The object pointer is read again because the indirect call may overwrite r8.
                ctx->SetS32(8, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u)));
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                // This second pair of table entries (+32 adjustment, +36 target) receives the
                // block r18 and a length, here header+60.
                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 32u))));
                ctx->SetS32(6, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u)));
                UInt32 __tmpCall1 = (UInt32)(ctx->GetU32(2));
                ctx->SetU64(31, 2147564UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall1, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2147580UL);
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2147592UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_0020A4F8(r19, r18) has the same must-return-1 rule as sub_00209DC8.
                sub_0020A4F8(ctx, ram);
                ctx->SetS32(8, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                if (!(ctx->GetU64(2) == ctx->GetU64(16)))
                {
                    goto L3;
                }
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                // Sets up the next loop. r16 is the counter from 0, r23 = 1 is the expected
                // result, and r21 is the byte offset into the block.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u)));
                ctx->SetS32(23, 1);
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 40u))));
                // The first table pair gets header+80, and the second pair below gets the block
                // with length header+84.
                ctx->SetS32(5, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 44u)));
                UInt32 __tmpCall2 = (UInt32)(ctx->GetU32(2));
                ctx->SetU64(31, 2147648UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall2, ctx, ram);
                ctx->SetS32(8, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u)));
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 32u))));
                ctx->SetS32(6, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u)));
                UInt32 __tmpCall3 = (UInt32)(ctx->GetU32(2));
                ctx->SetU64(31, 2147688UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall3, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2147704UL);
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                ctx->SetS32(2, 4784128);
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                // The loop bound r22 is a signed halfword read from a fixed global address.
                ctx->SetS32(22, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 10168u))));
                // r4 = 0 makes the check after the loop fail when the bound is zero or negative,
                // because the body never sets r4 to 1.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                // r17 = header+100 is the stride added to r21 after each successful call.
                ctx->SetS32(17, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u)));
                goto L1;
            L0:;
                // L0 runs after a successful pass and advances the counter.
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
            L1:;
                // Signed compare of the counter against the bound.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(22) ? 1UL : 0UL);
                // r5 = block + offset. Example: with stride 32, successive calls receive r18,
                // r18+32, r18+64.
                ctx->SetS32(5, unchecked(ctx->GetS32(18) + ctx->GetS32(21)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // The words at sp+276 and sp+280 are cleared before every call, and their
                    // addresses go in r7 and r8.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(0));
                    // When the block pointer is zero, r5 is forced to zero instead of the offset
                    // sum.
                    if (ctx->GetU64(18) == 0UL)
                    {
                        ctx->SetU64(5, ctx->GetU64(0));
                    }
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(7, unchecked(ctx->GetS32(29) + 276));
                    ctx->SetU64(31, 2147784UL);
                    ctx->SetS32(8, unchecked(ctx->GetS32(29) + 280));
                    sub_0020AD48(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // Only a result of 1 continues the loop. Any other value leaves the loop with
                    // r4 holding it, and the check below then sends control to L3.
                    if (ctx->GetU64(4) == ctx->GetU64(23))
                    {
                        ctx->SetS32(21, unchecked(ctx->GetS32(21) + ctx->GetS32(17)));
                        goto L0;
                    }
                }
                ctx->SetS32(2, 1);
                ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                // Success requires at least one pass and every pass returning 1.
                if (!(ctx->GetU64(4) == ctx->GetU64(2)))
                {
                    goto L3;
                }
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                // r17 = 0 is the record index that feeds the multiply in the next loop.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u))));
                // The first table pair gets header+104 and 0. The second pair then sends the block
                // with length header+108.
                ctx->SetS32(5, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 104u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
                UInt32 __tmpCall4 = (UInt32)(ctx->GetU32(2));
                ctx->SetU64(31, 2147848UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall4, ctx, ram);
                ctx->SetS32(8, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u)));
                ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u))));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                ctx->SetS32(6, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 108u)));
                UInt32 __tmpCall5 = (UInt32)(ctx->GetU32(2));
                ctx->SetU64(31, 2147888UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall5, ctx, ram);
                // r23 keeps the base address used to re-read the loop limit at +10172 on every
                // pass. r22 is the word at r19+304 plus one, the only index for which sub_0020BE20
                // is skipped.
                ctx->SetS32(3, 4784128);
                ctx->SetS32(4, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 304u)));
                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10172u)));
                ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(22, unchecked(ctx->GetS32(4) + 1));
                // A zero limit word skips the record loop.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(21, 1);
                    // r21 = 1 serves as the expected result, and r16 starts the index at 1.
                    ctx->SetS32(16, unchecked(ctx->GetS32(17) + 1));
                    do
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2147940UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // sub_0020B040(r19, index, 0, 0) must return 1.
                        sub_0020B040(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(21)))
                        {
                            goto L3;
                        }
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2147960UL);
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_0047C480(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2147976UL);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        // sub_0020B598(r19, index, r18) must also return 1 before the block is
                        // passed on.
                        sub_0020B598(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(21)))
                        {
                            goto L3;
                        }
                        ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                        ctx->SetS32(8, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                        ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                        ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u)));
                        // Position = word at header+128 + r17 × word at header+124, where r17 is
                        // the previous index. Example: index 3, 512, 4096 gives 2×512+4096 = 5120.
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 120));
                        ctx->SetS32(5, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                        ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                        // Signed 32×32 multiply. LO and HI are updated as on the CPU, but only the
                        // low 32 bits are used, so larger products wrap.
                        Int64 __tmpProduct6 = (Int64)ctx->GetS32(17) * (Int64)ctx->GetS32(5);
                        ctx->LO = (UInt64)((Int32)__tmpProduct6);
                        ctx->HI = (UInt64)((Int32)(__tmpProduct6 >> 32));
                        ctx->SetS32(5, unchecked((Int32)(__tmpProduct6)));
                        ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 40u))));
                        ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 44u)));
                        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                        UInt32 __tmpCall7 = (UInt32)(ctx->GetU32(2));
                        ctx->SetU64(31, 2148036UL);
                        ctx->SetS32(5, unchecked(ctx->GetS32(3) + ctx->GetS32(5)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall7, ctx, ram);
                        ctx->SetS32(8, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u)));
                        ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u)));
                        ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                        ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u))));
                        ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                        // The length passed is header+124, the same word used as the stride, so
                        // each record lands right after the previous one.
                        ctx->SetS32(6, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 124u)));
                        UInt32 __tmpCall8 = (UInt32)(ctx->GetU32(2));
                        ctx->SetU64(31, 2148076UL);
                        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall8, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // sub_0020BE20(r19, index) runs for every index except the one equal to
                        // the r19+304 word plus one.
                        if (!(ctx->GetU64(16) == ctx->GetU64(22)))
                        {
                            ctx->SetU64(31, 2148092UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0020BE20(ctx, ram);
                        }
                        // The limit is re-read on each pass and compared unsigned. With a limit of
                        // 3 the indices run 1, 2, 3 at record offsets 0, 1 and 2.
                        ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10172u)));
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0UL);
                        ctx->SetS32(16, unchecked(ctx->GetS32(17) + 1));
                    } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
                // r16 is rebuilt to its earlier value because the loop used it as the index.
                ctx->SetS32(2, 5439488);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetS32(16, unchecked(ctx->GetS32(2) + 4528));
                ctx->SetU64(31, 2148132UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003DA0A8 receives the same r4 and r5 pair that the first sub_003C6858 call
                // received.
                sub_003DA0A8(ctx, ram);
                ctx->SetU64(31, 2148140UL);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // Repeats the sub_004827E0, sub_00262CD8 and sub_003C6858 sequence, this time with
                // the r7 low part -25136.
                sub_004827E0(ctx, ram);
                ctx->SetU64(31, 2148148UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00262CD8(ctx, ram);
                ctx->SetS32(7, 4980736);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(7, unchecked(ctx->GetS32(7) + -25136));
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetS32(8, 2);
                ctx->SetS32(9, unchecked((Int32)0x80000000));
                ctx->SetU64(31, 2148184UL);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003C6858(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // A zero result skips the padding phase and goes straight to releasing the block,
                // and the routine still returns 0.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2148204UL);
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    // The first table pair is called with r5 = 0 and r6 = 2.
                    ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, 2);
                    ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u)));
                    ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u))));
                    ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
                    UInt32 __tmpCall9 = (UInt32)(ctx->GetU32(2));
                    ctx->SetU64(31, 2148236UL);
                    ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall9, ctx, ram);
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(4, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                    // Remaining count = word at +16 of the chain starting from a global word
                    // (+332, then +16) minus the word at object+20.
                    ctx->SetS32(5, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9400u)));
                    ctx->SetS32(6, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
                    ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 332u)));
                    ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
                    ctx->SetS32(16, unchecked(ctx->GetS32(3) - ctx->GetS32(6)));
                    ctx->SetS32(2, 5439488);
                    // Nothing is sent when the count is zero or negative.
                    if (!(ctx->GetS64(16) <= 0L))
                    {
                        // Signed test of whether a full r20-sized piece still leaves a remainder.
                        ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(16) ? 1UL : 0UL);
                        while (true)
                        {
                            ctx->SetS32(7, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                // A full piece of r20 bytes is sent and subtracted from the count.
                                ctx->SetS32(16, unchecked(ctx->GetS32(16) - ctx->GetS32(20)));
                                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u)));
                                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u))));
                                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                                UInt32 __tmpCall10 = (UInt32)(ctx->GetU32(2));
                                ctx->SetU64(31, 2148320UL);
                                ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall10, ctx, ram);
                            }
                            else
                            {
                                // The final piece carries the exact remainder and sets the count
                                // to 0. An equal count also takes this branch. Example: 10000 with
                                // r20 = 4096 sends 4096, 4096 and 1808.
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(3, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u)));
                                ctx->SetS32(4, unchecked((Int32)((Int16)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u))));
                                ctx->SetS32(2, unchecked((Int32)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                                UInt32 __tmpCall11 = (UInt32)(ctx->GetU32(2));
                                ctx->SetU64(31, 2148360UL);
                                ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(__tmpCall11, ctx, ram);
                            }
                            if (!(ctx->GetS64(16) > 0L))
                            {
                                break;
                            }
                            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(16) ? 1UL : 0UL);
                        }
                        ctx->SetS32(2, 5439488);
                    }
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(31, 2148384UL);
                    ctx->SetS32(4, unchecked(ctx->GetS32(2) + 4528));
                    // The same r4 and r5 pair goes to sub_003DA0A8 again after the padding.
                    sub_003DA0A8(ctx, ram);
                }
                ctx->SetU64(31, 2148392UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2148404UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_003BFF60 receives a new sub_003BD250 result together with block r18, then r2
                // is set to 0.
                sub_003BFF60(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L6;
            }
            // Reached only when the first sub_003C6858 call returned zero.
            ctx->SetS32(2, -42);
            goto L6;
        // L3 is reached from every failed must-return-1 check. It hands the block to sub_003BFF60
        // as the success path does, then returns -50.
        L3:;
            ctx->SetU64(31, 2148428UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2148440UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(2, -50);
        // L6 restores every saved register from its slot. r2 is not among them, so the status
        // survives.
        L6:;
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
            ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288u));
            // Releases the 448-byte frame before handing the restored r31 to OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 448);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
