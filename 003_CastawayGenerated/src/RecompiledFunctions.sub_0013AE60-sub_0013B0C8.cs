/*
 * Two routines that work on an object passed in register 4. Each one reaches that object's
 * behaviour through a table whose address is the word at object offset 32. Each table entry pairs
 * a signed 16-bit offset, which is added to the object pointer to form the call's register 4, with
 * a 32-bit target that is handed to RuntimeDispatcher.CallIndirect. sub_0013AE60 collects values
 * from helpers and table calls, then walks an array of 24-byte records and filters each one. It
 * returns a 1-based position or zero in register 2. sub_0013B0C8 is gated by two table calls,
 * builds a byte string in a stack buffer from two sequences of 16-bit units, then makes one more
 * table call and copies one object byte to another. Both reserve a frame through stack register
 * 29, save registers 16 and up plus return register 31, set 31 before every call, and restore in
 * reverse before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Input is the object pointer in register 4, which is kept in register 18 for the whole
        /// routine. The result comes back in register 2. It is zero when the object's byte at
        /// offset 24 equals the third table call's result, or when the record walk never reaches
        /// that byte's index. Otherwise it is the count of records that passed every filter up to
        /// and including the one whose index matches, kept as r21.
        /// </summary>
        public static void sub_0013AE60(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes over this entry, the routine returns at once and leaves
            // both the frame and the registers untouched.
            if (RuntimeDispatcher.CheckEntry(0x0013_AE60, ctx, ram)) return;
            // The frame is 160 bytes. The saves below fill offsets 0 through 159, and the matching
            // loads near the end undo them in the same layout.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (-160)));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x00000070u)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x00000090u)), ctx->GetVec(16));
            // Register 18 is set equal to register 4 because register 0 is used as zero
            // throughout. Writing X + r0 is a plain copy.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 128), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 96), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 80), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 64), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 48), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 32), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 16), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29))), ctx->GetU64(31));
            // Loads the object's first word. The comparison just after it tests the raw word,
            // before 136 is added, so zero selects the first branch.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18))))));
            bool switchCond_0 = ((int)(ctx->GetU64(4))) == ((0x00000000 + 0));
            ctx->SetS32(4, (int)(((int)(ctx->GetS32(4))) + 136));
            // A zero first word makes the routine pass object+30 to sub_0014A050. A nonzero word
            // makes it pass that word+136 to sub_001249A0. In both cases register 5 is zero, and
            // the helper's result is kept in r16 for later use as a second argument.
            if (switchCond_0)
            {
                ctx->SetS32(4, (int)(((int)(ctx->GetS32(18))) + 30));
                // Register 31 is set to the address just after the call site before each call.
                // OnReturn at the end relies on 31 being restored from the frame, not on this
                // value.
                ctx->SetU64(31, 0x0013_AEB8);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0014A050(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(31, 0x0013_AEA4);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001249A0(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            // 5308416 + 19376 forms a base address. The words at +76 and +72 from it decide
            // whether sub_0027BD20 is consulted below.
            ctx->SetS32(3, (int)((unchecked((int)5308416)) + 19376));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 76)))))));
            // r23 starts at zero and becomes 1 only through the checks below. The first nonzero
            // word, tested at +76 and then at +72, runs the check. When both words are zero the
            // check is skipped and r23 stays 0.
            bool switchCond_1 = !(((int)(ctx->GetU64(2))) == ((0x00000000 + 0)));
            ctx->SetU64(23, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool switchCond_2 = false;
            if (!switchCond_1)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 72)))))));
                switchCond_2 = ((int)(ctx->GetU64(2))) == ((0x00000000 + 0));
            }
            if (!switchCond_2)
            {
                ctx->SetS32(4, (unchecked((int)4915200)));
                ctx->SetU64(31, 0x0013_AEE8);
                ctx->SetS32(4, (int)(((int)(ctx->GetS32(4))) + (-28696)));
                sub_0027BD20(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                // r23 becomes 1 when sub_0027BD20 returns 0 or a value from 6 through 9. Traces: 7
                // is not negative and is below 10 but not below 6, so r23 = 1. A result of 3, 12
                // or -1 leaves r23 = 0.
                bool switchCond_3 = (ctx->GetU64(3)) == (ctx->GetU64(0));
                if (switchCond_3)
                {
                    ctx->SetS32(23, (0x00000001));
                }
                else
                {
                    bool switchCond_4 = (ctx->GetS64(3)) < 0L;
                    ctx->SetU64(2, (((ctx->GetS64(3)) < (0x00000000000000 + (unchecked((long)(int)(long)10))) ? 1UL : 0UL)));
                    if (!switchCond_4)
                    {
                        bool switchCond_5 = ((int)(ctx->GetU64(2))) == ((0x00000000 + 0));
                        ctx->SetU64(2, (((ctx->GetS64(3)) < (0x00000000000000 + (unchecked((long)(int)(long)6))) ? 1UL : 0UL)));
                        if (!switchCond_5)
                        {
                            bool switchCond_6 = !(((int)(ctx->GetU64(2))) == ((0x00000000 + 0)));
                            if (!switchCond_6)
                            {
                                ctx->SetS32(23, (0x00000001));
                            }
                        }
                    }
                }
            }
            // First table call at entries 104/108 on this object. Its result goes straight into
            // register 4 for sub_001371F8, with the earlier helper result r16 as the second
            // argument. The object returned there becomes r19.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 32)))))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 104)))))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 108)))))));
            uint call_ptr_0 = unchecked((uint)(ctx->GetS32(2)));
            ctx->SetU64(31, 0x0013_AF24);
            ctx->SetS32(4, (int)(((int)(ctx->GetS32(18))) + ((int)(ctx->GetS32(4)))));
            RuntimeDispatcher.CallIndirect(call_ptr_0, ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0013_AF30);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001371F8(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 32)))))));
            // r19 is the second object whose own table is used in the record loop. The loop's
            // calls dereference it without a null test, and the null test appears only in the
            // final call after the loop.
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 208)))))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 212)))))));
            uint call_ptr_1 = unchecked((uint)(ctx->GetS32(2)));
            ctx->SetU64(31, 0x0013_AF48);
            ctx->SetS32(4, (int)(((int)(ctx->GetS32(18))) + ((int)(ctx->GetS32(4)))));
            RuntimeDispatcher.CallIndirect(call_ptr_1, ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 32)))))));
            // r22 receives the result of the call at entries 208/212. It is the record count and
            // the upper bound of the loop.
            ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 384)))))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 388)))))));
            uint call_ptr_2 = unchecked((uint)(ctx->GetS32(2)));
            ctx->SetU64(31, 0x0013_AF64);
            ctx->SetS32(4, (int)(((int)(ctx->GetS32(18))) + ((int)(ctx->GetS32(4)))));
            // The call at entries 384/388 also receives r16 in register 5. Its result, r20, is an
            // index that the loop skips.
            RuntimeDispatcher.CallIndirect(call_ptr_2, ctx, ram);
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetZ32(2, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 24))))))));
            // Register 2 is zeroed before the branch, so an early exit here returns 0. The exit
            // happens when the byte at object offset 24 already equals r20.
            bool switchCond_7 = (ctx->GetU64(2)) == (ctx->GetU64(20));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!switchCond_7)
            {
                // r30 is a threshold that stays 0 when r23 is set. Otherwise it is the signed
                // halfword at offset 136 of sub_00251578's result. That result is zero-tested
                // before the read, and zero keeps the threshold at 0.
                bool switchCond_8 = !(((int)(ctx->GetU64(23))) == ((0x00000000 + 0)));
                ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!switchCond_8)
                {
                    ctx->SetS32(4, (unchecked((int)4915200)));
                    ctx->SetU64(31, 0x0013_AF88);
                    ctx->SetS32(4, (int)(((int)(ctx->GetS32(4))) + (-26464)));
                    sub_0027BD20(ctx, ram);
                    ctx->SetS32(3, (int)(unchecked((int)5308416)));
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0013_AF98);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + (-22868))))))));
                    sub_00251578(ctx, ram);
                    bool switchCond_9 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                    if (switchCond_9)
                    {
                        ctx->SetS32(30, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetU32(2))) + 136)))))));
                    }
                }
                // r21 is the 1-based position counter returned on a match. r17 is the record index
                // from 0. leftEarly records that a match broke out of the outer loop.
                ctx->SetS32(21, (0x00000001));
                bool switchCond_10 = (ctx->GetU64(22)) == (ctx->GetU64(0));
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool leftEarly = false;
                if (!switchCond_10)
                {
                    ctx->SetS32(2, (0x18));
                    bool switchCond_19;
                    do
                    {
                        // The word at object offset 8 points to a word holding the base of the
                        // record array. r16 is overwritten here with base + index*24. The helper
                        // result it held earlier is no longer needed.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 8)))))));
                        {
                            // Both LO and HI receive the product, matching the CPU multiply.
                            // Example: index 3 gives 72 in register 4 and 0 in HI.
                            long result = ((long)((((int)(ctx->GetS32(17))))) * (((long)((((int)(ctx->GetS32(2))))))));
                            ctx->LO = unchecked((ulong)((int)result));
                            ctx->HI = unchecked((ulong)((int)((result) >> (int)32)));
                            ctx->SetS32(4, (int)((((int)result))));
                        }
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)((uint)((int)(ctx->GetS32(3))))))))));
                        bool switchCond_12 = (ctx->GetU64(17)) == (ctx->GetU64(20));
                        ctx->SetS32(16, (((int)(ctx->GetS32(2))) + ((int)(ctx->GetS32(4)))));
                        // The do-while(false) acts as a block that break can leave. Each break
                        // skips the rest of the checks for this record and moves on to the index
                        // increment below, except the match break, which sets leftEarly.
                        do
                        {
                            if (switchCond_12)
                                break;
                            ctx->SetS32(3, (unchecked((int)4915200)));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 0)))))));
                            ctx->SetS32(4, (int)(((int)(ctx->GetS32(3))) + (-27720)));
                            ctx->SetU64(31, 0x0013_AFD8);
                            ctx->SetS32(6, (0x0A));
                            // Arguments are the address 4915200 - 27720, the record's first word,
                            // and 10. A zero result rejects the record.
                            sub_0047CBB0(ctx, ram);
                            bool switchCond_13 = (ctx->GetU64(2)) == (ctx->GetU64(0));
                            ctx->SetS32(2, (((int)(ctx->GetS32(17))) + (0x00000001)));
                            if (switchCond_13)
                                break;
                            // With r23 set, every record that reaches this point passes straight
                            // to the calls on r19. Without it, the record's word at offset 12 must
                            // clear the r30 threshold first.
                            bool switchCond_14 = !(((int)(ctx->GetU64(23))) == ((0x00000000 + 0)));
                            if (switchCond_14)
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetU32(19))) + 32)))))));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetU32(16))) + 12)))))));
                                ctx->SetS32(3, (0x64));
                                // Bits 8-11 of the word are multiplied by 100. Example: 0x340
                                // gives 3, then 300. A threshold of 250 is below 300, so the
                                // record is rejected. A threshold of 300 passes.
                                ctx->SetU64(2, (ctx->GetU64(2)) & 0x00000F00);
                                ctx->SetS32(2, (int)(((int)(ctx->GetU32(2))) >>> 8));
                                {
                                    long result = ((long)((((int)(ctx->GetS32(2))))) * (((long)((((int)(ctx->GetS32(3))))))));
                                    ctx->LO = unchecked((ulong)((int)result));
                                    ctx->HI = unchecked((ulong)((int)((result) >> (int)32)));
                                    ctx->SetS32(2, (int)((((int)result))));
                                }
                                ctx->SetU64(2, (((ctx->GetS64(30)) < (ctx->GetS64(2)) ? 1UL : 0UL)));
                                bool switchCond_15 = !(((int)(ctx->GetU64(2))) == ((0x00000000 + 0)));
                                ctx->SetS32(2, (((int)(ctx->GetS32(17))) + (0x00000001)));
                                if (switchCond_15)
                                    break;
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetU32(19))) + 32)))))));
                            }
                            // The record index goes in register 5 for the call through r19's
                            // entries 96/100. The call at 440/444 runs right after with r19's
                            // adjusted pointer and sets no new register 5.
                            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(2))) + 96)))))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(2))) + 100)))))));
                            uint call_ptr_3 = unchecked((uint)(ctx->GetS32(3)));
                            ctx->SetU64(31, 0x0013_B020);
                            ctx->SetS32(4, (int)(((int)(ctx->GetS32(19))) + ((int)(ctx->GetS32(4)))));
                            RuntimeDispatcher.CallIndirect(call_ptr_3, ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(19))) + 32)))))));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(2))) + 440)))))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(2))) + 444)))))));
                            uint call_ptr_4 = unchecked((uint)(ctx->GetS32(3)));
                            ctx->SetU64(31, 0x0013_B034);
                            ctx->SetS32(4, (int)(((int)(ctx->GetS32(19))) + ((int)(ctx->GetS32(4)))));
                            RuntimeDispatcher.CallIndirect(call_ptr_4, ctx, ram);
                            bool switchCond_16 = !(((int)(ctx->GetU64(23))) == ((0x00000000 + 0)));
                            // Without r23, a record is rejected after the two calls when the
                            // object's byte at offset 27 is below r19's byte at offset 27 as an
                            // unsigned comparison. With r23, this test is skipped.
                            if (switchCond_16)
                            {
                                ctx->SetZ32(2, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 24))))))));
                            }
                            else
                            {
                                ctx->SetZ32(3, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(19))) + 27))))))));
                                ctx->SetZ32(2, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 27))))))));
                                ctx->SetU64(2, (((ctx->GetU64(2)) < (ctx->GetU64(3)) ? 1UL : 0UL)));
                                bool switchCond_17 = !(((int)(ctx->GetU64(2))) == ((0x00000000 + 0)));
                                ctx->SetS32(2, (((int)(ctx->GetS32(17))) + (0x00000001)));
                                if (switchCond_17)
                                    break;
                                ctx->SetZ32(2, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(18))) + 24))))))));
                            }
                            // A match means the index equals the object's byte at offset 24.
                            // Register 2 is set to r21's low byte before the break, so that byte
                            // becomes the return value. Example: records 0 and 2 pass and record 3
                            // is the target, so r21 goes 1, 2, 3 and the routine returns 3.
                            bool switchCond_18 = ((int)(ctx->GetU64(17))) == ((int)(ctx->GetU64(2)));
                            ctx->SetU64(2, (ctx->GetU64(21)) & 0x000000FF);
                            if (switchCond_18)
                            {
                                leftEarly = true;
                                break;
                            }
                            // Only records that pass every filter but do not match advance the
                            // position.
                            ctx->SetS32(21, (((int)(ctx->GetS32(21))) + (0x00000001)));
                        } while (false);
                        if (leftEarly)
                            break;
                        ctx->SetS32(2, (((int)(ctx->GetS32(17))) + (0x00000001)));
                        // The index is kept to 8 bits and compared unsigned against the count r22.
                        // The loop runs for indexes 0 through r22-1.
                        ctx->SetU64(17, (ctx->GetU64(2)) & 0x000000FF);
                        ctx->SetU64(3, (((ctx->GetU64(17)) < (ctx->GetU64(22)) ? 1UL : 0UL)));
                        switchCond_19 = !(((int)(ctx->GetU64(3))) == ((0x00000000 + 0)));
                        ctx->SetS32(2, (0x18));
                    } while (switchCond_19);
                }
                // Reached only when no record matched. If r19 is nonzero, its table entry 8/12 is
                // called with 3 in register 5, and the routine then returns 0.
                if (!leftEarly)
                {
                    bool switchCond_20 = (ctx->GetU64(19)) == (ctx->GetU64(0));
                    ctx->SetS32(5, (0x03));
                    if (!switchCond_20)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(19))) + 32)))))));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(2))) + 8)))))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(2))) + 12)))))));
                        uint call_ptr_5 = unchecked((uint)(ctx->GetS32(3)));
                        ctx->SetU64(31, 0x0013_B090);
                        ctx->SetS32(4, (int)(((int)(ctx->GetS32(19))) + ((int)(ctx->GetS32(4)))));
                        RuntimeDispatcher.CallIndirect(call_ptr_5, ctx, ram);
                    }
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            // Restores the saved registers from the same frame offsets used at entry. Register 2
            // is not reloaded, so the return value set above survives.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 144))));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 128))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 112))));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 96))));
            ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 80))));
            ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 64))));
            ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 48))));
            ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 32))));
            ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 16))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29))))));
            // Releasing the 160-byte frame has to come after the loads, because they address it
            // through register 29.
            ctx->SetS32(29, (int)((((int)ctx->GetS32(29)) + (0x000000A0))));
            // Control passes back through the restored register 31 value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Input is the object pointer in register 4, kept in r16. Register 2 holds whatever the
        /// last call left there; this routine never sets it.
        /// </summary>
        public static void sub_0013B0C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0013_B0C8, ctx, ram)) return;
            // The frame is 1600 bytes. Bytes 0-511 receive sub_003D6990's output, bytes 512-1535
            // are a 1024-byte string buffer, and the saved registers sit from 1536 up.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (-1600)));
            // Registers 5 = 1 and 6 = 0 are the extra arguments to the first table call at entries
            // 32/36.
            ctx->SetS32(5, (0x00000001));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x00000630u)), ctx->GetVec(16));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 1568), ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 1552), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 1536), ctx->GetU64(31));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 32)))))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 32)))))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 36)))))));
            uint call_ptr_0 = unchecked((uint)(ctx->GetS32(2)));
            ctx->SetU64(31, 0x0013_B0FC);
            ctx->SetS32(4, (int)(((int)(ctx->GetS32(16))) + ((int)(ctx->GetS32(4)))));
            RuntimeDispatcher.CallIndirect(call_ptr_0, ctx, ram);
            // A zero result from the first call ends the routine with nothing else done. r17 = 1
            // is the value the gating tests below compare against.
            bool switchCond_0 = (ctx->GetU64(2)) == (ctx->GetU64(0));
            ctx->SetS32(17, (0x00000001));
            if (!switchCond_0)
            {
                // The routine goes on when the object's byte at offset 25 equals 1. Otherwise the
                // table call at entries 424/428, given the byte at offset 26, must return 1. Any
                // other result skips straight to the epilogue.
                ctx->SetZ32(2, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 25))))))));
                bool switchCond_1 = ((int)(ctx->GetU64(2))) == ((int)(ctx->GetU64(17)));
                ctx->SetS32(5, (unchecked((int)4915200)));
                bool switchCond_2 = false;
                if (!switchCond_1)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 32)))))));
                    ctx->SetZ32(5, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 26))))))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 424)))))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 428)))))));
                    uint call_ptr_1 = unchecked((uint)(ctx->GetS32(2)));
                    ctx->SetU64(31, 0x0013_B128);
                    ctx->SetS32(4, (int)(((int)(ctx->GetS32(16))) + ((int)(ctx->GetS32(4)))));
                    RuntimeDispatcher.CallIndirect(call_ptr_1, ctx, ram);
                    switchCond_2 = !((ctx->GetU64(2)) == (ctx->GetU64(17)));
                    if (!switchCond_2)
                    {
                        // Register 5 is set to the base 4915200 again after the call path, because
                        // that path replaced it with the offset-26 byte and the callee may change
                        // it as well. Both paths therefore reach sub_003D6990 with the same base.
                        ctx->SetS32(5, (unchecked((int)4915200)));
                    }
                }
                if (!switchCond_2)
                {
                    // sub_003D6990 gets the stack base as its first argument and 4915200 - 22088
                    // as its second.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0013_B140);
                    ctx->SetS32(5, (int)(((int)(ctx->GetS32(5))) + (-22088)));
                    sub_003D6990(ctx, ram);
                    // A zero word at object offset 0 skips string building entirely. The object's
                    // flag reset and final table call still run.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 0)))))));
                    bool switchCond_3 = ((int)(ctx->GetU64(17))) == ((0x00000000 + 0));
                    ctx->SetS32(18, (int)(((int)(ctx->GetS32(29))) + (0x00000200)));
                    if (!switchCond_3)
                    {
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, (0x00000400));
                        ctx->SetU64(31, 0x0013_B15C);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        // The arguments are the destination at stack+512, the source at the stack
                        // base, and the length 1024. The store right after it puts a zero in the
                        // region's last byte, stack+1535, whatever the helper wrote there.
                        sub_0047CD78(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(29)) + 1535), ((byte)(ctx->GetU32(0))));
                        ctx->SetU64(31, 0x0013_B168);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        // The result of sub_0047CA6C, called on the stack base, is used as a byte
                        // offset into the stack+512 buffer where appending starts. Example: a
                        // result of 5 starts writing at stack+517 with a 0x20 byte.
                        sub_0047CA6C(ctx, ram);
                        ctx->SetS32(5, (int)(((int)(ctx->GetS32(18))) + ((int)(ctx->GetS32(2)))));
                        ctx->SetS32(3, (int)(((int)(ctx->GetS32(17))) + (0x00000040)));
                        ctx->SetS32(2, (0x00000020));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(5))), ((byte)(ctx->GetU32(2))));
                        // The first sequence starts at the object word's address. Each 16-bit unit
                        // contributes its lowest-addressed byte. Copying stops at a zero unit or
                        // after 32 bytes: the counter is incremented before each write and the
                        // loop exits once it reaches 32.
                        ctx->SetZ32(2, ((uint)(ushort)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(17)))))));
                        bool switchCond_4 = ((int)(ctx->GetU64(2))) == ((0x00000000 + 0));
                        ctx->SetS32(5, (int)(((int)(ctx->GetS32(5))) + (0x00000001)));
                        if (!switchCond_4)
                        {
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetZ32(2, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(4)))))));
                            while (true)
                            {
                                ctx->SetS32(6, (int)(((int)(ctx->GetS32(6))) + (0x00000001)));
                                ctx->SetS32(4, (int)(((int)(ctx->GetS32(4))) + (0x00000002)));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(5))), ((byte)(ctx->GetU32(2))));
                                ctx->SetZ32(2, ((uint)(ushort)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(4)))))));
                                bool switchCond_5 = ((int)(ctx->GetU64(2))) == ((0x00000000 + 0));
                                ctx->SetS32(5, (int)(((int)(ctx->GetS32(5))) + (0x00000001)));
                                if (switchCond_5)
                                    break;
                                // Example: units 'A','B',0 write two bytes. The 33rd unit is never
                                // copied, because after 32 writes the unsigned test 32 < 32 fails.
                                ctx->SetU64(2, (((ctx->GetU64(6)) < (0x00000000 + (ulong)(int)0x0000000000000020) ? 1UL : 0UL)));
                                bool switchCond_6 = ((int)(ctx->GetU64(2))) == ((0x00000000 + 0));
                                if (switchCond_6)
                                    break;
                                ctx->SetZ32(2, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(4)))))));
                            }
                        }
                        // A 0x20 byte separates the first sequence from the second. The second
                        // sequence starts 64 bytes past the first and is copied the same way, at
                        // most 32 bytes, with its addresses computed as start + index*2.
                        ctx->SetS32(2, (0x00000020));
                        ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(5))), ((byte)(ctx->GetU32(2))));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetZ32(2, ((uint)(ushort)(Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(17))) + 64))))))));
                        bool switchCond_7 = ((int)(ctx->GetU64(2))) == ((0x00000000 + 0));
                        ctx->SetS32(5, (int)(((int)(ctx->GetS32(5))) + (0x00000001)));
                        if (!switchCond_7)
                        {
                            ctx->SetS32(2, (int)(((int)(ctx->GetU32(6))) << 1));
                            bool switchCond_8;
                            do
                            {
                                ctx->SetS32(2, (int)(((int)(ctx->GetS32(7))) + ((int)(ctx->GetS32(2)))));
                                ctx->SetS32(6, (int)(((int)(ctx->GetS32(6))) + (0x00000001)));
                                ctx->SetZ32(4, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(2)))))));
                                ctx->SetS32(3, (int)(((int)(ctx->GetU32(6))) << 1));
                                ctx->SetS32(3, (int)(((int)(ctx->GetS32(7))) + ((int)(ctx->GetS32(3)))));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(5))), ((byte)(ctx->GetU32(4))));
                                ctx->SetZ32(2, ((uint)(ushort)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3)))))));
                                bool switchCond_9 = ((int)(ctx->GetU64(2))) == ((0x00000000 + 0));
                                ctx->SetS32(5, (int)(((int)(ctx->GetS32(5))) + (0x00000001)));
                                if (switchCond_9)
                                    break;
                                ctx->SetU64(2, (((ctx->GetU64(6)) < (0x00000000 + (ulong)(int)0x0000000000000020) ? 1UL : 0UL)));
                                switchCond_8 = !(((int)(ctx->GetU64(2))) == ((0x00000000 + 0)));
                                ctx->SetS32(2, (int)(((int)(ctx->GetU32(6))) << 1));
                            } while (switchCond_8);
                        }
                        // The byte 0x0A is written at the current position and a zero byte right
                        // after it. The zero byte is written first, but the two positions differ,
                        // so the order does not matter.
                        ctx->SetS32(2, (0x0A));
                        Ps2Memory.Write8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetU32(5))) + 1)))), ((byte)(ctx->GetU32(0))));
                        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(5))), ((byte)(ctx->GetU32(2))));
                    }
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 32)))))));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // The object's byte at offset 25 is cleared before the call at entries
                    // 224/228, which receives zero in register 5.
                    Ps2Memory.Write8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 25)))), ((byte)(ctx->GetU32(0))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 224)))))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(3))) + 228)))))));
                    uint call_ptr_2 = unchecked((uint)(ctx->GetS32(2)));
                    ctx->SetU64(31, 0x0013_B230);
                    ctx->SetS32(4, (int)(((int)(ctx->GetS32(16))) + ((int)(ctx->GetS32(4)))));
                    RuntimeDispatcher.CallIndirect(call_ptr_2, ctx, ram);
                    // After that call, the object's byte at offset 27 is copied into offset 26.
                    ctx->SetZ32(3, ((uint)(byte)(Ps2Memory.Read8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 27))))))));
                    Ps2Memory.Write8(ctx, ram, ((unchecked((uint)(((int)(ctx->GetS32(16))) + 26)))), ((byte)(ctx->GetU32(3))));
                }
            }
            // Restores registers 16-18 and 31 from the top of the 1600-byte frame and then
            // releases the frame. The loads have to run first because they address the frame
            // through register 29.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 1584))));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 1568))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 1552))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 1536))));
            ctx->SetS32(29, (int)((((int)ctx->GetS32(29)) + (0x00000640))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
