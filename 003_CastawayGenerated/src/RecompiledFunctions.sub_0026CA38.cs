/*
 * Advances a step counter stored in an object and runs the step it selects, working entirely
 * through the CpuContext registers and the ram buffer. The object pointer arrives in register 4
 * and is kept in register 17. Its word at offset 12 picks one of seven entry points from a table
 * in ram. The entry blocks fall through into one another and mostly end by raising the counter
 * before reaching shared tail code. That tail tests flag bits at offset 212 of a fixed state block
 * and may rewrite them after a timed float comparison. It then calls sub_00328C40 with the old and
 * new counter values and, only on paths that went through L_0x0026CD84, makes a pair of
 * notification calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>sub_0026CA38 @ 0x0026CA38</summary>
        public static unsafe void sub_0026CA38(CpuContext* ctx, byte* ram)
        {
            // RuntimeDispatcher.CheckEntry decides whether this body runs; when it returns true
            // the method returns at once, before the stack frame is built, so nothing is saved or
            // restored.
            if (RuntimeDispatcher.CheckEntry(0x0026CA38u, ctx, ram)) return;
            // Register 29 serves as the stack pointer: 144 bytes are reserved here and given back
            // at the end, with save slots at offsets 32 through 128 and scratch space below them.
            ctx->SetS32(29, ((int)ctx->GetS32(29) + (-144)));
            // The saves of registers 16 to 21 are interleaved with argument setup; each uses its
            // own 16-byte slot, and RestoreRegisters reads the same offsets back, so a slot change
            // must be made in both places.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
            // Adding register 0, which is always zero, is a plain copy: the incoming object
            // pointer is kept in register 17 for the whole method because register 4 is reused for
            // call arguments.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
            // 5308416 is loaded into register 4 and copied into register 21; register 21 is one of
            // the saved registers and is used later to rebuild the state block address as this
            // base plus 19376.
            ctx->SetS32(4, (int)5308416);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
            ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
            // Register 4 now holds base plus 19376, the state block address, as the first argument
            // to sub_00349EE8.
            ctx->SetS32(4, ((int)ctx->GetS32(4) + (int)19376));
            // Register 31 is saved as a 64-bit value at offset 32 because every call below
            // overwrites it with its own return address.
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
            // Register 20 starts at zero and is set to 1 only in L_0x0026CD84; at ApplyState a
            // zero value skips the sub_00349F38 and sub_00249FB8 calls.
            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
            // The counter at object offset 12 is read into register 19 before any call, so it
            // outlives sub_00349EE8 and serves both as the jump table index and as the pre-step
            // counter passed to sub_00328C40.
            ctx->SetS32(19, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
            // The two words at the bottom of the frame are zeroed before the first call.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
            // Each call first stores its return address in register 31, the same register this
            // method hands to RuntimeDispatcher.OnReturn when it finishes.
            ctx->SetU64(31, 0x0026CA7Cul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
            sub_00349EE8(ctx, ram);
            // Unsigned compare: a counter that is negative as a 32-bit value sign-extends to a
            // huge 64-bit number and counts as out of range, so only indices 0 to 6 reach the jump
            // table.
            ctx->SetU64(2, ((ctx->GetU64(19) < (ulong)(7)) ? 1u : 0u));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is loaded whether or not the branch is taken; on the in-range path it is
            // the high part of the table address.
            ctx->SetS32(2, (int)4980736);
            // When the index is 7 or more nothing else runs: control goes straight to the register
            // restore with the counter unchanged.
            if (!outOfRange)
            {
                // Table address = 4980736 - 5424 + index * 4. For index 3 the word is read from
                // 4980736 - 5424 + 12, and its value picks the label to jump to.
                ctx->SetS32(3, (int)(ctx->GetU32(19) << 2));
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)(-5424)));
                ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
                // The table holds code addresses; the seven known ones map to labels here, and
                // blocks fall through in order, so entry 0x0026CAA0 runs its own increment and
                // then all of L_0x0026CAAC.
                switch (ctx->GetU32(4))
                {
                    case 0x0026CAA0u: // jump table
                        goto L_0x0026CAA0;
                    case 0x0026CAACu: // jump table
                        goto L_0x0026CAAC;
                    case 0x0026CC44u: // jump table
                        goto L_0x0026CC44;
                    case 0x0026CC6Cu: // jump table
                        goto L_0x0026CC6C;
                    case 0x0026CCC8u: // jump table
                        goto L_0x0026CCC8;
                    case 0x0026CD4Cu: // jump table
                        goto L_0x0026CD4C;
                    case 0x0026CD84u: // jump table
                        goto L_0x0026CD84;
                    default:
                        // An unknown table value is handed to RuntimeDispatcher.JumpIndirect and
                        // this method returns immediately, without running RestoreRegisters or
                        // OnReturn itself.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
L_0x0026CAA0:
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)1u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(2));
L_0x0026CAAC:
                ctx->SetS32(16, (int)5832704);
                ctx->SetS32(5, (int)6553600);
                // The pointer is re-read before every call instead of being kept in register 6, an
                // argument register that a callee may overwrite.
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                // Register 5 is built in two halves, a high part loaded first and a low 16-bit
                // part ORed in, and is passed as the second argument.
                ctx->SetU64(5, (ctx->GetU64(5) | 44053u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                // The offset is read as a signed 16-bit value, so a negative adjustment moves
                // register 4 below the object pointer.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CAD0ul);
                // Register 4 first holds the signed offset and only here becomes pointer plus
                // offset, so these steps must stay in this order.
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)927662080);
                ctx->SetU64(5, (ctx->GetU64(5) | 56554u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CAF0ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)76152832);
                ctx->SetU64(5, (ctx->GetU64(5) | 59727u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CB10ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)-886112256);
                ctx->SetU64(5, (ctx->GetU64(5) | 42957u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CB30ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)1567162368);
                ctx->SetU64(5, (ctx->GetU64(5) | 38587u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target5 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CB50ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)716111872);
                ctx->SetU64(5, (ctx->GetU64(5) | 62296u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target6 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CB70ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)556662784);
                ctx->SetU64(5, (ctx->GetU64(5) | 56612u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target7 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CB90ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)-1367343104);
                ctx->SetU64(5, (ctx->GetU64(5) | 63784u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target8 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CBB0ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target8, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)-852230144);
                ctx->SetU64(5, (ctx->GetU64(5) | 43996u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target9 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CBD0ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target9, ctx, ram);
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28656u)));
                ctx->SetS32(5, (int)1993867264);
                ctx->SetU64(5, (ctx->GetU64(5) | 7210u));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 3380u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
                uint target10 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0026CBF0ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target10, ctx, ram);
                // After the ten calls register 16 becomes 5832704 - 30144, the first argument to
                // sub_00411600 and, when that returns zero, to sub_004128A0.
                ctx->SetS32(3, (int)5832704);
                ctx->SetS32(5, (int)1343356928);
                ctx->SetS32(16, ((int)ctx->GetS32(3) + (int)(-30144)));
                ctx->SetU64(5, (ctx->GetU64(5) | 58880u));
                ctx->SetU64(31, 0x0026CC08ul);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00411600(ctx, ram);
                // A nonzero result from sub_00411600 leads to the +3 or +1 adjustment further
                // down; a zero result calls sub_004128A0 and adds exactly 1.
                bool isBusy = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 2 is set before the branch so the nonzero path can use 5308416 as its
                // base.
                ctx->SetS32(2, (int)5308416);
                if (!isBusy)
                {
                    ctx->SetS32(5, (int)1343356928);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0026CC20ul);
                    ctx->SetU64(5, (ctx->GetU64(5) | 58880u));
                    // On this path the counter rises by 1 and control skips IncrementCounter,
                    // going to LoadStateBase.
                    sub_004128A0(ctx, ram);
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                    ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)1u));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(3));
                    goto LoadStateBase;
                }
                // 4294944416u wraps modulo 2^32, so this reads the word at 5308416 - 22880; the
                // other large unsigned offsets in this method wrap the same way.
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944416u)));
                // If that word is zero the counter goes to IncrementCounter and gains 1; otherwise
                // 3 is added and StoreCounter writes it, skipping the extra increment. A stored 4
                // becomes 5 or 7.
                bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                if (isEmpty)
                {
                    goto IncrementCounter;
                }
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)3u));
                goto StoreCounter;
L_0x0026CC44:
                ctx->SetS32(4, (int)5832704);
                ctx->SetS32(5, (int)1343356928);
                ctx->SetS32(4, ((int)ctx->GetS32(4) + (int)(-30144)));
                ctx->SetU64(31, 0x0026CC58ul);
                ctx->SetU64(5, (ctx->GetU64(5) | 58880u));
                sub_00411600(ctx, ram);
                // Register 16 gets the state block address before branching, so a zero result can
                // jump to CheckStateFlags past LoadStateBase without touching the counter.
                bool isIdle = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, (int)(ctx->GetS32(21) + (int)19376));
                if (isIdle)
                {
                    goto CheckStateFlags;
                }
                // A nonzero result adds 1 to the counter and falls through into L_0x0026CC6C.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)1u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(2));
L_0x0026CC6C:
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                ctx->SetU64(31, 0x0026CC78ul);
                ctx->SetS32(18, (int)5308416);
                sub_003E20B0(ctx, ram);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                ctx->SetU64(31, 0x0026CC84ul);
                ctx->SetS32(5, 16);
                sub_003E20E0(ctx, ram);
                // The word at 5308416 - 22776 is read between the calls into register 16, a
                // register this method itself saves for its caller, so the test below sees the
                // value read before sub_003E20B8.
                ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294944520u)));
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                ctx->SetU64(31, 0x0026CC94ul);
                ctx->SetS32(5, 2);
                sub_003E20B8(ctx, ram);
                // A zero word ends the block with the counter unchanged; otherwise the word is
                // cleared so a later pass through this block sees zero, and an indirect call
                // follows.
                bool noPending = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, (int)5767168);
                if (noPending)
                {
                    goto LoadStateBase;
                }
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294944520u), ctx->GetU32(0));
                // The indirect call uses the same table pattern, but from the pointer at 5767168 -
                // 19760 with the signed offset at table offset 64 and the target at 68; register 5
                // is 2555904 + 7600.
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294947536u)));
                ctx->SetS32(5, (int)2555904);
                ctx->SetS32(5, ((int)ctx->GetS32(5) + (int)7600));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64u)));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68u)));
                uint pendingHandler = ctx->GetU32(3);
                ctx->SetU64(31, 0x0026CCC0ul);
                ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(pendingHandler, ctx, ram);
                // The counter is loaded into register 2 so IncrementCounter can add 1 and store
                // it.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                goto IncrementCounter;
L_0x0026CCC8:
                ctx->SetU64(31, 0x0026CCD0ul);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                sub_003E20B0(ctx, ram);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                ctx->SetU64(31, 0x0026CCDCul);
                ctx->SetS32(5, 16);
                sub_003E20E0(ctx, ram);
                ctx->SetS32(2, (int)5308416);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944520u)));
                ctx->SetU64(31, 0x0026CCF0ul);
                ctx->SetS32(5, 2);
                sub_003E20B8(ctx, ram);
                bool noRequest = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, (int)5308416);
                if (noRequest)
                {
                    goto LoadStateBase;
                }
                // Register 16 now points at 5308416 + 19760; its words at offsets 1100, 504 and
                // 880 feed the calls below.
                ctx->SetS32(16, (int)(ctx->GetS32(2) + (int)19760));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1100u)));
                // sub_0024A5E8 runs only when the word at offset 1100 is nonzero; its second
                // argument is the sign-extended byte at offset 32 of the structure that offset 504
                // points to, and its first is the word at 5308416 - 22892.
                bool noTarget = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)5308416);
                if (!noTarget)
                {
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 504u)));
                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944404u)));
                    ctx->SetU64(31, 0x0026CD18ul);
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 32u)));
                    sub_0024A5E8(ctx, ram);
                }
                // A float bit pattern is assembled in register 1 and moved into F0, then written
                // to both words of the stack buffer at offsets 16 and 20; register 6 passes that
                // buffer to sub_00406318.
                ctx->SetS32(1, (int)1028390912);
                ctx->SetU64(1, (ctx->GetU64(1) | 52429u));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, (int)4849664);
                // The other arguments are register 5 from offset 880 of the block in register 16
                // and register 4 from the word at 4849664 + 1832.
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 880u)));
                ctx->SetS32(3, (int)(ctx->GetS32(29) + 16));
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1832u)));
                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x0026CD44ul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(0));
                sub_00406318(ctx, ram);
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                goto IncrementCounter;
L_0x0026CD4C:
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
                bool noItem = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)5832704);
                if (!noItem)
                {
                    ctx->SetS32(16, ((int)ctx->GetS32(2) + (int)(-30144)));
                    ctx->SetU64(31, 0x0026CD64ul);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00411600(ctx, ram);
                    // If sub_00411600 returns zero the block ends at LoadStateBase with the
                    // counter unchanged and register 20 still zero; register 4 is set before the
                    // branch so either path has it.
                    bool notReady = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (notReady)
                    {
                        goto LoadStateBase;
                    }
                    // The word at offset 32 is re-read rather than reused from register 5, which
                    // sub_00411600 may have changed, and goes to sub_0040DD78 with 1 in register
                    // 6.
                    ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
                    ctx->SetU64(31, 0x0026CD78ul);
                    ctx->SetS32(6, 1);
                    sub_0040DD78(ctx, ram);
                }
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)1u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(2));
L_0x0026CD84:
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
                ctx->SetS32(5, 9);
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(31, 0x0026CD98ul);
                // Setting register 20 to 1 is what enables the notification calls after
                // sub_00328C40.
                ctx->SetS32(20, 1);
                sub_0026EDC8(ctx, ram);
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
// Register 2 must already hold the counter read from offset 12; StoreCounter writes it back, and
// entering at StoreCounter skips the add.
IncrementCounter:
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)1u));
StoreCounter:
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(2));
// LoadStateBase recomputes the state block address from register 21, since several blocks used
// register 16 for other pointers.
LoadStateBase:
                ctx->SetS32(16, (int)(ctx->GetS32(21) + (int)19376));
CheckStateFlags:
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 212u)));
                ctx->SetS32(2, ((int)ctx->GetS32(3) >> (int)2u));
                ctx->SetU64(2, (ctx->GetU64(2) & 1u));
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ((int)ctx->GetS32(3) >> (int)3u));
                if (!flagClear)
                {
                    ctx->SetU64(2, (ctx->GetU64(2) & 1u));
                    bool secondFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)4980736);
                    if (secondFlagSet)
                    {
                        goto ApplyState;
                    }
                    ctx->SetS32(2, ((int)ctx->GetS32(3) >> (int)1u));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)4980736);
                        goto ApplyState;
                    }
                    ctx->SetS32(2, (int)4849664);
                    ctx->SetS32(5, (int)5767168);
                    // This indirect call follows the table pattern with offsets 40 and 44, the
                    // pointer from 4849664 + 1656 and register 5 as 5767168 - 19736; F0 is then
                    // used as the value it leaves.
                    ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656u)));
                    ctx->SetS32(5, ((int)ctx->GetS32(5) + (int)(-19736)));
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40u)));
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44u)));
                    uint timeHandler = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0026CDFCul);
                    ctx->SetS32(4, ((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(timeHandler, ctx, ram);
                    // F2 is the float at state offset 220 and F1 a constant bit pattern; the test
                    // is F1 < F0 - F2, that is, the difference exceeding the constant.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 220u)));
                    ctx->SetS32(1, (int)1084227584);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool isElapsed = ctx->Cop1Condition;
                    // Register 2 becomes 1 when the comparison held and 0 otherwise, then drives
                    // the branch.
                    ctx->SetS32(2, 1);
                    if (!isElapsed)
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    bool notElapsed = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)4980736);
                    if (notElapsed)
                    {
                        goto ApplyState;
                    }
                    // The mask -65536 | 65522 is 0xFFFFFFF2, clearing bits 0, 2 and 3; ORing 2
                    // then sets bit 1. Flags 4 become 2, so a later pass finds bit 2 clear and
                    // skips the timed check.
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 212u)));
                    ctx->SetS32(2, (int)-65536);
                    ctx->SetU64(2, (ctx->GetU64(2) | 65522u));
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                    ctx->SetU64(3, (ctx->GetU64(3) | 2u));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 212u), ctx->GetU32(3));
                }
                // Every path into ApplyState leaves 4980736 in register 2, which ApplyState uses
                // as a base.
                ctx->SetS32(2, (int)4980736);
ApplyState:
                ctx->SetS32(16, (int)(ctx->GetS32(21) + (int)19376));
                // Register 18 = 4980736 - 5480 is kept for sub_00349F38. sub_00328C40 receives the
                // state block, that value, the counter read at entry from register 19 and the
                // counter as it is now.
                ctx->SetS32(18, ((int)ctx->GetS32(2) + (int)(-5480)));
                ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0026CE60ul);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00328C40(ctx, ram);
                // Without the L_0x0026CD84 path register 20 is still zero, so register 16 is
                // restored here and the jump skips the duplicate restore at the end.
                if (ctx->GetU64(20) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
                    goto RestoreRegisters;
                }
                // The word at object offset 28 picks the third argument for sub_00349F38: 4980736
                // - 8608 while it is zero, 4980736 - 5440 once it is nonzero; register 7 is zero
                // either way.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
                bool alreadyNotified = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(6, (int)4980736);
                if (!alreadyNotified)
                {
                    ctx->SetS32(6, (int)4980736);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(6, ((int)ctx->GetS32(6) + (int)(-8608)));
                    ctx->SetU64(31, 0x0026CE8Cul);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_00349F38(ctx, ram);
                    ctx->SetS32(2, (int)5308416);
                    goto Notify;
                }
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // Register 6 was loaded with 4980736 before the branch, so this adds -5440 to that
                // base.
                ctx->SetS32(6, ((int)ctx->GetS32(6) + (int)(-5440)));
                ctx->SetU64(31, 0x0026CEA8ul);
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00349F38(ctx, ram);
                ctx->SetS32(2, (int)5308416);
Notify:
                ctx->SetS32(3, 1);
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944404u)));
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x0026CEC0ul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28u), ctx->GetU32(3));
                sub_00249FB8(ctx, ram);
            }
            // The out-of-range path and the path through Notify restore register 16 here; the
            // register 20 zero path already did so before jumping.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
// Restores the registers from the slots written at entry, releases the 144-byte frame and passes
// the saved return address to RuntimeDispatcher.OnReturn.
RestoreRegisters:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(29, ((int)ctx->GetS32(29) + (int)144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
