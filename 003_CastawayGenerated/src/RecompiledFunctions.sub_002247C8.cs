/*
 * Searches a list of 4-byte entry pointers, reached through a global base, for an entry that lies
 * near a reference object and passes a flag check, a mode filter and two direction checks. The
 * result goes in register 2: 1 when an entry is found, 0 when the search fails, and -1 when no
 * reference object is found. The reference object comes from an index that sub_00235968 writes to
 * the start of the stack frame. The list is walked in order by keeping, in register 21, the
 * halfword at offset 192 of the last entry visited. Register 30 marks that the reference midpoint,
 * the two ids and the direction have been worked out once, so later passes reuse the frame slots
 * at offsets 16, 20, 48 and 52. Apart from the CheckEntry exit and an unmatched jump-table target,
 * every exit runs the restore sequence at L432 and then RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>func_002247C8</summary>
        public static void sub_002247C8(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true for this function's address, the
            // whole body is skipped: no frame is built and nothing is restored, so the early
            // return must stay before the stack adjustment below.
            if (RuntimeDispatcher.CheckEntry(2246600u, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -272);
            (*ctx).SetS32(2, 28);
            // The 272-byte frame keeps registers 16 to 23, 30 and 31 and FPU registers 20 to 22,
            // which this function overwrites and the epilogue restores from the same offsets. The
            // argument setup for sub_00235968 is interleaved with these stores: register 2 is 28,
            // and registers 7, 8 and 10 are zero.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(23));
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 23 takes a copy of register 6 on the next line, after its old value has
            // been saved at offset 112. The record that register 6 points to on entry therefore
            // stays reachable after every call; its bytes at offsets 2 and 3 are read later.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 224u, (*ctx).GetVec(16));
            (*ctx).SetU64(23, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208u, (*ctx).GetVec(17));
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 9 receives the stack pointer on the next line, so sub_00235968 gets the
            // frame base. After the call, the signed halfword at frame offset 0 is read back as
            // the one-based index of the reference entry.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(18));
            (*ctx).SetU64(9, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(19));
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(30));
            // The return address is saved as a full 64-bit value at offset 80. Register 31 is
            // overwritten before each call below, and the value saved here is what OnReturn
            // finally receives.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(31));
            // FPU registers 20 to 22 are saved as raw 32-bit patterns at offsets 240, 248 and 256.
            // F22 later holds the distance, F21 the angle argument and F20 the direction product.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 256u, (*ctx).GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 248u, (*ctx).GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 240u, (*ctx).GetFpuBits(20));
            // After vector register 22 is saved, integer register 22 is loaded with the
            // zero-extended halfword at offset 114 of the object in register 4. It becomes the
            // maximum distance allowed for a candidate.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(22));
            (*ctx).SetZ32(22, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 114u));
            (*ctx).SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(23) + 2u));
            (*ctx).SetS32(6, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(23))));
            // jal: call func_00235968
            (*ctx).SetU64(31, 2246700u);
            // A zero halfword is replaced by register 2, which still holds 28 from the prologue.
            // For example, a halfword of 0 gives a distance limit of 28, and a halfword of 40
            // stays 40.
            if ((*ctx).GetU64(22) == 0ul)
            {
                (*ctx).SetU64(22, (*ctx).GetU64(2));
            }
            // sub_00235968 receives register 4 unchanged, the sign-extended byte at offset 2 and
            // the signed halfword at offset 0 of the entry record, and the frame base in register
            // 9. Its result in register 2 is compared with -1 right after.
            sub_00235968(ctx, ram);
            (*ctx).SetS32(3, -1);
            // A result of -1 skips the lookup of the reference entry and falls through to the
            // exit, which returns -1.
            bool blez_c = (*ctx).GetU64(2) == (*ctx).GetU64(3);
            (*ctx).SetS32(2, 5308416);
            if (!blez_c)
            {
                (*ctx).SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
                // The index read from the frame is one-based. Zero or a negative value leaves
                // register 20 at zero, and that also ends in the -1 result.
                bool blez_d = (*ctx).GetS64(3) <= 0L;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944388u));
                // The entry count is (end - begin) >> 2, taken from the begin and end words at
                // offsets 8328 and 8332 of the global block. For example, begin 0x1000 and end
                // 0x1014 give a count of 5.
                if (!blez_d)
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8328u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8332u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                    (*ctx).SetU64(2, (*ctx).GetS64(2) < (*ctx).GetS64(3) ? 1ul : 0ul);
                    // xori_e is true when the count is at least the index. Register 2 is set to
                    // index - 1 on the next line so that L430 can turn it into a byte offset.
                    bool xori_e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + -1);
                    if (xori_e)
                    {
                        // The jump lands inside the enclosing block at L430, where element index -
                        // 1 is read.
                        goto l_L430; // b
                    }
                }
                // When the index is larger than the count, register 20 is cleared and the element
                // read is skipped.
                int be_f280b8e9_0 = 1;
                (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (be_f280b8e9_0 != 0)
                {
                    goto l_L427;
                }
                // Turns the zero-based index into an address. For example, index 3 gives register
                // 2 = 2, an offset of 8 bytes, so the word at begin + 8 becomes register 20, the
                // reference object.
                l_L430: ;
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                l_L427: ;
                // A non-null reference object gives register 2 as the word at its offset 232. L096
                // then checks a halfword in the object that word points to.
                bool bne_13fbab84_0 = (*ctx).GetU64(20) != (*ctx).GetU64(0);
                if (bne_13fbab84_0)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 232u));
                    goto l_L096; // b
                }
            }
            // This point is reached when the call returned -1 or no reference object was found;
            // both end with -1 in register 2.
            int be_f280b8e9_1 = 1;
            (*ctx).SetS32(2, -1);
            if (be_f280b8e9_1 != 0)
            {
                goto l_L432;
            }
            // The object reached through offset 232 must have the signed halfword 8 at offset 18,
            // or the search ends with 0. Register 30 is cleared here, so the first accepted
            // candidate computes the reference data.
            l_L096: ;
            (*ctx).SetS32(4, 8);
            (*ctx).SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 18u)));
            bool beq_408f4191 = (*ctx).GetU64(3) == (*ctx).GetU64(4);
            (*ctx).SetU64(30, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (beq_408f4191)
            {
                goto l_L109; // b
            }
            // L097 is also the target when sub_001B5578 returns null. Both paths leave 0 and skip
            // the search.
            l_L097: ;
            int be_f280b8e9_2 = 1;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (be_f280b8e9_2 != 0)
            {
                goto l_L432;
            }
            // L098 clears register 19. L429 then sets register 2 to 1, but L431 replaces it with 0
            // because register 19 is zero, so this path always returns 0.
            l_L098: ;
            int be_f280b8e9_3 = 1;
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (be_f280b8e9_3 != 0)
            {
                goto l_L429;
            }
            // A zero in register 21 tells the scan to take the first list element. Later passes
            // hold the id of the last candidate, so each pass moves one entry further along.
            l_L109: ;
            (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            l_L110: ;
            // This loop is re-entered only through the goto to L110 when a candidate is rejected
            // at L122. It is left by the break after L133.
            while (true)
            {
                (*ctx).SetS32(3, 5308416);
                // Every pass reloads the begin and end words at offsets 8272 and 8276 of the
                // global block. Register 5 keeps the address of that pair so the end can be
                // re-read during the scan.
                while (true)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294944388u));
                    (*ctx).SetS32(5, (*ctx).GetS32(2) + 8272);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8272u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                    (*ctx).SetS32(2, (*ctx).GetS32(3) - (*ctx).GetS32(4));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                    // An empty list leaves register 19 at zero, which L111 turns into a 0 result.
                    bool beqz_k = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!beqz_k)
                    {
                        // When no id has been recorded yet, the first element is the candidate.
                        if ((*ctx).GetU64(21) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                        }
                        else if (!((*ctx).GetU64(4) == (*ctx).GetU64(3)))
                        {
                            (*ctx).SetU64(6, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                            // Steps through the elements looking for the one whose signed halfword
                            // at offset 192 equals the recorded id. Register 4 moves 4 bytes per
                            // element, and register 5 holds the end address.
                            while (true)
                            {
                                (*ctx).SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192u)));
                                // On a match, the element after it becomes the candidate, or zero
                                // if the match was the last element. For example, with ids 7, 9,
                                // 12 and a recorded id of 9, the element with id 12 is chosen.
                                bool beql_13fbab84 = !((*ctx).GetU64(3) == (*ctx).GetU64(21));
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                                if (!beql_13fbab84)
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                                    // The end word is re-read from the saved pair address in
                                    // register 6. When the next slot is the end, register 19 stays
                                    // zero.
                                    bool beq_m = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                                    (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    if (beq_m)
                                    {
                                        goto l_L111;
                                    }
                                    int be_f280b8e9_4 = 1;
                                    (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                                    if (be_f280b8e9_4 != 0)
                                    {
                                        goto l_L111;
                                    }
                                }
                                // Reaching the end without a match leaves register 19 at zero, so
                                // the scan stops with no candidate.
                                if ((*ctx).GetU64(4) == (*ctx).GetU64(5))
                                {
                                    break;
                                }
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                            }
                            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                    }
                    l_L111: ;
                    // With no candidate, register 2 is set to 1 before the jump, but L431
                    // overwrites it with 0.
                    bool beqz_o = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 1);
                    if (beqz_o)
                    {
                        goto l_L431;
                    }
                    (*ctx).SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(19) + 1376u)));
                    // Register 21 now records this candidate's id, so a rejected candidate is
                    // passed over on the next pass. A zero halfword at offset 1376 skips the flag
                    // test.
                    bool beqz_p = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetZ32(21, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(19) + 192u));
                    if (!beqz_p)
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 1424u));
                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 192u));
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >>> 2);
                        // Tests bit 2 of the zero-extended halfword at offset 192 of the object at
                        // the candidate's offset 1424. For example, 6 gives 6 >>> 2 = 1, then & 1
                        // = 1, which ends the whole search with 0 through L098. A value of 3 gives
                        // 0 and the checks go on.
                        int be_f280b8e9_5 = 1;
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                        if (be_f280b8e9_5 != 0)
                        {
                            goto l_L119;
                        }
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    l_L119: ;
                    // A set bit ends the search rather than skipping to the next entry.
                    bool xori_r = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, 1);
                    if (xori_r)
                    {
                        goto l_L098; // b
                    }
                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(23) + 3u));
                    // The byte at offset 3 of the entry record picks a filter. A value of 0, or
                    // any value above 3, applies none; 1 and 2 use sub_001DCF80 with opposite
                    // outcomes, and 3 compares the candidate with a global pointer.
                    bool beq_s = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetU64(2, (*ctx).GetS64(3) < 2L ? 1ul : 0ul);
                    if (!beq_s)
                    {
                        // When the mode is below 2 and not 1, it is 0, so the filter is skipped
                        // and the candidate goes straight to L122.
                        bool bne_t = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(2, 2);
                        if (bne_t)
                        {
                            goto l_L122; // b
                        }
                        // Register 2 is 2 at this point, so a mode of 2 goes to L120.
                        bool beq_u = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetS32(2, 3);
                        if (beq_u)
                        {
                            goto l_L120; // b
                        }
                        // Register 2 is 3 at this point. Register 3 is set to the global base on
                        // the next line because L121 reads from base + 20132.
                        bool beq_v = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetS32(3, 5308416);
                        if (beq_v)
                        {
                            goto l_L121; // b
                        }
                        goto l_L122; // b
                    }
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    // jal: call func_001DCF80
                    (*ctx).SetU64(31, 2247040u);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // In mode 1, the candidate is passed in register 4 with zero in register 5. A
                    // nonzero result rejects the candidate.
                    sub_001DCF80(ctx, ram);
                    int be_f280b8e9_6 = 1;
                    if ((*ctx).GetU64(2) != 0UL)
                    {
                        (*ctx).SetU64(19, (*ctx).GetU64(0));
                    }
                    if (be_f280b8e9_6 != 0)
                    {
                        goto l_L122;
                    }
                    l_L120: ;
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    // jal: call func_001DCF80
                    (*ctx).SetU64(31, 2247060u);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // In mode 2, the same call is made, but a zero result rejects the candidate.
                    sub_001DCF80(ctx, ram);
                    int be_f280b8e9_7 = 1;
                    if ((*ctx).GetU64(2) == 0UL)
                    {
                        (*ctx).SetU64(19, (*ctx).GetU64(0));
                    }
                    if (be_f280b8e9_7 != 0)
                    {
                        goto l_L122;
                    }
                    // In mode 3, the candidate must equal the word at base + 20132. Otherwise it
                    // is rejected.
                    l_L121: ;
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20132u));
                    if (!((*ctx).GetU64(19) == (*ctx).GetU64(2)))
                    {
                        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    else
                    {
                        // jal: call func_00177FC8
                        (*ctx).SetU64(31, 2247088u);
                        // The result of sub_00177FC8 becomes the first argument of sub_00177F18,
                        // with registers 5 and 6 zero.
                        sub_00177FC8(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        // jal: call func_00177F18
                        (*ctx).SetU64(31, 2247104u);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        // A null result from sub_00177F18 rejects the candidate. A non-null result
                        // rejects it when its word at offset 140 is nonzero.
                        sub_00177F18(ctx, ram);
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 140u));
                            if ((*ctx).GetU64(2) != 0UL)
                            {
                                (*ctx).SetU64(19, (*ctx).GetU64(0));
                            }
                        }
                    }
                    // Registers 18 and 17 are cleared on every pass, so they hold the two
                    // reference ids only on a pass where register 30 is still zero. A rejected
                    // candidate restarts the scan at L110 with register 21 already advanced.
                    l_L122: ;
                    bool beqz_y = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                    (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (beqz_y)
                    {
                        goto l_L110;
                    }
                    // This block runs only until register 30 is set at L134. It fills frame
                    // offsets 48 and 52 and registers 18 and 17.
                    bool bne_13fbab84_1 = (*ctx).GetU64(30) != (*ctx).GetU64(0);
                    (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!bne_13fbab84_1)
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 80u));
                        (*ctx).SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u)));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
                        // The target address and a signed adjustment come from the table whose
                        // address is at offset 80 of the reference object. The adjustment is added
                        // to the reference object to form the call's argument.
                        uint jalr_f29 = (*ctx).GetU32(2);
                        (*ctx).SetU64(31, 2247156u);
                        (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(jalr_f29, ctx, ram);
                        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        // A null result from the indirect call ends the search with 0.
                        bool beqz_1 = (*ctx).GetU64(16) == 0UL;
                        // delay slot (hoisted before branch):
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (beqz_1)
                        {
                            goto l_L432; // original: beqz
                        }
                        // jal: call func_001B5578
                        (*ctx).SetU64(31, 2247176u);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // sub_001B5578 takes the object returned by the indirect call. A null
                        // result goes to L097, which returns 0; register 4 already holds that
                        // object plus 132 for the next call.
                        sub_001B5578(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        bool beqz_2 = (*ctx).GetU64(17) == 0UL;
                        // delay slot (hoisted before branch):
                        (*ctx).SetS32(4, (*ctx).GetS32(16) + 132);
                        if (beqz_2)
                        {
                            goto l_L097; // original: beqz
                        }
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 196u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 196u));
                        (*ctx).SetS32(5, 29);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                        // The midpoint uses an arithmetic shift. For example, words of 100 and 141
                        // at offset 196 give (100 + 141) >> 1 = 120, which is stored as a float at
                        // offset 48; offset 200 gives the value at offset 52.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(0));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 200u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 200u));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                        // jal: call func_00215868
                        (*ctx).SetU64(31, 2247260u);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetFpuBits(0));
                        // sub_00215868 is called with the first object plus 132 and the value 29.
                        // The signed halfword at the address it returns becomes register 18.
                        sub_00215868(ctx, ram);
                        (*ctx).SetS32(4, (*ctx).GetS32(17) + 132);
                        (*ctx).SetS32(18, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2))));
                        // jal: call func_00215868
                        (*ctx).SetU64(31, 2247276u);
                        (*ctx).SetS32(5, 29);
                        // The same call on the second object gives register 17.
                        sub_00215868(ctx, ram);
                        (*ctx).SetS32(17, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2))));
                    }
                    (*ctx).SetS32(16, (*ctx).GetS32(19) + 132);
                    // jal: call func_00215868
                    (*ctx).SetU64(31, 2247296u);
                    (*ctx).SetS32(5, 29);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // The candidate's own halfword, obtained the same way, must equal register 18.
                    // Failing that, a second identical call must give register 17, or the
                    // candidate is rejected.
                    sub_00215868(ctx, ram);
                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                    bool beq_408f4191_2 = (*ctx).GetU64(3) == (*ctx).GetU64(18);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    if (!beq_408f4191_2)
                    {
                        // jal: call func_00215868
                        (*ctx).SetU64(31, 2247316u);
                        (*ctx).SetS32(5, 29);
                        sub_00215868(ctx, ram);
                        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                        if (!((*ctx).GetU64(3) == (*ctx).GetU64(17)))
                        {
                            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            goto l_L133; // b
                        }
                    }
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 196u));
                    (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
                    (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 52u));
                    (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
                    // The x offset from the midpoint is kept at frame offset 32 for the direction
                    // tests. Its square feeds the distance.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetFpuBits(1));
                    (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[1]);
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 200u));
                    (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                    (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]);
                    (*ctx).F[2] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[0]);
                    // The y offset is kept at offset 36. F22 becomes sqrt(dx² + dy²). For example,
                    // offsets 30 and 40 give a distance of 50.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetFpuBits(0));
                    (*ctx).F[22] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
                    (*ctx).F[22] = Ps2Float.Sqrt((*ctx).F[22]);
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(22));
                    (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[22]);
                    // Register 22 is converted to float and compared with the distance. A distance
                    // greater than the limit rejects the candidate; for example, 50 against the
                    // default 28 rejects it.
                    if ((*ctx).Cop1Condition)
                    {
                        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    else
                    {
                        (*ctx).SetS32(2, 4784128);
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 10260u));
                        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[22], (*ctx).F[0]);
                        // A distance below the float at 4784128 + 10260 ends the search at once
                        // with 1, without the direction checks.
                        bool bc1t = (*ctx).Cop1Condition;
                        (*ctx).SetS32(2, 1);
                        if (bc1t)
                        {
                            goto l_L432; // bc1t
                        }
                        // On the first pass, the reference direction is built from a three-bit
                        // code. F1 is reloaded with dx either way.
                        bool bnez_af = !((*ctx).GetU64(30) == (*ctx).GetU64(0));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                        if (!bnez_af)
                        {
                            // jal: call func_00215868
                            (*ctx).SetU64(31, 2247468u);
                            (*ctx).SetS32(5, 1);
                            (*ctx).SetS32(4, (*ctx).GetS32(20) + 132);
                            // sub_00215868 is called this time with 1 in register 5. The low three
                            // bits of the halfword it returns select an entry in an eight-word
                            // table of targets.
                            sub_00215868(ctx, ram);
                            (*ctx).SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2))));
                            (*ctx).SetS32(5, (*ctx).GetS32(29) + 68);
                            // Frame words 64 and 68 act as integer x and y steps starting at zero.
                            // Register 5 points at the y word so the cases can update it through
                            // it.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));
                            (*ctx).SetU64(3, (*ctx).GetU64(3) & 7ul);
                            (*ctx).SetU64(2, (*ctx).GetU64(3) < 8ul ? 1ul : 0ul);
                            // After the mask with 7, the code is always below 8, so the table
                            // branch is always taken.
                            bool beqz_4 = (*ctx).GetU64(2) == 0UL;
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetU32(0));
                            if (!beqz_4)
                            {
                                (*ctx).SetS32(2, 4980736);
                                (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -23680);
                                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                                // The table word is matched against the eight known targets. The
                                // cases fall through into one another, so each target produces a
                                // different pair of unit steps.
                                uint jr_0 = (*ctx).GetU32(4);
                                if (jr_0 <= 2247564u)
                                {
                                    switch (jr_0)
                                    {
                                        case 2247524u: goto l_L125;
                                        case 2247536u: goto l_L126;
                                        case 2247552u: goto l_L127;
                                        case 2247564u: goto l_L128;
                                    }
                                }
                                else if (jr_0 <= 2247588u)
                                {
                                    switch (jr_0)
                                    {
                                        case 2247576u: goto l_L129;
                                        case 2247588u: goto l_L130;
                                    }
                                }
                                else
                                {
                                    switch (jr_0)
                                    {
                                        case 2247604u: goto l_L131;
                                        case 2247616u: goto l_L132;
                                    }
                                }
                                // An address outside the eight known targets is handed to
                                // RuntimeDispatcher.JumpIndirect, and the function returns without
                                // its epilogue.
                                RuntimeDispatcher.JumpIndirect(jr_0, ctx, ram);
                                return;
                                // This target adds 1 to x, then falls into the next case, which
                                // subtracts 1 from y, giving (1, -1).
                                l_L125: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(2));
                                // This target subtracts 1 from y only and jumps to L134.
                                l_L126: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                int be_f280b8e9_b = 1;
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                                if (be_f280b8e9_b != 0)
                                {
                                    goto l_L134;
                                }
                                // This target adds 1 to y, then falls into the next case, which
                                // adds 1 to x, giving (1, 1).
                                l_L127: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                                // This target adds 1 to x only; L135 stores the new x.
                                l_L128: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                int b_39c7eda2_0 = 1;
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                                if (b_39c7eda2_0 != 0)
                                {
                                    goto l_L135;
                                }
                                // This target subtracts 1 from x, then falls into the next case,
                                // which adds 1 to y, giving (-1, 1).
                                l_L129: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(2));
                                // This target adds 1 to y only and jumps to L134.
                                l_L130: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                                int be_f280b8e9_c = 1;
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                                if (be_f280b8e9_c != 0)
                                {
                                    goto l_L134;
                                }
                                // This target subtracts 1 from y, then falls into the next case,
                                // which subtracts 1 from x, giving (-1, -1).
                                l_L131: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                                // This target subtracts 1 from x only.
                                l_L132: ;
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                // This store of x is shared by the targets that change x last.
                                l_L135: ;
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(2));
                            }
                            // Setting register 30 makes later passes skip the reference setup. The
                            // steps are shifted left by 4, so 1 becomes 16, then converted and
                            // multiplied by the float constant in F2.
                            l_L134: ;
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                            (*ctx).SetS32(30, 1);
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68u));
                            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 4);
                            (*ctx).SetS32(1, 1031798784);
                            (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 4);
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(3));
                            (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                            (*ctx).SetFpuBits(1, (*ctx).GetU32(2));
                            (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                            // The shifted integers replace the steps at 64 and 68, while the
                            // scaled floats go to offsets 16 and 20.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(3));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetU32(2));
                            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
                            (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[2]);
                            // Offsets 16 and 20 keep the direction for every later candidate,
                            // because this block runs only once per call.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetFpuBits(1));
                            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                        }
                        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
                        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[2]);
                        (*ctx).SetS32(1, 1063059456);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 45613ul);
                        (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
                        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                        (*ctx).F[1] = Ps2Float.Div((*ctx).F[1], (*ctx).F[22]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[4]);
                        // The direction is multiplied with (dx, dy) and divided by the distance.
                        // The candidate is rejected when that ratio lies below the constant in F4
                        // and above the second constant.
                        if ((*ctx).Cop1Condition)
                        {
                            (*ctx).SetS32(1, -1084424192);
                            (*ctx).SetU64(1, (*ctx).GetU64(1) | 45613ul);
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
                            if ((*ctx).Cop1Condition)
                            {
                                (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                goto l_L133; // b
                            }
                        }
                        // When register 19 is zero, the inner loop restarts, with register 3
                        // already set to the global base.
                        bool beqz_ak = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                        (*ctx).SetS32(3, 5308416);
                        if (beqz_ak)
                        {
                            continue;
                        }
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 1520u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                        (*ctx).SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 280u)));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 284u));
                        // The candidate's object at offset 1520 supplies a table with a signed
                        // adjustment at offset 280 and a target at offset 284. The adjusted object
                        // is passed to that target, whose float result in F0 is offset by a
                        // constant into F21.
                        uint jalr_f836 = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 2247836u);
                        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(jalr_f836, ctx, ram);
                        (*ctx).SetS32(1, 1070137344);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 4059ul);
                        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                        (*ctx).F[21] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
                        // jal: call func_0035D7F0
                        (*ctx).SetU64(31, 2247864u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(21));
                        // sub_0035D7F0 and sub_0035D600 both receive F21 in F12. Their results are
                        // kept in F20 and F0 and stored at frame offsets 64 and 68.
                        sub_0035D7F0(ctx, ram);
                        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
                        // jal: call func_0035D600
                        (*ctx).SetU64(31, 2247876u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(21));
                        sub_0035D600(ctx, ram);
                        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
                        (*ctx).F[2] = Ps2Float.Neg((*ctx).F[2]);
                        // These stores overwrite the integer steps, which are no longer needed
                        // once the scaled direction sits at offsets 16 and 20.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(20));
                        (*ctx).F[1] = Ps2Float.Neg((*ctx).F[1]);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetFpuBits(0));
                        (*ctx).SetS32(1, 1063059456);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 45613ul);
                        (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
                        (*ctx).F[20] = Ps2Float.Mul((*ctx).F[20], (*ctx).F[2]);
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                        (*ctx).F[20] = Ps2Float.Add((*ctx).F[20], (*ctx).F[0]);
                        (*ctx).F[20] = Ps2Float.Div((*ctx).F[20], (*ctx).F[22]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[3]);
                        // The two results are multiplied with the negated offset (-dx, -dy) and
                        // divided by the distance. A ratio below the constant in F3 rejects the
                        // candidate.
                        if ((*ctx).Cop1Condition)
                        {
                            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                    }
                    // An accepted candidate leaves both loops and returns 1. A rejected one keeps
                    // scanning from the entry after it.
                    l_L133: ;
                    bool beqz_am = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, 5308416);
                    if (!beqz_am)
                    {
                        break;
                    }
                }
                // The outer loop is left only after an accepted candidate; rejections at L122
                // re-enter it through the goto.
                break;
            }
            // L429 sets 1, and L431 keeps it only when register 19 holds an accepted candidate.
            l_L429: ;
            (*ctx).SetS32(2, 1);
            // L431 is also the target of the empty-scan path, where register 19 is zero and the
            // result becomes 0.
            l_L431: ;
            bool beq_408f4191_4 = (*ctx).GetU64(19) == 0UL;
            if (beq_408f4191_4)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0));
            }
            // Restores every saved register from the same frame offsets used in the prologue, then
            // releases the 272 bytes. The result in register 2 is left untouched.
            l_L432: ;
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 224u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 256u));
            (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 248u));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 240u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 272);
            // Control returns through RuntimeDispatcher.OnReturn with the restored return address
            // in register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
