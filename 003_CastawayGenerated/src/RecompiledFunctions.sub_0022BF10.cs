/*
 * Implements one guest routine that moves a current id on to the next item that qualifies and then
 * commits that item. It takes an object in a0, a second pointer in a1 and a selector record in a2,
 * and keeps them in s4, s2 and s5. It then calls sub_00235968, which leaves at sp+96 a pointer
 * whose first halfword is the current id. The low four bits of the record's byte +4 pick one of
 * several searches: fixed pointer arrays, a hash chain, grid neighbours or linked lists. Bits 5, 6
 * and 7 of that byte change the match test and the call arguments. The chosen item's halfword goes
 * in t0 to sub_00238860, and v0 returns -1 on errors (first stored at s4+72 and reported through
 * s4's call table), 0 when nothing qualifies, and otherwise 1 or a 0/1 decided by rereading the
 * current id.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>function sub_0022BF10 @ 0x0022BF10</summary>
        public static void sub_0022BF10(CpuContext* ctx, byte* ram)
        {
            // 2277136 is 0x0022BF10, this routine's own guest address. When CheckEntry returns
            // true the routine returns at once, before the stack pointer moves or any register is
            // saved, so nothing has to be undone on that path.
            if (RuntimeDispatcher.CheckEntry(2277136, ctx, ram)) return;
            // [0x022bf10] addiu sp,sp,-272
            ctx->SetS32(29, ctx->GetS32(29) + -272);
            // Callee-saved registers 16 to 23 and 30 are stored as full 128-bit values in the new
            // 272-byte frame, and Epilogue reloads them from the same offsets, so an offset
            // changed here must change there too. Each save has to come before the first write to
            // that register: register 18 is saved here before a1 is copied into it, and registers
            // 20 and 21 are saved the same way before their copies below.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
            // Adding register 0, which always reads as zero, is a plain move. a1 goes to s2
            // (register 18), a0 to s4 (register 20) and a2 to s5 (register 21), so all three
            // survive the calls below. s4 is the object whose table pointer at +80, container
            // pointer at +180 and halfwords at +72, +116 and +118 are used later. s5 is the record
            // read for its word at +0 and its bytes at +4 to +7.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30));
            // save RA
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
            // Bit 7 (128) of the record's byte +4 decides where two call arguments come from. When
            // it is set, a1 is the byte at +5 and a2 the byte at +7; when it is clear, a1 is 10
            // and a2 is 0. The same choice is rebuilt before each call to sub_00238860 below,
            // either from a fresh read of byte +4 or from its copy in t1 (register 9).
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 128ul);
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
            ctx->SetS32(5, 10);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
            }
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
            }
            // Arguments for sub_00235968: a0 is the object, a1 and a2 come from the bit-7 choice,
            // a3 is the address sp+96, and t0 to t2 (registers 8 to 10) are zero. After the call,
            // the word at sp+96 is read as a pointer whose first signed halfword is the current id
            // that every search below starts from. sp+96 is also passed again as a3 to each
            // sub_00238860 call.
            ctx->SetS32(7, ctx->GetS32(29) + 96);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            // Before each call, register 31 gets the guest address that follows the call site,
            // here 2277252 (0x0022BF84), so the callee's return lands inside this routine.
            ctx->SetU64(31, 2277252ul);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            // A v0 of -1 from sub_00235968 is returned unchanged as -1, without any report.
            // Otherwise register 5 now holds the pointer read from sp+96, and the cases below
            // dereference it for the current id.
            ctx->SetS32(3, -1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, -1);
                goto Epilogue;
            }
            // 5308416 (0x00510000) is a base from which several globals are reached by subtracting
            // a constant. When the pointer at sp+96 is zero, the word at base-22272 is set to 1
            // and error code 19 is reported. The error paths for codes 51, 8, 10 and 30 set the
            // same word in the same way.
            ctx->SetS32(4, 5308416);
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 22272u, ctx->GetU32(2));
                ctx->SetS32(3, 19);
                // v0 gets the table pointer stored at s4+80, and both register 3 and register 5
                // carry the code; ReportError needs all three.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                ctx->SetS32(5, 19);
                goto ReportError;
            }
            // Byte +4 is decoded again. Its low four bits become the kind in s0 (register 16), bit
            // 6 goes to s7 (register 23), and the whole byte is kept in t1 for later bit-7 and
            // bit-5 tests. For example, 0xC3 gives kind 3 with s7 = 1 and bit 7 set, while 0x0C
            // gives kind 12 with s7 = 0.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetU64(16, ctx->GetU64(2) & 15ul);
            ctx->SetS32(3, (int)(ctx->GetU32(2) >> 6));
            ctx->SetS32(6, ctx->GetS32(16) + -1);
            ctx->SetU64(23, ctx->GetU64(3) & 1ul);
            ctx->SetU64(4, ctx->GetU64(16) ^ 12ul);
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            // (kind - 1) < 11, compared unsigned, selects kinds 1 to 11 for the jump table. Kind 0
            // wraps to a huge value and fails the test. So kinds 0 and 12 to 15 skip the table and
            // run the list search that follows this block at Case_0022CCF4.
            ctx->SetU64(2, ctx->GetU64(6) < 11ul ? 1ul : 0ul);
            // Kind 12 (kind ^ 12 == 0) forces s7 to 0. As a result, kind 12 never takes the bit-6
            // branch of the list search and can only reach FindPositive.
            if (ctx->GetU64(4) == 0ul)
            {
                ctx->SetU64(23, ctx->GetU64(0));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The table sits at 4980736 - 22560 and holds one 4-byte guest code address per
                // kind, indexed by (kind - 1) * 4. Kind 3, for example, reads the word 8 bytes in.
                // The loaded word is then matched against the entry points handled inline here.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -22560);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint targetPc = ctx->GetU32(4);
                // Each known table address maps to its label, so the chosen search runs inline
                // with the same registers and frame. An address that is not listed is passed to
                // RuntimeDispatcher.JumpIndirect, and this routine returns straight away without
                // running Epilogue.
                switch (targetPc)
                {
                    case 2277372:
                        goto Case_0022BFFC;
                    case 2277632:
                        goto Case_0022C100;
                    case 2277832:
                        goto Case_0022C1C8;
                    case 2278344:
                        goto Case_0022C3C8;
                    case 2278872:
                        goto Case_0022C5D8;
                    case 2279656:
                        goto Case_0022C8E8;
                    case 2279820:
                        goto Case_0022C98C;
                    case 2280468:
                        goto Case_0022CC14;
                    case 2280692:
                        goto Case_0022CCF4;
                    case 2281368:
                        goto ReturnZero;
                    default:
                        RuntimeDispatcher.JumpIndirect(targetPc, ctx, ram);
                        return;
                }
                // Case_0022BFFC: sub_00255750 receives the word at s4+180 and the current id, and
                // its v0 is kept in s1 (register 17) as the current object. A zero result falls
                // through to the commit with t0 = 0, which returns 0.
                Case_0022BFFC:
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(31, 2277384ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                sub_00255750(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                }
                else
                {
                    // The word at s1+232 points to a record whose signed halfword at +20 is
                    // checked. When that halfword is zero, the search stops here and s1 itself is
                    // committed through FinishWithResult, which passes s1's halfword at +192.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                        goto FinishWithResult;
                    }
                    // This is an indirect call through s1's table. The word at s1+80 points to the
                    // table; the signed halfword at +24 is added to s1 to make a0, and the word at
                    // +28 is the function address. The same pattern recurs below with +408/+412
                    // and +56/+60. Its v0 becomes s0, the start node of the walk.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint calleeAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 2277432ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(calleeAddr, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // With bit 6 set, the walk goes from s0 to the word at +316 when that word is
                    // nonzero, otherwise to the word at +320. It calls each node's +408/+412 entry
                    // with a1 = 0, and the first node whose call returns nonzero is committed.
                    // Arriving back at the start node saved in s1 returns 0 instead. For start A,
                    // with A+316 = B, B+316 = 0 and B+320 = A, the walk tests B and then meets A
                    // again.
                    if (ctx->GetU64(23) != ctx->GetU64(0))
                    {
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                        for (;;)
                        {
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                            }
                            else
                            {
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ctx->GetU64(16) == ctx->GetU64(17))
                            {
                                goto ReturnZero;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                            uint targetFn = ctx->GetU32(2);
                            ctx->SetU64(31, 2277488ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                        }
                    }
                    else
                    {
                        // Without bit 6, the same +316/+320 step is taken once and no node is
                        // tested.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                        }
                        else
                        {
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                    }
                    // A nonzero s0 is committed with its halfword at +192, and the routine returns
                    // 1. A zero s0 drops into the commit with t0 = 0 below.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        goto FinishWithFound;
                    }
                }
                // Commit with no item: t1 keeps the flags byte, a1 and a2 come from the bit-7
                // choice, a0 is the object, a3 is sp+96 and t0 is 0. After sub_00238860 returns,
                // this path returns 0 whatever the callee did.
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetU64(31, 2277580ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00238860(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto Epilogue;
                // FinishWithFound builds the same bit-7 arguments and puts s0's signed halfword at
                // +192 into t0. It then joins FinishCall, which supplies a0 and a3, calls
                // sub_00238860 and returns 1.
                FinishWithFound:
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                }
                ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192u));
                goto FinishCall;
                // Case_0022C100: the word at base-22868 points to a pair of words, begin and end,
                // that bound an array of 4-byte entries. The search finds the first nonzero entry
                // at or after the index equal to the current id and commits that entry's 1-based
                // position.
                Case_0022C100:
                ctx->SetS32(2, 5308416);
                ctx->SetU64(3, ctx->GetU64(9) & 128ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22868u));
                ctx->SetU64(2, ctx->GetU64(3) & 255ul);
                ctx->SetS32(3, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                // Register 5 still holds the pointer to the current id, so the bit-7 value meant
                // for a1 is built in register 3 and parked in t3 (register 11) until the call.
                ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto ClearArgA;
                }
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                goto ScanSlotsA;
                FoundSlotA:
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                goto CallWithSlotA;
                ClearArgA:
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ScanSlotsA:
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                ctx->SetS32(9, ctx->GetS32(2) >> 2);
                ctx->SetU64(3, ctx->GetU64(4) < ctx->GetU64(9) ? 1ul : 0ul);
                bool inRangeA = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(3, 65536);
                if (inRangeA)
                {
                    // Loop setup: t0 starts at begin + id * 4, and a3 starts at (id + 1) << 16 and
                    // steps by 65536 held in t2. Each pass reads the entry at t0 and takes a3 >>
                    // 16 as that entry's 1-based position, which keeps positions to 16 bits.
                    ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 16));
                    ctx->SetS32(8, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(10, 65536);
                    ctx->SetS32(7, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(8, ctx->GetS32(8) + 4);
                    // For id = 3, count = 6, entries 3 and 4 zero and entry 5 nonzero, the passes
                    // read entries 3, 4 and 5, and FoundSlotA receives position 6. The loop
                    // continues only while the next position is below count.
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        ctx->SetS32(4, ctx->GetS32(2) >> 16);
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            goto FoundSlotA;
                        }
                        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(9) ? 1ul : 0ul);
                        ctx->SetS32(8, ctx->GetS32(8) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // No nonzero entry lies between the current id and the end, so t0 = 0.
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                CallWithSlotA:
                ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetU64(31, 2277812ul);
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                sub_00238860(ctx, ram);
                // After the commit, the pointer at sp+96 is read again. The routine returns 1 when
                // its first halfword is nonzero and 0 when it is zero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(3) == 0ul)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
                goto Epilogue;
                // Case_0022C1C8 begins like Case_0022C100 but keeps the array header pointer in
                // s0. After each commit, CallAndCheckChain re-checks the entry named by the new
                // current id. While that entry does not match the record's key, the code scans on
                // from that id and commits again.
                Case_0022C1C8:
                ctx->SetS32(2, 5308416);
                ctx->SetU64(3, ctx->GetU64(9) & 128ul);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22868u));
                ctx->SetU64(2, ctx->GetU64(3) & 255ul);
                ctx->SetS32(3, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto ClearArgB;
                }
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                goto ScanSlotsB;
                FoundSlotB:
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                goto CallWithSlotB;
                ClearArgB:
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ScanSlotsB:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(9, ctx->GetS32(3) >> 2);
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(9) ? 1ul : 0ul);
                bool inRangeB = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                if (inRangeB)
                {
                    ctx->SetS32(3, 65536);
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 16));
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                    ctx->SetS32(8, ctx->GetS32(2) + ctx->GetS32(8));
                    ctx->SetS32(7, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(10, 65536);
                    ctx->SetS32(8, ctx->GetS32(8) + 4);
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        ctx->SetS32(4, ctx->GetS32(2) >> 16);
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(10));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            goto FoundSlotB;
                        }
                        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(9) ? 1ul : 0ul);
                        ctx->SetS32(8, ctx->GetS32(8) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                CallWithSlotB:
                ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
                ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                goto CallAndCheckChain;
                // CheckChain receives the current id in register 3 and treats it as a 1-based
                // position. An id of 0 or below gives no entry; otherwise the entry at index id -
                // 1 is read, unless count < id. For example, id 4 with 6 entries reads the word 12
                // bytes past begin.
                CheckChain:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetS64(3) > 0L)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                    bool beyondEnd = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!beyondEnd)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                }
                // With no entry at that position, byte +4 is reloaded and the scan moves on to the
                // next nonzero entry without testing a key.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                }
                else
                {
                    // sub_001D9E90 receives the word at entry+12, and its v0, kept in a1, is
                    // compared with the record's word at +0. When bit 5 of byte +4 is set, a key
                    // built from s4's halfword +116 (high 16 bits) and +118 (low 16 bits) is
                    // compared with the record word first, and equality returns 1 without the
                    // entry test. For example, 0x0012 and 0x0345 form 0x00120345.
                    ctx->SetU64(31, 2278076ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    sub_001D9E90(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 116u));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 118u));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        bool keysMatch = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetS32(2, 1);
                        if (keysMatch)
                        {
                            goto Epilogue;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    }
                    // An entry value equal to the record word ends the search with 1. Any other
                    // value reloads byte +4 and scans on.
                    bool idsMatch = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(2, 1);
                    if (idsMatch)
                    {
                        goto Epilogue;
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                }
                // The arguments are rebuilt from t1, and the scan restarts from the id the last
                // commit left behind. Both branches reach ScanSlotsC; one of them first reads byte
                // +7 into a2.
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto ScanSlotsC;
                }
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                goto ScanSlotsC;
                FoundSlotC:
                ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
                goto CallWithSlotC;
                // ScanSlotsC repeats the nonzero-entry scan, with the current id in a3 and the
                // shifted counter in a0. It reads the id through the pointer at sp+96, because
                // register 5 now holds the bit-7 value. FoundSlotC takes the same 1-based position
                // as before.
                ScanSlotsC:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(9, ctx->GetS32(3) >> 2);
                ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(9) ? 1ul : 0ul);
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(7) << 2));
                    ctx->SetS32(4, (int)(ctx->GetU32(7) << 16));
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                    ctx->SetS32(3, 65536);
                    ctx->SetS32(8, ctx->GetS32(2) + ctx->GetS32(8));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(10, 65536);
                    ctx->SetS32(8, ctx->GetS32(8) + 4);
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        ctx->SetS32(7, ctx->GetS32(2) >> 16);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            goto FoundSlotC;
                        }
                        ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(9) ? 1ul : 0ul);
                        ctx->SetS32(8, ctx->GetS32(8) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                CallWithSlotC:
                ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                // CallAndCheckChain is shared by Case_0022C1C8 and its rescans. It commits t0
                // through sub_00238860 and then reads the current id again. A zero id returns 0
                // and any other id goes to CheckChain, so this loop ends only on a key match (1)
                // or a zero id (0).
                CallAndCheckChain:
                ctx->SetU64(31, 2278320ul);
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                sub_00238860(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    goto CheckChain;
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto Epilogue;
                // Case_0022C3C8: a zero current id returns 0 at once. Otherwise the object for the
                // id is fetched with sub_00255750, and a zero result reports error 51.
                Case_0022C3C8:
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    goto Epilogue;
                }
                ctx->SetU64(31, 2278364ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                sub_00255750(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, 5308416);
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 22272u, ctx->GetU32(2));
                    ctx->SetS32(3, 51);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                    ctx->SetS32(5, 51);
                    goto ReportError;
                }
                // The object's words at +196 and +200, each arithmetically shifted right by 4,
                // must both be greater than 0, or the routine returns 0. Raw values 40 and 15, for
                // example, give 2 and 0, so that object is rejected. The first shifted value is
                // kept for the record built next.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                bool xNonPositive = ctx->GetS64(2) <= 0L;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!xNonPositive)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    bool yPositive = ctx->GetS64(2) > 0L;
                    ctx->SetS32(2, 1);
                    if (!yPositive)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                bool noSpan = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                if (noSpan)
                {
                    goto ReturnZero;
                }
                // A 3-byte record is written at sp: the low bytes of the two shifted values and of
                // the word at +224. sub_00254C50 gets a0 = sp+16, a1 = sp and a2 = 0, and s0 is
                // cleared to act as a found flag.
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(31, 2278492ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(2));
                sub_00254C50(ctx, ram);
                // The 12 bytes at sp+16 are copied to sp+32 using an unaligned left/right
                // doubleword load and store plus one word. sp+16 stays as the starting state, and
                // sp+32 is the working copy that sub_00220208 advances. The copy's word at sp+36
                // is the current element, and zero there means the end.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                goto TestEntry;
                NextEntry:
                ctx->SetU64(31, 2278536ul);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_00220208(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                // TestEntry walks the copy until an element's signed halfword at +192 equals the
                // current id, and sets s0 to 1 on a hit. Reaching a zero element leaves s0 at 0.
                TestEntry:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(4) != ctx->GetU64(3))
                    {
                        goto NextEntry;
                    }
                    ctx->SetS32(16, 1);
                }
                // When no element carries the current id, the copy is reset from sp+16. For each
                // element, sub_00255750 is called with the word at s4+180 and the element's
                // halfword at +192, until the end is reached, and the routine then returns 0. An
                // empty copy returns 0 without any call.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (listEmpty)
                    {
                        goto Epilogue;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                        ctx->SetU64(31, 2278628ul);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                        sub_00255750(ctx, ram);
                        ctx->SetU64(31, 2278636ul);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        sub_00220208(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    } while (ctx->GetU64(3) != ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto Epilogue;
                }
                // On a hit, s0 is reused to hold sp+32, the argument for each sub_00220208 step.
                ctx->SetS32(16, ctx->GetS32(29) + 32);
                // With bit 6, the walk steps forward and wraps to the start by recopying sp+16
                // when it hits the end. It calls each element's +408/+412 entry with a1 = 1 until
                // one returns nonzero. Coming back round to the element with the current id
                // returns 0, so the walk stops after one lap.
                if (ctx->GetU64(23) != ctx->GetU64(0))
                {
                    do
                    {
                        ctx->SetU64(31, 2278672ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00220208(ctx, ram);
                        // After each step the element word is reread; zero means the end, and the
                        // reset to sp+16 makes the first element the next one tested.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 192u));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, 1);
                        if (ctx->GetU64(4) == ctx->GetU64(3))
                        {
                            goto ReturnZero;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                        uint calleeAddr2 = ctx->GetU32(2);
                        ctx->SetU64(31, 2278752ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(calleeAddr2, ctx, ram);
                    } while (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                    goto FinishWithEntry;
                }
                // Without bit 6, the element after the match is taken as it is, wrapping to the
                // first element when the match was the last.
                ctx->SetU64(31, 2278776ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00220208(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                }
                else
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                }
                // FinishWithEntry commits the element at sp+36 by its halfword at +192 and returns
                // 1 through FinishCallPrepared.
                FinishWithEntry:
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                goto FinishCallPrepared;
                // Case_0022C5D8: s1 is the object for the current id and may be zero. The record's
                // byte at +6 is an unsigned index that must be below the byte at s2+6; otherwise
                // error 8 is reported.
                Case_0022C5D8:
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(31, 2278884ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                sub_00255750(ctx, ram);
                ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 6u));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetS64(16) >= 0L)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 6u));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        goto IndexValid;
                    }
                }
                ctx->SetS32(4, 5308416);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 22272u, ctx->GetU32(2));
                ctx->SetS32(3, 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                ctx->SetS32(5, 8);
                goto ReportError;
                // sub_001E38D0 receives s2, and its v0 is read as an array of halfwords. The entry
                // at offset index * 2 is the id of the origin object, which is fetched into s3
                // (register 19); index 2, for example, reads the halfword 4 bytes in. A zero s3
                // reports error 10.
                IndexValid:
                ctx->SetU64(31, 2278948ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001E38D0(ctx, ram);
                ctx->SetS32(3, (int)(ctx->GetU32(16) << 1));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(31, 2278968ul);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                sub_00255750(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, 5308416);
                if (ctx->GetU64(19) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 22272u, ctx->GetU32(2));
                    ctx->SetS32(3, 10);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                    ctx->SetS32(5, 10);
                    goto ReportError;
                }
                // The origin's words at +196 and +200, shifted right by 4, become signed bytes at
                // sp and sp+1. Each is replaced by 0 when its sign-extended low byte differs from
                // the full value. For example, 144 has low byte 0x90, which sign-extends to -112,
                // so 0 is stored, while 100 is kept.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 200u));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
                ctx->SetS32(4, ctx->GetS32(4) >> 4);
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 24));
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(4));
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                if (ctx->GetU64(2) != ctx->GetU64(4))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(0));
                }
                // sp+2 takes the low byte of the origin's word at +224, and sp+50 is cleared.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50u, (byte)ctx->GetU32(0));
                // With a current object, its coordinates go to sp+80 and sp+81 under the same
                // clamping. The start direction at sp+48 and sp+49 is the current object's
                // position minus the origin's on each axis, again replaced by 0 if it does not fit
                // a signed byte. sp+50 and sp+66 get the signed low byte of the current object's
                // +224 word. Setting s8 (register 30) to 0 makes the first loop pass rotate this
                // direction before probing.
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
                    ctx->SetS32(4, ctx->GetS32(4) >> 4);
                    ctx->SetS32(3, (int)(ctx->GetU32(2) << 24));
                    ctx->SetS32(3, ctx->GetS32(3) >> 24);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 80u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 81u, (byte)ctx->GetU32(4));
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 80u, (byte)ctx->GetU32(0));
                    }
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 81u));
                    if (ctx->GetU64(2) != ctx->GetU64(4))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 81u, (byte)ctx->GetU32(0));
                    }
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u));
                    ctx->SetS32(2, (int)(ctx->GetU32(7) << 24));
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 80u));
                    ctx->SetS32(8, ctx->GetS32(2) >> 24);
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 24));
                    ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 81u));
                    ctx->SetS32(3, ctx->GetS32(3) >> 24);
                    ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(5));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 82u, (byte)ctx->GetU32(7));
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(3));
                    ctx->SetS32(2, (int)(ctx->GetU32(4) << 24));
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64u, (byte)ctx->GetU32(4));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 65u, (byte)ctx->GetU32(6));
                    if (ctx->GetU64(2) != ctx->GetU64(4))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64u, (byte)ctx->GetU32(0));
                    }
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 65u));
                    if (ctx->GetU64(2) != ctx->GetU64(6))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 65u, (byte)ctx->GetU32(0));
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 65u));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u, (byte)ctx->GetU32(3));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50u, (byte)ctx->GetU32(8));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 66u, (byte)ctx->GetU32(8));
                    goto SearchLoop;
                }
                // With no current object, s8 = 1 and the start direction is (1, 0), which the
                // first pass probes unchanged. sp+50 takes the low byte of the origin's +224 word,
                // which is still in register 5.
                ctx->SetS32(30, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50u, (byte)ctx->GetU32(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(30));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u, (byte)ctx->GetU32(0));
                // s6 (register 22) holds 1 throughout the loop and is copied into s2 to flag a
                // match.
                SearchLoop:
                ctx->SetS32(22, 1);
                for (;;)
                {
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48u));
                    // The rotation is skipped while s8 is 1. Otherwise dx > 0 gives (0, 1), dx < 0
                    // gives (0, -1), dx = 0 with dy > 0 gives (-1, 0), and dx = 0 with dy <= 0
                    // returns 0. From (1, 0) the probes run (1, 0), (0, 1), (-1, 0), (0, -1) and
                    // then the routine returns 0, so a call makes at most four probes. A start
                    // delta of (2, -3) becomes (0, 1) and gets three.
                    if (ctx->GetU64(30) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48u));
                        if (ctx->GetS64(2) > 0L)
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(0));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u, (byte)ctx->GetU32(22));
                            goto StepReady;
                        }
                        bool firstNonNegative = ctx->GetS64(2) >= 0L;
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 49u));
                        if (!firstNonNegative)
                        {
                            ctx->SetS32(2, -1);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(0));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u, (byte)ctx->GetU32(2));
                            goto StepReady;
                        }
                        ctx->SetS32(3, -1);
                        if (ctx->GetS64(2) <= 0L)
                        {
                            goto ReturnZero;
                        }
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49u, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(3));
                        StepReady:
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48u));
                    }
                    // The neighbour cell is written at sp+64 as origin x plus dx and origin y plus
                    // dy, added as bytes that wrap mod 256 (x 5 plus dx 0xFF stores 4), with sp+66
                    // taken from sp+2. sub_001E4330 gets the word at base-22880 and sp+64. A
                    // nonzero v0 skips this cell and the loop rotates to the next direction.
                    // Clearing s8 here makes every later pass rotate.
                    ctx->SetS32(8, 5308416);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u));
                    ctx->SetS32(5, ctx->GetS32(29) + 64);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 49u));
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
                    ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2u));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) - 22880u));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 66u, (byte)ctx->GetU32(7));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64u, (byte)ctx->GetU32(6));
                    ctx->SetU64(31, 2279404ul);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 65u, (byte)ctx->GetU32(3));
                    sub_001E4330(ctx, ram);
                    bool cellBlocked = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (!cellBlocked)
                    {
                        // The grid pointer is the word at base-22908. For a cell with both signed
                        // coordinates in 0 to 63, the code reads the halfword at grid + 48 + x * 2
                        // + y * 128; x 3, y 2 reads offset 310. Any coordinate outside that range
                        // gives id 0.
                        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22908u));
                        ctx->SetU64(2, ctx->GetS64(4) < 64L ? 1ul : 0ul);
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 65u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetS64(3) < 64L ? 1ul : 0ul);
                            bool rowOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (rowOutOfRange)
                            {
                                goto UseCell;
                            }
                            if (ctx->GetS64(4) < 0L)
                            {
                                ctx->SetS32(5, (int)(ctx->GetU32(2) << 16));
                                goto LookupCell;
                            }
                            ctx->SetS32(2, (int)(ctx->GetU32(4) << 1));
                            if (ctx->GetS64(3) >= 0L)
                            {
                                goto ReadGrid;
                            }
                        }
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        goto UseCell;
                        ReadGrid:
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 7));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
                        UseCell:
                        ctx->SetS32(5, (int)(ctx->GetU32(2) << 16));
                        LookupCell:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                        ctx->SetS32(5, ctx->GetS32(5) >> 16);
                        ctx->SetU64(31, 2279504ul);
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00255750(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        // With bit 6, a zero s1 is no match. Otherwise sub_00215868 is called with
                        // a1 = 29 on s1+132 and on the origin's s3+132, and the halfwords its
                        // results point to must be equal. s1's +408/+412 entry is then called with
                        // a1 = 1, and a nonzero v0 makes s1 the match.
                        if (ctx->GetU64(23) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, ctx->GetS32(17) + 132);
                            if (ctx->GetU64(17) == ctx->GetU64(0))
                            {
                                goto CheckMatch;
                            }
                            ctx->SetU64(31, 2279528ul);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, ctx->GetS32(19) + 132);
                            ctx->SetU64(31, 2279544ul);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            if (ctx->GetU64(16) != ctx->GetU64(3))
                            {
                                goto CheckMatch;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                            ctx->SetS32(5, 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                            uint calleeAddr3 = ctx->GetU32(2);
                            ctx->SetU64(31, 2279580ul);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(calleeAddr3, ctx, ram);
                            if (ctx->GetU64(2) != 0ul)
                            {
                                ctx->SetU64(18, ctx->GetU64(22));
                            }
                            goto CheckMatch;
                        }
                        // Without bit 6, a nonzero s1 matches whenever the two halfwords from
                        // sub_00215868 are equal, and no call is made.
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(17) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, ctx->GetS32(17) + 132);
                            ctx->SetU64(31, 2279608ul);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, ctx->GetS32(19) + 132);
                            ctx->SetU64(31, 2279628ul);
                            ctx->SetS32(5, 29);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(16, ctx->GetU64(16) ^ ctx->GetU64(3));
                            if (ctx->GetU64(16) != 0ul)
                            {
                                ctx->SetU64(18, ctx->GetU64(0));
                            }
                        }
                        // A match ends the loop, and s1 is committed by its halfword at +192,
                        // returning 1. Otherwise the next direction is tried.
                        CheckMatch:
                        if (ctx->GetU64(18) != ctx->GetU64(0))
                        {
                            break;
                        }
                    }
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                goto FinishWithResult;
                // Case_0022C8E8: the container is the word at s4+180, with an array of element
                // pointers between its words at +8272 and +8276. a3 counts the elements read until
                // one's halfword at +192 equals the current id, so it ends one past the match or
                // at count. A zero id or an empty array leaves a3 at 0.
                Case_0022C8E8:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8272u));
                ctx->SetU64(10, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8276u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                ctx->SetS32(8, ctx->GetS32(2) >> 2);
                if (ctx->GetU64(4) != ctx->GetU64(0) && ctx->GetS64(8) > 0L)
                {
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                        ctx->SetS32(7, ctx->GetS32(7) + 1);
                        if (ctx->GetU64(3) == ctx->GetU64(4))
                        {
                            break;
                        }
                        ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? 1ul : 0ul);
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // a3 == count means there was no match, the match was the last element, or the
                // array was empty; in that case t0 = 0 is committed. Register 2 still holds bit 7
                // when control reaches CallWithoutIndex, where it picks a2.
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                if (ctx->GetU64(7) == ctx->GetU64(8))
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                    ctx->SetS32(5, 10);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto CallWithoutIndex;
                    }
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                    goto CallWithoutIndex;
                }
                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                }
                // Otherwise the element at index a3 is committed by its halfword at +192. That is
                // the element after the match, or the first element when the id was 0. For
                // elements with ids 4, 7 and 9 and current id 7, a3 is 2 and id 9 is committed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8272u));
                ctx->SetS32(3, (int)(ctx->GetU32(7) << 2));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                goto CallFinish;
                // Case_0022C98C: when bit 5 of the flags is set, a 32-bit key is built from s4's
                // halfwords +116 (high) and +118 (low). Otherwise the key is the record's word at
                // +0. The key is stored at sp+100 or sp+104, and s6 points at it.
                Case_0022C98C:
                ctx->SetS32(2, (int)(ctx->GetU32(9) >> 5));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool bit5Set = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (bit5Set)
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 116u));
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 118u));
                    ctx->SetS32(22, ctx->GetS32(29) + 100);
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 16));
                    // The hash table is the word at base-22884. Its buckets start at +84, 4 bytes
                    // each, indexed by the key's low byte, so key 0x00120345 selects bucket 0x45
                    // at +84 + 276. s2 keeps the bucket address, s1 the node being tested and s3
                    // the node before it. Nodes link through +212, and sub_001D9E90 gives each
                    // node's key.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22884u));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(4) & 255ul);
                    ctx->SetS32(3, ctx->GetS32(3) + 84);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                    goto TestLinkA;
                    NextLinkA:
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                    // Reaching the end of the chain sets s3 to 0, meaning no node carries the key,
                    // and goes straight to CountSlots.
                    TestLinkA:
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                        goto CountSlots;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetU64(31, 2279920ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001D9E90(ctx, ram);
                    if (ctx->GetU64(16) != ctx->GetU64(2))
                    {
                        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                        goto NextLinkA;
                    }
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22884u));
                    ctx->SetS32(22, ctx->GetS32(29) + 104);
                    ctx->SetU64(2, ctx->GetU64(4) & 255ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 84);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                    goto TestLinkB;
                    NextLinkB:
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                    TestLinkB:
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                        goto CountSlots;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetU64(31, 2280008ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001D9E90(ctx, ram);
                    if (ctx->GetU64(16) != ctx->GetU64(2))
                    {
                        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                        goto NextLinkB;
                    }
                }
                // If the found node was already the bucket head (s3 still 0), nothing moves.
                // Otherwise it is unlinked from its predecessor and pushed to the head of the
                // bucket. Either way, s3 ends as the found node, which elements are matched
                // against below.
                if (ctx->GetU64(19) == ctx->GetU64(0))
                {
                    ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 212u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                    ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                }
                // CountSlots counts the nonzero words among the 16 fixed slots from
                // container+8344, with register 6 running from 15 down to 0. The total in s2
                // (register 18) is that count plus the array length from the words at +8328 and
                // +8332. For example, 5 array entries and 2 nonzero slots give 7.
                CountSlots:
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetS32(6, 15);
                ctx->SetS32(4, ctx->GetS32(8) + 8344);
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, ctx->GetS32(7) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    if (ctx->GetU64(3) != 0ul)
                    {
                        ctx->SetU64(7, ctx->GetU64(2));
                    }
                } while (ctx->GetS64(6) >= 0L);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8328u));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8332u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                // The scan starts at the current id when 1 <= id <= total, and at 0 otherwise. id
                // - 1 is compared unsigned, so id 0 wraps and starts at 0.
                ctx->SetS32(2, ctx->GetS32(4) + -1);
                ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(7));
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(18) ? 1ul : 0ul);
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(16, ctx->GetU64(4));
                }
                ctx->SetU64(3, ctx->GetS64(16) < ctx->GetS64(18) ? 1ul : 0ul);
                bool hasRange = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetU32(16) << 2));
                if (hasRange)
                {
                    // s1 tracks (s0 - 16384) * 4. An index s0 from 16384 to 16399 reads fixed slot
                    // s0 - 16384 at container+8344, so 16386 reads +8352. Any other index reads
                    // array entry s0 through the pointer at container+8328.
                    ctx->SetS32(2, -65536);
                    ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
                    do
                    {
                        ctx->SetS32(2, ctx->GetS32(16) + -16384);
                        ctx->SetU64(2, ctx->GetU64(2) < 16ul ? 1ul : 0ul);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8344u));
                            goto TestSlot;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8328u));
                        ctx->SetS32(3, (int)(ctx->GetU32(16) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // An element matches when it is nonzero and its word at +236 equals the
                        // found node in s3. With bit 6, its +408/+412 entry must also return
                        // nonzero for a1 = 1. Each non-match advances s0 by one.
                        TestSlot:
                        if (ctx->GetU64(23) != ctx->GetU64(0))
                        {
                            if (ctx->GetU64(6) == ctx->GetU64(0))
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                goto NextSlot;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 236u));
                            if (ctx->GetU64(2) != ctx->GetU64(19))
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                goto NextSlot;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80u));
                            ctx->SetS32(5, 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                            uint calleeAddr4 = ctx->GetU32(2);
                            ctx->SetU64(31, 2280256ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(calleeAddr4, ctx, ram);
                            bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1ul : 0ul);
                            if (handled)
                            {
                                goto SlotScanDone;
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            goto NextSlot;
                        }
                        if (ctx->GetU64(6) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 236u));
                            bool linkMatches = ctx->GetU64(2) == ctx->GetU64(19);
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1ul : 0ul);
                            if (linkMatches)
                            {
                                goto SlotScanDone;
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        NextSlot:
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1ul : 0ul);
                        ctx->SetS32(17, ctx->GetS32(17) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1ul : 0ul);
                    // A match inside the range commits position s0 + 1. With id 3 and total 5,
                    // indices 3 and 4 are tested, and a match at 4 commits 5.
                    SlotScanDone:
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                        goto CallWithIndex;
                    }
                }
                // If no element matched before the total was reached, the flags are reread and t0
                // = 0 is committed.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                CallWithoutIndex:
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetU64(31, 2280376ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00238860(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                goto CheckResult;
                CallWithIndex:
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 128ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                }
                ctx->SetS32(8, ctx->GetS32(16) + 1);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                // CallFinish commits with the t0 prepared above. CheckResult then returns 1 only
                // when the current id read through sp+96 is nonzero.
                CallFinish:
                ctx->SetU64(31, 2280448ul);
                sub_00238860(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                CheckResult:
                ctx->SetS32(2, 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                if (ctx->GetU64(4) == 0ul)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
                goto Epilogue;
                // Case_0022CC14: the array of words between +160 and +164 of the struct at
                // base-22868 is searched for the word equal to the current id. The entry after it
                // is committed, wrapping to index 0 after the last. For entries 7, 9 and 4, id 9
                // commits 4 and id 4 commits 7.
                Case_0022CC14:
                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22868u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                ctx->SetS32(10, ctx->GetS32(2) >> 2);
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(12, ctx->GetU64(6) + ctx->GetU64(0));
                    if (ctx->GetS64(10) <= 0L)
                    {
                        goto EntryLookupDone;
                    }
                    ctx->SetU64(11, ctx->GetU64(10) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(11) + -1);
                    // a3 counts the reads, and the index read is min(a3, count - 1) by unsigned
                    // compare. On a match, a3 becomes the next index, reset to 0 when it reaches
                    // count, and t0 is loaded from that entry.
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(11) ? 1ul : 0ul);
                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(3, ctx->GetU64(7));
                        }
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(3, ctx->GetS32(12) + ctx->GetS32(3));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(7, ctx->GetS32(7) + 1);
                        if (ctx->GetU64(8) == ctx->GetU64(4))
                        {
                            ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(10) ? 1ul : 0ul);
                            if (ctx->GetU64(2) == 0ul)
                            {
                                ctx->SetU64(7, ctx->GetU64(0));
                            }
                            ctx->SetU64(3, ctx->GetU64(7) < ctx->GetU64(11) ? 1ul : 0ul);
                            if (ctx->GetU64(3) != 0ul)
                            {
                                ctx->SetU64(6, ctx->GetU64(7));
                            }
                            ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                            ctx->SetS32(2, ctx->GetS32(12) + ctx->GetS32(2));
                            goto LoadEntry;
                        }
                        ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(10) ? 1ul : 0ul);
                        ctx->SetS32(6, ctx->GetS32(11) + -1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                    goto EntryLookupDone;
                }
                // A zero id takes entry 0 when the array is not empty.
                ctx->SetU64(3, ctx->GetU64(8) < ctx->GetU64(10) ? 1ul : 0ul);
                ctx->SetS32(2, ctx->GetS32(10) + -1);
                if (ctx->GetU64(3) != 0ul)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                LoadEntry:
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // a3 == count here only when the id was not found, or when the array is empty and
                // the id is 0; 0 is then returned. Otherwise t0 is sign-extended and committed,
                // and the routine returns 1.
                EntryLookupDone:
                ctx->SetU64(2, ctx->GetU64(9) & 128ul);
                if (ctx->GetU64(7) == ctx->GetU64(10))
                {
                    goto ReturnZero;
                }
                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                ctx->SetS32(5, 10);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
                }
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
                }
                ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                goto FinishCallPrepared;
            }
            // Case_0022CCF4, also reached for kinds 0 and 12 to 15, works on a list linked through
            // +184. With a zero current id, the walk starts at the word at +40 of the container at
            // s4+180. Otherwise it starts at the successor of the current id's object, and a
            // failed lookup returns 0. An empty start also returns 0.
            Case_0022CCF4:
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
            }
            else
            {
                ctx->SetU64(31, 2280712ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180u));
                sub_00255750(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    goto Epilogue;
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                goto HaveList;
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u));
            HaveList:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                goto Epilogue;
            }
            // With bit 6, kind 2 skips elements whose halfword +18 (under the pointer at +232)
            // equals 2 and tests the rest by call. Kind 0 tests every element, and kind 6 matches
            // a type id. Kind 1 and kinds 3 to 15 other than 6 report error 30. Kind 12 cannot
            // arrive here because its s7 was cleared.
            ctx->SetS32(2, 2);
            if (ctx->GetU64(23) != ctx->GetU64(0))
            {
                bool isKindTwo = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(16) < 3L ? 1ul : 0ul);
                if (!isKindTwo)
                {
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 6);
                    }
                    else
                    {
                        ctx->SetS32(4, 5308416);
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            goto ScanAny;
                        }
                        ctx->SetS32(2, 1);
                        goto ReportUnknown;
                    }
                    ctx->SetS32(4, 5308416);
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        goto ScanTypeId;
                    }
                    ctx->SetS32(2, 1);
                    goto ReportUnknown;
                    // ScanAny calls each element's +408/+412 entry with a1 = 1 and stops at the
                    // first nonzero result. Reaching the end of the list returns 0.
                    ScanAny:
                    for (;;)
                    {
                        ctx->SetS32(5, 1);
                        if (ctx->GetU64(17) == ctx->GetU64(0))
                        {
                            goto ReturnZero;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                        uint calleeAddr5 = ctx->GetU32(2);
                        ctx->SetU64(31, 2280828ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(calleeAddr5, ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                    }
                    goto FinishIfFound;
                }
                ctx->SetS32(16, 2);
                goto ScanKind;
                // ScanKind: s0 now holds 2. Elements whose kind halfword is 2 are skipped
                // untested, and the first other element whose call returns nonzero is committed.
                SkipEntry:
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                ScanKind:
                for (;;)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        goto Epilogue;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
                    ctx->SetS32(5, 1);
                    if (ctx->GetU64(3) == ctx->GetU64(16))
                    {
                        goto SkipEntry;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                    uint calleeAddr6 = ctx->GetU32(2);
                    ctx->SetU64(31, 2280904ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(calleeAddr6, ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                }
                goto FinishIfFound;
                // ScanTypeId: sub_001E38C8 receives s2, and the halfword its v0 points to is the
                // wanted type id. Each element's halfword from sub_00215868(element+132, 59) is
                // compared with it. Equal elements are tested by call with a1 = 1 until one
                // returns nonzero.
                ScanTypeId:
                ctx->SetU64(31, 2280928ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001E38C8(ctx, ram);
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                for (;;)
                {
                    ctx->SetS32(4, ctx->GetS32(17) + 132);
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        goto ReturnZero;
                    }
                    ctx->SetU64(31, 2280952ul);
                    ctx->SetS32(5, 59);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(3) != ctx->GetU64(16))
                    {
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                        uint calleeAddr7 = ctx->GetU32(2);
                        ctx->SetU64(31, 2280988ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(calleeAddr7, ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                    }
                }
                goto FinishIfFound;
            }
            // Without bit 6, no calls are made. Kind 0 commits the first element, kind 2 the first
            // whose kind halfword is not 2, kind 6 the first with the wanted type id, and kind 12
            // the first with positive coordinates. Kinds 1, 3 to 5, 7 to 11 and 13 to 15 report
            // error 30.
            bool isKindTwoOuter = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(16) < 3L ? 1ul : 0ul);
            if (!isKindTwoOuter)
            {
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 6);
                }
                else
                {
                    ctx->SetS32(4, 5308416);
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        goto FinishIfFound;
                    }
                    ctx->SetS32(2, 1);
                    goto ReportUnknown;
                }
                bool isKindSix = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, 12);
                if (isKindSix)
                {
                    goto FindTypeId;
                }
                ctx->SetS32(4, 5308416);
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    goto FindPositive;
                }
                ctx->SetS32(2, 1);
                goto ReportUnknown;
            }
            // Kind 2: the start element is committed if its kind halfword is not 2. Otherwise the
            // walk moves on to the first element whose halfword differs, returning 0 at the end of
            // the list.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                goto Epilogue;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
            ctx->SetS32(4, 2);
            if (ctx->GetU64(3) != ctx->GetU64(16))
            {
                goto FinishIfFound;
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            for (;;)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    goto Epilogue;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
                if (ctx->GetU64(3) != ctx->GetU64(4))
                {
                    break;
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            }
            goto FinishIfFound;
            // FindTypeId works like ScanTypeId, but the first element whose halfword equals the
            // type id is committed without a call.
            FindTypeId:
            ctx->SetU64(31, 2281136ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001E38C8(ctx, ram);
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            for (;;)
            {
                ctx->SetS32(4, ctx->GetS32(17) + 132);
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    goto ReturnZero;
                }
                ctx->SetU64(31, 2281160ul);
                ctx->SetS32(5, 59);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) == ctx->GetU64(16))
                {
                    break;
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            }
            goto FinishIfFound;
            // FindPositive commits the first element whose words +196 and +200, each shifted right
            // by 4, are both above 0, the same test as in Case_0022C3C8.
            FindPositive:
            for (;;)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    goto Epilogue;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                bool xNonPositive2 = ctx->GetS64(2) <= 0L;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!xNonPositive2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    bool yPositive2 = ctx->GetS64(2) > 0L;
                    ctx->SetS32(2, 1);
                    if (!yPositive2)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            }
            goto FinishIfFound;
            // ReportUnknown sets the same flag word at base-22272, with register 4 holding the
            // base on each path that reaches it, and reports code 30.
            ReportUnknown:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 22272u, ctx->GetU32(2));
            ctx->SetS32(3, 30);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
            ctx->SetS32(5, 30);
            // ReportError stores the code as a halfword at s4+72. It then calls the entry at
            // +56/+60 of the table loaded from s4+80 beforehand, with a0 = s4 plus the entry's
            // adjustment and a1 = the code. The routine then returns -1.
            ReportError:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 72u, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            uint calleeAddr8 = ctx->GetU32(3);
            ctx->SetU64(31, 2281284ul);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(calleeAddr8, ctx, ram);
            ctx->SetS32(2, -1);
            goto Epilogue;
            // FinishIfFound returns 0 when the search ended with s1 = 0. Otherwise it rereads the
            // flags and goes on to commit s1.
            FinishIfFound:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                goto Epilogue;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 4u));
            // FinishWithResult, FinishCall and FinishCallPrepared are entered at different depths.
            // The first fills t1, a1, a2 and t0 from s1's +192; the second adds a0 = s4 and a3 =
            // sp+96; the third only calls sub_00238860 and sets v0 = 1. A path that jumps to a
            // later label must already have set the registers it skips.
            FinishWithResult:
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 128ul);
            ctx->SetS32(5, 10);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u));
            }
            ctx->SetU64(2, ctx->GetU64(9) & 128ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 7u));
            }
            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192u));
            FinishCall:
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 96);
            FinishCallPrepared:
            ctx->SetU64(31, 2281360ul);
            sub_00238860(ctx, ram);
            ctx->SetS32(2, 1);
            goto Epilogue;
            // ReturnZero sets v0 to 0 for the searches that found nothing.
            ReturnZero:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // Epilogue reloads the saved registers and the return address from the offsets used at
            // entry, pops the 272-byte frame and passes the restored return address to
            // RuntimeDispatcher.OnReturn. v0 keeps whatever the path set: -1, 0 or 1.
            Epilogue:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetS32(29, ctx->GetS32(29) + 272);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
