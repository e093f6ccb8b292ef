/*
 * Emulates a routine that takes an object in register 4, an index in register 5 and an output
 * address in register 6, and writes one selected result through that address. The object holds two
 * counted arrays, with pointers at +44 and +48 and a 32-bit count in the word just before each
 * array's data. sub_001B26A0 builds the frame and bounds-checks the index against the first array.
 * SelectResult_001B26A0 then reads a type byte from the first array and routes to a SelectType
 * helper, which turns the second array's byte into a jump-table index. Register 2 ends as 1 when a
 * result was written and 0 otherwise, unless an unmatched table target leaves through
 * RuntimeDispatcher.JumpIndirect.
 */
using System;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// High parts of the four keys used by TryLookup_001B26A0, one per stage; each is ORed with
        /// the LookupKeyLow_001B26A0 entry at the same index, so both arrays must keep the same
        /// length and order.
        /// </summary>
        private static readonly int[] LookupKeyHigh_001B26A0 = { 848035840, 536674304, 1010302976, -319291392 };
        /// <summary>
        /// Read together with LookupKeyHigh_001B26A0 by the stage loop in SelectType3_001B26A0,
        /// whose stages run from 0 to 3.
        /// </summary>
        private static readonly ulong[] LookupKeyLow_001B26A0 = { 4436UL, 24198UL, 32690UL, 28730UL };

        public static unsafe void sub_001B26A0(CpuContext* ctx, byte* ram)
        {
            // PS2 function at 0x001B26A0
            if (RuntimeDispatcher.CheckEntry(0x1B26A0u, ctx, ram)) return;
            // Reserves a 48-byte frame: the return address goes at +0, register 17 at +16 and
            // register 16 at +32. The restores before OnReturn must use the same offsets and the
            // same size.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            // A null first-array pointer counts as length 0; otherwise the count is read from the
            // word 4 bytes before the data, since adding 4294967292u wraps to a displacement of
            // -4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 44u)));
            bool branch_120 = ctx->GetU64(2) == ctx->GetU64(0);
            // Keeps the output address in register 17, because register 6 is reused as the
            // second-array pointer and the called routines may change it; register 17 is saved
            // above and restored below.
            ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            if (!branch_120)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u)));
            else
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // Comparison: slt
            ctx->SetU64(2, ((ctx->GetS64(5) < ctx->GetS64(2))) ? 1UL : 0UL);
            // Example: a count of 5 with index 5 makes register 2 zero, so the helper is skipped
            // and the routine returns 0.
            bool branch_148 = ctx->GetU64(2) == ctx->GetU64(0);
            // Cleared before the helper runs, so an out-of-range index returns 0 and a null
            // second-array pointer is seen as count 0 by SelectResult_001B26A0.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // A false result means control already went elsewhere through an indirect jump, so the
            // saved registers are not restored here.
            if (!branch_148 && !SelectResult_001B26A0(ctx, ram)) return;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Returns false when control has left through an indirect jump.
        private static unsafe bool SelectResult_001B26A0(CpuContext* ctx, byte* ram)
        {
            // Bounds the same index against the second array, reusing register 2 as 0 when its
            // pointer is null.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 48u)));
            bool branch_156 = ctx->GetU64(6) != ctx->GetU64(0);
            if (branch_156)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4294967292u)));
            // Comparison: slt
            ctx->SetU64(2, ((ctx->GetS64(5) < ctx->GetS64(2))) ? 1UL : 0UL);
            bool branch_184 = ctx->GetU64(2) == ctx->GetU64(0);
            // Loads the type value 2 for the comparison against the type byte below.
            ctx->SetS32(3, 2);
            if (branch_184)
            {
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                return true;
            }
            // Reloads the first-array pointer while register 4 still holds the object, and keeps a
            // copy in register 7 for SelectType2_001B26A0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 44u)));
            ctx->SetU64(7, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
            // Register 4 now receives the type byte, so the object pointer is no longer available
            // to any helper.
            ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
            bool branch_220 = ctx->GetU64(4) == ctx->GetU64(3);
            // Comparison: slti
            ctx->SetU64(2, ((ctx->GetS64(4) < 3)) ? 1UL : 0UL);
            bool completed;
            if (branch_220)
            {
                completed = SelectType2_001B26A0(ctx, ram);
            }
            else
            {
                // Among types below 3 only type 1 is handled; types 0 and other values return with
                // register 2 cleared and nothing written.
                bool branch_228 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!branch_228)
                {
                    bool branch_236 = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!branch_236) return true;
                    completed = SelectType1_001B26A0(ctx, ram);
                }
                else
                {
                    // Among types 3 and above only type 3 is handled; larger values return 0 as
                    // well.
                    ctx->SetS32(2, (int)3);
                    bool branch_256 = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!branch_256) return true;
                    completed = SelectType3_001B26A0(ctx, ram);
                }
            }
            if (!completed) return false;
            // Every completed helper has written to the output address, so register 2 becomes 1 to
            // report success.
            ctx->SetS32(2, (int)1);
            return true;
        }

        /// <summary>
        /// Maps the second-array byte, minus one, to one of six jump-table slots. Each recognised
        /// target picks a data offset that is passed to StoreResult_001B26A0. Example: byte 3 gives
        /// index 2, which the shift turns into the table word at +8.
        /// </summary>
        private static unsafe bool SelectType1_001B26A0(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(5)));
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
            // Comparison: sltiu
            ctx->SetU64(2, ((ctx->GetU64(3) < 6)) ? 1UL : 0UL);
            bool branch_446 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            // Used when the range check fails; byte 0 also lands here, because 0 - 1 compared
            // unsigned is far above 6.
            int offset = 24704;
            if (!branch_446)
            {
                // The table base is built from a high part plus an offset, and register 3 then
                // selects one 4-byte entry in it.
                ctx->SetS32(2, (int)(4915200u));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 24944));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                uint target = ctx->GetU32(4);
                // Switch dispatcher: 6 cases
                switch (target)
                {
                    case 1779552u: offset = 24624; break;
                    case 1779572u: offset = 24640; break;
                    case 1779592u: offset = 24656; break;
                    case 1779612u: offset = 24664; break;
                    case 1779632u: offset = 24680; break;
                    case 1779652u: offset = 24696; break;
                    // A table word matching none of the known targets is handed to the runtime,
                    // and false tells the callers to unwind without further work.
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return false;
                }
            }
            SetResultArgs_001B26A0(ctx, offset);
            StoreResult_001B26A0(ctx, ram);
            return true;
        }

        /// <summary>
        /// Uses the second-array byte, reduced by one when the first-array byte is 2, as a value
        /// from 9 to 17 that selects one of nine table slots; other values take the default offset.
        /// </summary>
        private static unsafe bool SelectType2_001B26A0(CpuContext* ctx, byte* ram)
        {
            bool branch_1184 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!branch_1184)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4294967292u)));
            // Comparison: slt
            ctx->SetU64(2, ((ctx->GetS64(5) < ctx->GetS64(2))) ? 1UL : 0UL);
            bool branch_1204 = ctx->GetU64(2) == ctx->GetU64(0);
            // Address of the current first-array byte, read again below to decide whether the
            // second-array byte is decremented.
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(5)));
            if (branch_1204)
            {
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetS32(4, (int)2);
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                bool branch_1232 = ctx->GetU64(3) != ctx->GetU64(4);
                ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(5)));
                if (!branch_1232)
                {
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                }
                else
                {
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                }
            }
            // Example: a value of 12 gives index 3 and table byte offset 12; a value of 0 from a
            // failed bounds check wraps to a large unsigned value and takes the default.
            ctx->SetS32(3, (int)(ctx->GetS32(2) + -9));
            // Comparison: sltiu
            ctx->SetU64(2, ((ctx->GetU64(3) < 9)) ? 1UL : 0UL);
            bool branch_1304 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            int offset = 24832;
            if (!branch_1304)
            {
                ctx->SetS32(2, (int)(4915200u));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 24976));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                uint target = ctx->GetU32(4);
                // Switch dispatcher: 9 cases
                switch (target)
                {
                    case 1779796u: offset = 24720; break;
                    case 1779816u: offset = 24736; break;
                    case 1779836u: offset = 24760; break;
                    case 1779856u: offset = 24776; break;
                    case 1779876u: offset = 24792; break;
                    case 1779896u: offset = 24808; break;
                    case 1779916u: offset = 24832; break;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return false;
                }
            }
            SetResultArgs_001B26A0(ctx, offset);
            StoreResult_001B26A0(ctx, ram);
            return true;
        }

        /// <summary>
        /// Like SelectType1_001B26A0 but with eight slots. Four targets select an offset directly,
        /// and four start a chain of keyed lookups at a given stage, falling back to a fixed
        /// argument pair when the range check fails or no lookup succeeds.
        /// </summary>
        private static unsafe bool SelectType3_001B26A0(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(5)));
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
            // Comparison: sltiu
            ctx->SetU64(2, ((ctx->GetU64(3) < 8)) ? 1UL : 0UL);
            bool branch_1458 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            if (branch_1458)
            {
                // Prepares the register 4 base used by the fallback after the if/else.
                ctx->SetS32(4, (int)(5308416u));
            }
            else
            {
                ctx->SetS32(2, (int)(4915200u));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 25024));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                uint target = ctx->GetU32(4);
                // Both start at -1 so that exactly one of them is set by a matched case.
                int offset = -1;
                int firstStage = -1;
                // Switch dispatcher: 8 cases
                switch (target)
                {
                    case 1779984u: offset = 24848; break;
                    case 1780004u: offset = 24864; break;
                    case 1780024u: offset = 24880; break;
                    case 1780044u: offset = 24896; break;
                    // These entries continue into every later stage, so starting at stage 1 tries
                    // stages 1, 2 and 3 in order.
                    case 1780064u: firstStage = 0; break;
                    case 1780160u: firstStage = 1; break;
                    case 1780256u: firstStage = 2; break;
                    case 1780352u: firstStage = 3; break;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return false;
                }
                if (offset >= 0)
                {
                    SetResultArgs_001B26A0(ctx, offset);
                    StoreResult_001B26A0(ctx, ram);
                    return true;
                }
                // Base address for the table read at the start of the first TryLookup_001B26A0
                // call.
                ctx->SetS32(2, (int)(5308416u));
                for (int stage = firstStage; stage < 4; stage++)
                {
                    // Each stage has its own return-address block 96 bytes apart; for example,
                    // stage 2 gives 1780084 + 192 = 1780276.
                    ulong returnBase = 1780084UL + 96UL * (ulong)stage;
                    // After a miss, stages 0 to 2 restore register 2 for the next stage's read,
                    // and stage 3 restores register 4 for the fallback that follows the loop.
                    int resetRegister = stage < 3 ? 2 : 4;
                    if (TryLookup_001B26A0(ctx, ram, LookupKeyHigh_001B26A0[stage], LookupKeyLow_001B26A0[stage], returnBase, resetRegister))
                        return true;
                }
            }
            // Fallback argument pair, reached when the range check fails or after a miss at stage
            // 3.
            ctx->SetS32(5, (int)(4915200u));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 24912));
            StoreResult_001B26A0(ctx, ram);
            return true;
        }

        // Looks up an entry by key and stores the handler's result; returns false when no entry exists.
        private static unsafe bool TryLookup_001B26A0(CpuContext* ctx, byte* ram, int keyHigh, ulong keyLow, ulong returnBase, int resetRegister)
        {
            // Builds a 64-bit key in register 5 from the two parts and passes it, with a word read
            // from the table, to sub_00254590.
            ctx->SetS32(5, keyHigh);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944412u)));
            // Register 31 is set before each call so that the callee's return matches this stage's
            // return-address block.
            ctx->SetU64(31, returnBase);
            ctx->SetU64(5, (ctx->GetU64(5) | keyLow));
            RecompiledFunctions.sub_00254590(ctx, ram);
            // The found entry stays in register 16, which the entry routine saved, across the
            // calls below.
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            bool missing = ctx->GetU64(16) == ctx->GetU64(0);
            // The reset comes after the result has been copied to register 16, so resetting
            // register 2 for stages 0 to 2 loses nothing.
            ctx->SetS32(resetRegister, (int)(5308416u));
            if (missing) return false;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 144u)));
            // The word at +144 acts as a lazily filled cache: when it is zero, sub_00254718
            // computes it from the word at +128 and the entry, and the result is stored back.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 128u)));
                ctx->SetU64(31, returnBase + 36UL);
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                RecompiledFunctions.sub_00254718(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144u), ctx->GetU32(2));
            }
            ctx->SetU64(31, returnBase + 48UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 144u)));
            RecompiledFunctions.sub_0019EDB0(ctx, ram);
            // Uses the first word of the returned object as a table: a signed 16-bit adjustment at
            // +40 is added to the object for register 4, and the word at +44 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u)));
            uint target = ctx->GetU32(5);
            ctx->SetU64(31, returnBase + 68UL);
            ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The indirect call's result is written through the output address held in register
            // 17.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0u), ctx->GetU32(2));
            return true;
        }

        /// <summary>
        /// Sets register 4 to a fixed address and register 5 to a base plus the chosen offset, the
        /// argument pair StoreResult_001B26A0 passes on.
        /// </summary>
        private static unsafe void SetResultArgs_001B26A0(CpuContext* ctx, int offset)
        {
            ctx->SetS32(4, (int)(5308416u));
            ctx->SetS32(5, (int)(4915200u));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + offset));
        }

        /// <summary>
        /// Calls sub_0034A8F8 with a fixed return address, then writes its register 2 result
        /// through the output address in register 17.
        /// </summary>
        private static unsafe void StoreResult_001B26A0(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 1780472u);
            RecompiledFunctions.sub_0034A8F8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0u), ctx->GetU32(2));
        }
    }
}
