/*
 * Five routines that run MIPS-style code against a CpuContext register file and the ram buffer.
 * Each one asks RuntimeDispatcher whether to run, reserves a stack frame through register 29, and
 * saves the return address in register 31 plus any of registers 16 to 20 it uses. It restores them
 * before handing control back through OnReturn. Arguments arrive in registers 4 and 5 and results
 * leave in register 2. Register 0 reads as zero, so "x + register 0" is a plain move. The first
 * routine searches a counted set of entries; the other four test objects through function-pointer
 * tables and return 0 or 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.CpuContext;


namespace Castaway.Generated {
public static partial class RecompiledFunctions {

        /// <summary>
        /// Searches entries for the first one accepted by a table call. sub_002518A8 returns a
        /// count; for each index from 0 up to count - 1, sub_002518C0 fetches an entry and that
        /// entry's table slot at 104/108 is called. The first entry whose call returns nonzero is
        /// itself returned in register 2; otherwise 0 is returned. Example: with count 3, if index
        /// 0 and 1 return 0 and index 2 returns 5, register 2 ends as the index-2 entry pointer.
        /// </summary>
        public static unsafe void sub_00250DE8(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports the entry as handled, the body is skipped before any
            // frame exists, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(2428392u, ctx, ram)) return;
            // The 96-byte frame holds the return address at offset 0 and registers 20, 19, 18, 17
            // and 16 as 128-bit values at offsets 16, 32, 48, 64 and 80; the epilogue reads back
            // exactly these offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            // Register 19 keeps the caller's first argument across calls, because register 4 is
            // overwritten on the next line but one.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            // Register 4 gets a word read at a fixed offset from the constant in register 2.
            // Register 20 copies the same base so that the loop can reload this word before each
            // sub_002518C0 call.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428)));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 is set before every direct or indirect call because the callee's
            // OnReturn resumes at that value.
            ctx->SetU64(31, 2428444u);

            // Register 17 is the loop index and starts at 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002518A8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // Clearing register 2 first makes a zero or negative count return 0 without entering
            // the loop.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // The signed 64-bit compare means a negative count is treated like zero.
            if (!(ctx->GetS64(18) <= 0L)) {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944428)));
                while (true) {
                    ctx->SetU64(31, 2428472u);
                    // The current index goes to sub_002518C0 as its second argument, and register
                    // 16 keeps the entry it returns.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002518C0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // The table call receives the word at offset 8 of the caller's argument object
                    // as its second argument.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
                    // The entry's first word points to a table. Offset 104 holds a signed 16-bit
                    // adjustment and offset 108 holds the target. The adjustment is added to the
                    // entry pointer to form the first argument; an entry at 4096 with adjustment
                    // -8 passes 4088.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
                    uint t0 = ctx->GetU32(2);
                    ctx->SetU64(31, 2428500u);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                    // A nonzero call result ends the search. The entry pointer, not the call's
                    // result, is returned.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        break;
                    }
                    // The index is incremented before the compare, so index equal to count stops
                    // the loop.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1u : 0u);
                    // Register 4 is not among the saved registers, so the fixed word is reloaded
                    // for the next sub_002518C0 call.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944428)));
                    if (!(ctx->GetU64(2) != ctx->GetU64(0))) {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    }
                }
            }
            // The epilogue restores the saved registers and return address from the frame, then
            // releases the 96 bytes before returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetU32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 when the object in register 4 has a non-null word at offset 12 and
        /// sub_002455B8 returns nonzero for that word; otherwise it returns 0. Only the return
        /// address is saved, in a 16-byte frame.
        /// </summary>
        public static unsafe void sub_00250E90(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2428560u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)));
            // The default result 0 covers the null case, which skips the call.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                ctx->SetU64(31, 2428588u);
                sub_002455B8(ctx, ram);
                // The unsigned compare against zero turns any nonzero result into 1.
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object in register 4 and a value in register 5 cut to signed 16 bits. It calls
        /// the table slot at 32/36 of the object stored at offset 16. When that result is 2 or
        /// more, it also calls slot 64/68 with a third argument of 1. Register 2 ends as 0 when the
        /// first result is below 2, and otherwise as the second call's result.
        /// </summary>
        public static unsafe void sub_00250F58(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2428760u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // Shifting left 16 and then arithmetically right 16 sign-extends the low half. For
            // example, 40000 becomes -25536 and 131071 becomes -1.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetS32(16, ctx->GetS32(5) >> 16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The first word of the object at offset 16 is its table. The signed 16-bit value at
            // table offset 32 is added to the object pointer to form the first argument.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
            uint t0 = ctx->GetU32(2);
            ctx->SetU64(31, 2428816u);

            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            // The signed compare means results 0, 1 or any negative value stop after the first
            // call.
            ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1u : 0u);
            // The branch decision is taken into a local before register 2 is cleared. The cleared
            // value is what the early path returns.
            bool below = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!below) {
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Register 5 still carries the sign-extended value and register 6 adds a constant
                // 1 as the third argument of the second call.
                ctx->SetS32(6, 1);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68)));
                uint t1 = ctx->GetU32(2);
                ctx->SetU64(31, 2428860u);

                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetU32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes A in register 4 and B in register 5 and returns 0 or 1. It returns 0 if B is null,
        /// or if sub_002513B0 returns nonzero for A or for B. Otherwise it uses B's signed 16-bit
        /// field at offset 4 as a key for two table calls on A's object at offset 16. It returns 1
        /// only when the first result is 2 or more and the second result has the bit of value 16
        /// set.
        /// </summary>
        public static unsafe void sub_00250FD0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2428880u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                ctx->SetU64(31, 2428916u);
                // Register 4 still holds A here, since nothing has changed it since entry.
                sub_002513B0(ctx, ram);
                // A nonzero result from sub_002513B0 is treated as rejection, and each rejection
                // returns the 0 loaded next.
                bool failed = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!failed) {
                    ctx->SetU64(31, 2428932u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002513B0(ctx, ram);
                    failed = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!failed) {
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
                        // Register 16 no longer needs B itself, so it is reused for B's key, which
                        // feeds register 5 for both table calls.
                        ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
                        uint t1 = ctx->GetU32(2);
                        ctx->SetU64(31, 2428972u);

                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                        // The signed compare sends results below 2 to the 0 path.
                        ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1u : 0u);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        } else {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68)));
                            uint t4 = ctx->GetU32(2);
                            ctx->SetU64(31, 2429016u);

                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                            // Masking with 16 and then comparing with zero gives 1 or 0. For
                            // example, a result of 48 gives 1 and a result of 32 gives 0.
                            ctx->SetU64(2, ctx->GetU64(2) & 16u);
                            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
                        }
                    }
                }
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetU32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same shape as sub_00250FD0 with the roles swapped. B in register 5 must be non-null and
        /// must get a nonzero result from sub_002513C0. A in register 4 must get zero from
        /// sub_002513B0. The table object comes from B at offset 16 and the key is A's signed
        /// 16-bit field at offset 4. The result is bit 0 of the second call's result when the first
        /// is 2 or more, and 0 otherwise.
        /// </summary>
        public static unsafe void sub_00251088(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2429064u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                ctx->SetU64(31, 2429100u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002513C0(ctx, ram);
                // The sense is opposite to the sub_002513B0 check: here a zero result from
                // sub_002513C0 is the failure case.
                bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!failed) {
                    ctx->SetU64(31, 2429116u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002513B0(ctx, ram);
                    failed = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!failed) {
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                        // Register 17 is overwritten with A's key because A itself is not used
                        // again.
                        ctx->SetS32(17, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
                        uint t1 = ctx->GetU32(2);
                        ctx->SetU64(31, 2429156u);

                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                        ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1u : 0u);
                        bool below = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!below) {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68)));
                            uint t4 = ctx->GetU32(2);
                            ctx->SetU64(31, 2429200u);

                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                        }
                        // This is reached on both paths. After a first result below 2, register 2
                        // is already 0 and stays 0; after the second call, a result of 3 gives 1
                        // and a result of 2 gives 0.
                        ctx->SetU64(2, ctx->GetU64(2) & 1u);
                    }
                }
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetU32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Identical in flow to sub_00251088 except that B is first checked with sub_002513D0,
        /// which must return nonzero. All frame offsets, table slots and the final bit-0 result are
        /// the same.
        /// </summary>
        public static unsafe void sub_00251138(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(2429240u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                ctx->SetU64(31, 2429276u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002513D0(ctx, ram);
                // A zero result from sub_002513D0 rejects B, and 0 is returned.
                bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!failed) {
                    ctx->SetU64(31, 2429292u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // Register 4 is set back to A because the preceding call took B in register 4.
                    sub_002513B0(ctx, ram);
                    failed = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!failed) {
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                        ctx->SetS32(17, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
                        uint t1 = ctx->GetU32(2);
                        ctx->SetU64(31, 2429332u);

                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                        ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1u : 0u);
                        bool below = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!below) {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68)));
                            uint t4 = ctx->GetU32(2);
                            ctx->SetU64(31, 2429376u);

                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                        }
                        // As in sub_00251088, only bit 0 survives, so any even second result
                        // returns 0.
                        ctx->SetU64(2, ctx->GetU64(2) & 1u);
                    }
                }
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetU32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}

}
