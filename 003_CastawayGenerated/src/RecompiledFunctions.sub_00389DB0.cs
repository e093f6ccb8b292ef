/*
 * Detaches the guest object passed in a0 from several global containers, then tears down the
 * object linked at its offset 76, but only when bits 18–19 of its word at 92 are not 1 and bit 4
 * of its first word is set. It emulates a MIPS routine over the shared CpuContext and guest ram.
 * It saves s0–s6 and ra in a 128-byte frame and keeps the object in s1, the caller's a1 in s6 and
 * the 0x530000 base in s3. Entries are found by linear search, and each removal calls a guest
 * method through a table in object memory via RuntimeDispatcher.CallIndirect.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Function sub_00389DB0 at 0x00389DB0.
        /// </summary>
        public static unsafe void sub_00389DB0(CpuContext* ctx, byte* ram)
        {
            // Duplicate entry guard: address 0x00389DB0
            if (RuntimeDispatcher.CheckEntry(0x00389DB0u, ctx, ram)) { return; }
            // " addiu sp, sp, -128"
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));

            // " addiu v1, zero, 1"
            ctx->SetS32(3, 1);

            // " sq s1, 96(sp)"
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));

            // " sq s6, 16(sp)"
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(22));

            // " daddu s1, a0, zero"
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));

            // " sq s0, 112(sp)"
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));

            // " sq s2, 80(sp)"
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));

            // " sq s3, 64(sp)"
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));

            // " sq s4, 48(sp)"
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));

            // " sq s5, 32(sp)"
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));

            // " sd ra, 0(sp)"
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));

            // " lw v0, 92(s1)"
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 92u)));

            // " srl v0, v0, 18"
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 18));

            // " andi v0, v0, 3"
            ctx->SetU64(2, ctx->GetU64(2) & 3ul);

            // v1 was preloaded with 1, so this is true when the two-bit field at bits 18–19 of the
            // word at 92(s1) equals 1. For example, a word of 0x00040000 gives (0x00040000 >> 18)
            // & 3 = 1 and the whole body is skipped. Values 0, 2 and 3 go on to the bit 4 test.
            bool stateIsOne = ctx->GetU64(2) == ctx->GetU64(3);

            // " daddu s6, a1, zero"
            ctx->SetU64(22, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));

            // On the skip path only s0 needs restoring, because nothing else saved has been
            // changed except s1 and s6, which the shared epilogue reloads.
            if (stateIsOne)
            {
                // " lq s0, 112(sp)"
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            }
            else
            {
                // " lw v0, 0(s1)"
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));

                // " sra v0, v0, 4"
                ctx->SetS32(2, ctx->GetS32(2) >> 4);

                // " andi v0, v0, 1"
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);

                // " xori v0, v0, 1"
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);

                // The xori inverts bit 4 of the object's first word, so this flag is true when bit
                // 4 is clear. For example, a first word of 0x10 gives (0x10 >> 4) & 1 = 1, then 1
                // ^ 1 = 0, so the flag is false and the teardown body runs. The arithmetic shift
                // cannot affect bit 0 of the result.
                bool bitClear = ctx->GetU64(2) != ctx->GetU64(0);

                // " lq s0, 112(sp)"
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));

                // s0 is restored just above for the early-exit path. The body reuses s0 as a
                // scratch index and restores it again before leaving. s3 keeps 0x530000 in a
                // callee-saved register so the global pointer at s3 - 26312 can be reread after
                // every call. The unsigned constant 4294940984 wraps modulo 2^32 to that
                // subtraction.
                if (!bitClear)
                {
                    // " lui v0, 83"
                    ctx->SetS32(2, 5439488);

                    // " lw v1, -26312(v0)"
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940984u)));

                    // " daddu s3, v0, zero"
                    ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));

                    // " lhu v0, 8(v1)"
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 8u)));

                    // The halfword at 8 of the global structure G must be nonzero before its slot
                    // array is searched. That halfword is the one decremented when a slot is freed
                    // below.
                    bool firstListEmpty = ctx->GetU64(2) == ctx->GetU64(0);

                    // " addiu s2, v1, 8"
                    ctx->SetS32(18, ctx->GetS32(3) + 8);

                    // s2 points at a record inside G. Halfword 0 is decremented on removal,
                    // halfword 2 bounds the search and word 4 is the base of an array of 32-bit
                    // pointers.
                    if (!firstListEmpty)
                    {
                        // " lhu v0, 2(s2)"
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18) + 2u)));

                        // " daddu s0, zero, zero"
                        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                        // A zero bound skips the search. a1 keeps the bound, and the loop below
                        // compares against a copy of it in a0.
                        bool countZero = ctx->GetU64(2) == ctx->GetU64(0);

                        // " daddu a1, v0, zero"
                        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));

                        if (!countZero)
                        {
                            // " lw v1, 4(s2)"
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));

                            // " lw v0, 0(v1)"
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));

                            // Slot 0 is tested first. v0 is set to (0 < bound) so that a match at
                            // index 0 reaches the range check with the same flag value a later
                            // match would produce.
                            bool firstMatches = ctx->GetU64(2) == ctx->GetU64(17);

                            // " slt v0, s0, a1"
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));

                            // Set only when the scan runs off the end without finding s1. In that
                            // case nothing is cleared or called for this array.
                            bool searchExhausted = false;
                            if (!firstMatches)
                            {
                                // " daddu a0, a1, zero"
                                ctx->SetU64(4, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));

                                // " addiu s0, s0, 1"
                                ctx->SetS32(16, ctx->GetS32(16) + 1);

                                // Scans slots 1 through bound-1, with s0 as the index and v1 as
                                // the slot address. For example, with a bound of 3 and s1 in slot
                                // 2: s0=1 reads slot 1 (no match), s0=2 reads slot 2 and breaks,
                                // and v0 then becomes 2 < 3 = 1.
                                while (true)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(4) ? 1 : 0));
                                    bool endReached = ctx->GetU64(2) == ctx->GetU64(0);
                                    // v1 advances before the exit takes effect, so on exhaustion
                                    // it points one slot past the end. It is not used again on
                                    // that path.
                                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
                                    if (endReached)
                                    {
                                        searchExhausted = true;
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                                    if (ctx->GetU64(2) == ctx->GetU64(17)) break;
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                }

                                // Recomputes the in-range flag for the index where the match was
                                // found, so the check below sees the final index.
                                if (!searchExhausted)
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));
                            }

                            if (!searchExhausted)
                            {
                                // s0 becomes a byte offset (index * 4) whether or not the index is
                                // in range. A flag of zero means no slot is touched.
                                bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
                                if (!indexOutOfRange)
                                {
                                    // The halfword at 0(s2) is decremented by one and written back
                                    // truncated to 16 bits. The record keeps tracking occupied
                                    // slots while the slot itself is zeroed after the method call.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                                    // a1 and a2 are built from the 0x4E0000 base plus the offsets
                                    // below, and a3 = 77. Together they form the extra arguments
                                    // passed to the entry's method.
                                    ctx->SetS32(5, 5111808);
                                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                    ctx->SetS32(6, 5111808);
                                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(18)), (ushort)ctx->GetU32(2));
                                    ctx->SetS32(3, unchecked(ctx->GetS32(16) + ctx->GetS32(3)));

                                    // " addiu a1, a1, 12856"
                                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + 12856));

                                    // " addiu a2, a2, 12904"
                                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 12904));

                                    // t0 is the matched slot's content, which equals s1 after the
                                    // search. Its word at 8 is the table the method is taken from.
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                                    ctx->SetS32(7, 77);
                                    // The table entry gives a signed 16-bit adjustment at +16 and
                                    // a code address at +20. The call receives t0 plus the
                                    // adjustment in a0.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));

                                    // " lh a0, 16(v0)"
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));

                                    // " lw v1, 20(v0)"
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));

                                    {
                                        // ra is loaded with the guest return address before a0 is
                                        // finished. This follows MIPS jalr, whose delay-slot
                                        // instruction runs before the jump. After the call, v0 and
                                        // v1 may be clobbered, so the array base is reread from
                                        // 4(s2); s0 and s2 are callee-saved and still hold the
                                        // offset and record.
                                        uint _jal_target = ctx->GetU32(3);
                                        ctx->SetU64(31, 3710636ul);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                                    }

                                    // " lw v0, 4(s2)"
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));

                                    // " addu s0, s0, v0"
                                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));

                                    // " sw zero, 0(s0)"
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(0));
                                }
                            }
                        }
                    }

                    // " lw v1, -26312(s3)"
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));

                    // " lhu v0, 32(v1)"
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 32u)));

                    // Same removal as above, applied to the record at G+32. G is reread through s3
                    // because the previous call may have changed the global pointer's target.
                    bool secondListEmpty = ctx->GetU64(2) == ctx->GetU64(0);

                    // " addiu s2, v1, 32"
                    ctx->SetS32(18, ctx->GetS32(3) + 32);

                    // Halfword 0 at G+32 must be nonzero. Halfword 2 bounds the search and word 4
                    // is the slot array.
                    if (!secondListEmpty)
                    {
                        // " lhu v0, 2(s2)"
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18) + 2u)));

                        // " daddu s0, zero, zero"
                        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                        // A zero bound skips the scan, exactly as for the first record.
                        bool countZero = ctx->GetU64(2) == ctx->GetU64(0);

                        // " daddu a1, v0, zero"
                        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));

                        if (!countZero)
                        {
                            // " lw v1, 4(s2)"
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));

                            // " lw v0, 0(v1)"
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));

                            // Slot 0 is checked first, with v0 = (0 < bound) prepared for the
                            // range check.
                            bool firstMatches = ctx->GetU64(2) == ctx->GetU64(17);

                            // " slt v0, s0, a1"
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));

                            bool searchExhausted = false;
                            if (!firstMatches)
                            {
                                // " daddu a0, a1, zero"
                                ctx->SetU64(4, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));

                                // " addiu s0, s0, 1"
                                ctx->SetS32(16, ctx->GetS32(16) + 1);

                                // Linear scan of slots 1 through bound-1, advancing v1 by 4 each
                                // pass, including the final pass that ends the search.
                                while (true)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(4) ? 1 : 0));
                                    bool endReached = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
                                    if (endReached)
                                    {
                                        searchExhausted = true;
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                                    if (ctx->GetU64(2) == ctx->GetU64(17)) break;
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                }

                                // The in-range flag is refreshed for the index where s1 was found.
                                if (!searchExhausted)
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));
                            }

                            if (!searchExhausted)
                            {
                                // s0 is scaled to a byte offset before the range check decides
                                // whether the slot is freed.
                                bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
                                if (!indexOutOfRange)
                                {
                                    // Decrements halfword 0 of this record, then loads the
                                    // arguments for the matched entry's method. a1 and a2 use the
                                    // same offsets as the first record and a3 = 77.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                                    ctx->SetS32(5, 5111808);
                                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                    ctx->SetS32(6, 5111808);
                                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(18)), (ushort)ctx->GetU32(2));
                                    ctx->SetS32(3, unchecked(ctx->GetS32(16) + ctx->GetS32(3)));

                                    // " addiu a1, a1, 12856"
                                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + 12856));

                                    // " addiu a2, a2, 12904"
                                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 12904));

                                    // t0 is the matched entry. Its table at 8 supplies the
                                    // adjustment at +16 and the target at +20.
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                                    ctx->SetS32(7, 77);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));

                                    // " lh a0, 16(v0)"
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));

                                    // " lw v1, 20(v0)"
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));

                                    {
                                        // The return address and a0 are set in delay-slot order.
                                        // After the call the slot at base + s0 is zeroed using the
                                        // callee-saved s0 and s2.
                                        uint _jal_target = ctx->GetU32(3);
                                        ctx->SetU64(31, 3710804ul);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                                    }

                                    // " lw v0, 4(s2)"
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));

                                    // " addu s0, s0, v0"
                                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));

                                    // " sw zero, 0(s0)"
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(0));
                                }
                            }
                        }
                    }

                    // " lw a0, -26312(s3)"
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));

                    // " lw v0, 88(a0)"
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 88u)));

                    // If G's word at 88 holds this object, it is replaced with the global word at
                    // 0x530000 - 21524. Otherwise only the word at 92 is loaded for the next test.
                    if (ctx->GetU64(2) != ctx->GetU64(17))
                    {
                        // " lw v0, 92(a0)"
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 92u)));
                    }
                    else
                    {
                        // The replacement value comes from a second global word under the same
                        // 0x530000 base (constant 4294945772 wraps to -21524). G is then reread
                        // through s3.
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294945772u)));

                        // " sw v1, 88(a0)"
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 88u), ctx->GetU32(3));

                        // " lw a0, -26312(s3)"
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));

                        // " lw v0, 92(a0)"
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 92u)));
                    }

                    // Same replacement for G's word at 92: if it holds s1, it is overwritten with
                    // the global word at 0x530000 - 21524.
                    bool secondSlotOther = ctx->GetU64(2) != ctx->GetU64(17);
                    // v1 gets G here for the no-match case. The match branch overwrites v1 with
                    // the replacement value, so it reloads G afterwards.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                    if (!secondSlotOther)
                    {
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294945772u)));

                        // " sw v1, 92(a0)"
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 92u), ctx->GetU32(3));

                        // Restores v1 to G so that both paths reach the third record with the same
                        // register state.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                    }

                    // " lhu v0, 24(v1)"
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)));

                    // Third removal, applied to the record at G+24. It uses a1 offset 12992
                    // instead of 12856 for the method's argument.
                    bool thirdListEmpty = ctx->GetU64(2) == ctx->GetU64(0);

                    // " addiu s2, v1, 24"
                    ctx->SetS32(18, ctx->GetS32(3) + 24);

                    // A zero halfword 0 skips the third record.
                    if (!thirdListEmpty)
                    {
                        // " lhu v0, 2(s2)"
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18) + 2u)));

                        // " daddu s0, zero, zero"
                        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                        // A zero bound at halfword 2 skips the scan.
                        bool countZero = ctx->GetU64(2) == ctx->GetU64(0);

                        // " daddu a1, v0, zero"
                        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));

                        if (!countZero)
                        {
                            // " lw v1, 4(s2)"
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));

                            // " lw v0, 0(v1)"
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));

                            // A slot 0 match skips the loop, leaving v0 = (0 < bound).
                            bool firstMatches = ctx->GetU64(2) == ctx->GetU64(17);

                            // " slt v0, s0, a1"
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));

                            bool searchExhausted = false;
                            if (!firstMatches)
                            {
                                // " daddu a0, a1, zero"
                                ctx->SetU64(4, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));

                                // " addiu s0, s0, 1"
                                ctx->SetS32(16, ctx->GetS32(16) + 1);

                                // Scans slots 1 through bound-1 until s1 is found or the bound is
                                // reached.
                                while (true)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(4) ? 1 : 0));
                                    bool endReached = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
                                    if (endReached)
                                    {
                                        searchExhausted = true;
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                                    if (ctx->GetU64(2) == ctx->GetU64(17)) break;
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                }

                                // Updates the in-range flag for the found index.
                                if (!searchExhausted)
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));
                            }

                            if (!searchExhausted)
                            {
                                // The index is scaled to bytes before the range decision.
                                bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
                                if (!indexOutOfRange)
                                {
                                    // Frees one count in halfword 0 and sets up the method
                                    // arguments for the matched entry.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(18))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                                    ctx->SetS32(5, 5111808);
                                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                    ctx->SetS32(6, 5111808);
                                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(18)), (ushort)ctx->GetU32(2));
                                    ctx->SetS32(3, unchecked(ctx->GetS32(16) + ctx->GetS32(3)));

                                    // " addiu a1, a1, 12992"
                                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + 12992));

                                    // " addiu a2, a2, 12904"
                                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 12904));

                                    // t0 is the matched entry. Its table gives the adjustment and
                                    // target for the call.
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                                    ctx->SetS32(7, 77);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));

                                    // " lh a0, 16(v0)"
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));

                                    // " lw v1, 20(v0)"
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));

                                    {
                                        // Calls the entry's method in delay-slot order. The slot
                                        // is zeroed afterwards through s2's array base.
                                        uint _jal_target = ctx->GetU32(3);
                                        ctx->SetU64(31, 3711028ul);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                                    }

                                    // " lw v0, 4(s2)"
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));

                                    // " addu s0, s0, v0"
                                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));

                                    // " sw zero, 0(s0)"
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(0));
                                }
                            }
                        }
                    }

                    // Passes G in a0 and the object in a1 to sub_0037DD08. s0 is zeroed alongside
                    // the call so it can serve as the index of the loop that follows.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));

                    // " daddu a1, s1, zero"
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));

                    ctx->SetU64(31, 3711056ul);

                    // " daddu s0, zero, zero"
                    ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                    // Runs before the counted-array scan. G is reread afterwards because this call
                    // may change what the global pointer refers to.
                    sub_0037DD08(ctx, ram);

                    // G's word 0 is the base of a pointer array and word 4 its signed count. A
                    // count of zero or below skips the scan. a0 is set to s1 either way for the
                    // later sub_003ACD28 call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                    bool noEntries = ctx->GetS64(3) <= 0L;
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!noEntries)
                    {
                        // s4 and s5 both hold 0x4E0000 in callee-saved registers, so the method
                        // arguments built from them survive each call made inside the loop.
                        ctx->SetS32(21, 5111808);
                        ctx->SetS32(20, 5111808);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                        bool moreEntries;
                        // Visits each index s0 from 0 while s0 < count. Both count and base are
                        // reread from G on every pass because a removal changes them.
                        do
                        {
                            // " sll s2, s0, 2"
                            ctx->SetS32(18, (int)(ctx->GetU32(16) << 2));

                            // The slot address is base + s0 * 4. s2 holds the byte offset so it is
                            // still valid after a call.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))));
                            ctx->SetS32(3, unchecked(ctx->GetS32(18) + ctx->GetS32(3)));

                            // " lw v0, 0(v1)"
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));

                            // Only slots holding s1 are removed. Others just advance the index,
                            // with v1 reloaded to G for the loop test.
                            bool otherEntry = ctx->GetU64(2) != ctx->GetU64(17);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                            if (!otherEntry)
                            {
                                // " lw v0, 8(s1)"
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));

                                // " addiu a1, s5, 13040"
                                ctx->SetS32(5, unchecked(ctx->GetS32(21) + 13040));

                                // " addiu a2, s4, 12728"
                                ctx->SetS32(6, unchecked(ctx->GetS32(20) + 12728));

                                // " addiu a3, zero, 278"
                                ctx->SetS32(7, 278);

                                // " lh a0, 16(v0)"
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));

                                // " lw v1, 20(v0)"
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));

                                {
                                    // Calls a method of the object itself, taken from its table at
                                    // 8(s1) with adjustment +16 and target +20. The arguments are
                                    // a1 = s5 + 13040, a2 = s4 + 12728 and a3 = 278.
                                    uint _jal_target = ctx->GetU32(3);
                                    ctx->SetU64(31, 3711144ul);
                                    ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                                }

                                // Removes by moving the last element into this slot. For example,
                                // with a count of 4 and s0 = 1, the word at base + 12 (from count
                                // * 4 + base - 4) is copied to base + 4, then the count drops to
                                // 3.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))));
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));

                                // " lw v0, -4(v1)"
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294967292u)));

                                ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
                                // G is reread before the count is decremented because the method
                                // call above may alter memory it points to.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));

                                // " lw v0, 4(v1)"
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)));

                                // " addiu v0, v0, -1"
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));

                                // " sw v0, 4(v1)"
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), ctx->GetU32(2));

                                // v1 must hold G on both paths, since the loop condition reads the
                                // count from 4(v1).
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                            }

                            // " addiu s0, s0, 1"
                            ctx->SetS32(16, ctx->GetS32(16) + 1);

                            // " lw v0, 4(v1)"
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)));

                            // " slt v0, s0, v0"
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));

                            // The count is read after any removal, so the bound shrinks as entries
                            // are taken out. v0 is reloaded with G for the next pass.
                            moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                        } while (moreEntries);

                        // a0 is restored to s1 for the call that follows. The loop used a0 for
                        // other values.
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    }

                    ctx->SetU64(31, 3711228ul);

                    // " daddu s0, zero, zero"
                    ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                    // Queries the object via sub_003ACD28. s0 is cleared first, so it stays 0
                    // unless the branch below sets it.
                    sub_003ACD28(ctx, ram);

                    // Only a result of 18 leads to the second query.
                    ctx->SetS32(3, 18);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(31, 3711248ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_003ACE70(ctx, ram);
                        // s0 = 1 exactly when sub_003ACE70 returned 0, via the unsigned test v0 <
                        // 1.
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
                    }

                    // sub_0037D9C8(G, s1) is called only when the first query returned 18 and the
                    // second returned 0. a0 is loaded with G on both paths.
                    bool skipNotify = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4294940984u)));
                    if (!skipNotify)
                    {
                        ctx->SetU64(31, 3711268ul);

                        // " daddu a1, s1, zero"
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));

                        sub_0037D9C8(ctx, ram);
                    }

                    // " lw v0, 76(s1)"
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 76u)));

                    // The word at 76(s1) names a linked object. Zero skips the whole teardown of
                    // that object. v0 = 1 is then loaded for the comparison with s6.
                    bool noAttachment = ctx->GetU64(2) == ctx->GetU64(0);

                    // " addiu v0, zero, 1"
                    ctx->SetS32(2, 1);

                    if (!noAttachment)
                    {
                        // s6 holds the caller's original a1. Any value other than 1 skips the
                        // queries and goes straight to the masking step with v1 = the object's
                        // first word.
                        if (ctx->GetU64(22) != ctx->GetU64(2))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
                        }
                        else
                        {
                            // When s6 is 1, sub_003ACD28 is asked again and s0 is cleared. This
                            // time only a result of 13 leads to sub_003ACE70.
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3711300ul);

                            // " daddu s0, zero, zero"
                            ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                            sub_003ACD28(ctx, ram);

                            ctx->SetS32(3, 13);
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                ctx->SetU64(31, 3711320ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                sub_003ACE70(ctx, ram);
                                // s0 becomes s6 (which is 1 on this path) only when sub_003ACE70
                                // returned 0. Otherwise s0 stays 0 and the release steps are
                                // skipped.
                                if (ctx->GetU64(2) == 0ul) ctx->SetU64(16, ctx->GetU64(22));
                            }

                            // a1 = 4 is prepared in both cases but used only by sub_0038C890.
                            bool skipRelease = ctx->GetU64(16) == ctx->GetU64(0);

                            // " addiu a1, zero, 4"
                            ctx->SetS32(5, 4);

                            if (!skipRelease)
                            {
                                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));

                                // " daddu a2, zero, zero"
                                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                                ctx->SetU64(31, 3711348ul);

                                // " daddu a3, zero, zero"
                                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                                // Called with a0 = s1, a1 = 4, a2 = 0, a3 = 0.
                                sub_0038C890(ctx, ram);

                                // a1 becomes 0x530000 - 21480 + 468, which addresses global data
                                // passed to sub_003ABD48 together with s1 and a2 = 0.
                                ctx->SetS32(5, 5439488);

                                // " daddu a2, zero, zero"
                                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));

                                // " addiu a1, a1, -21480"
                                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -21480));

                                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3711372ul);
                                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 468));

                                sub_003ABD48(ctx, ram);

                                // The returned value is kept in a2, where it serves as the third
                                // argument to sub_00367E70 further down. Zero ends this branch.
                                ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));

                                if (ctx->GetU64(6) != ctx->GetU64(0))
                                {
                                    // " lw v1, 0(a2)"
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6))));

                                    // " sra v0, v1, 4"
                                    ctx->SetS32(2, ctx->GetS32(3) >> 4);

                                    // " andi v0, v0, 1"
                                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);

                                    // Tests bit 4 of the returned record's first word. v0 is then
                                    // replaced by its top 7 bits (word >>> 25) for the range test.
                                    bool bitUnset = ctx->GetU64(2) == ctx->GetU64(0);

                                    // " srl v0, v1, 25"
                                    ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 25));

                                    if (!bitUnset)
                                    {
                                        // " addiu v0, v0, -43"
                                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -43));

                                        // " sltiu v0, v0, 3"
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3ul ? 1 : 0));

                                        // Subtracting 43 and comparing unsigned against 3 accepts
                                        // top-bit values 43, 44 and 45. For example, 44 gives 1 <
                                        // 3 (accepted), while 42 wraps to a huge value and is
                                        // rejected. a0 starts at 0.
                                        bool outsideKind = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!outsideKind)
                                        {
                                            // " sra v0, v1, 4"
                                            ctx->SetS32(2, ctx->GetS32(3) >> 4);

                                            // " andi v0, v0, 1"
                                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);

                                            // Bit 4 is retested. Because this branch already
                                            // required it set, a0 takes s6, which is 1 here.
                                            if (ctx->GetU64(2) != 0ul) ctx->SetU64(4, ctx->GetU64(22));
                                        }

                                        // A zero a0 skips sub_00367E70. s0 gets the 0x530000 base
                                        // used for the counted structure at s0 - 26280.
                                        bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                                        ctx->SetS32(16, 5439488);
                                        if (!noTarget)
                                        {
                                            // Calls sub_00367E70 with a0 = s2 (the structure at
                                            // 0x530000 - 26280), a1 = s1, a2 = the record from
                                            // sub_003ABD48 and a3 = 0.
                                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                            ctx->SetS32(18, unchecked(ctx->GetS32(16) + -26280));
                                            ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 3711460ul);
                                            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));

                                            sub_00367E70(ctx, ram);

                                            // " lw v0, -24536(s0)"
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4294941016u)));

                                            // The word read here is at s0 - 26280, the same
                                            // address as s2, so it is word 0 of that structure. It
                                            // is treated as a signed count. Zero or below means
                                            // nothing to pop.
                                            bool nonePending = ctx->GetS64(2) <= 0L;

                                            // " sll v0, v0, 2"
                                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));

                                            // The base is at 8(s2). The top element lies at base +
                                            // count * 4 - 4. For example, a count of 3 reads base
                                            // + 8.
                                            if (!nonePending)
                                            {
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 8u)));
                                                ctx->SetS32(5, 5111808);
                                                ctx->SetS32(6, 5111808);

                                                // " addu v0, v0, v1"
                                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));

                                                // " addiu a1, a1, 12568"
                                                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 12568));

                                                // " lw t0, -4(v0)"
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967292u)));

                                                // " addiu a2, a2, 12408"
                                                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 12408));

                                                // " addiu a3, zero, 160"
                                                ctx->SetS32(7, 160);

                                                // The top element t0 supplies its table at 8, with
                                                // adjustment at +16 and target at +20. The call also
                                                // gets a1 = 0x4E0000 + 12568, a2 = 0x4E0000 + 12408
                                                // and a3 = 160.
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));
                                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));

                                                {
                                                    // After the method returns, the count at s0 - 26280
                                                    // is decremented, popping the element that was
                                                    // called.
                                                    uint _jal_target = ctx->GetU32(3);
                                                    ctx->SetU64(31, 3711524ul);
                                                    ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                                                    RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                                                }

                                                // " lw v0, -24536(s0)"
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4294941016u)));

                                                // " addiu v0, v0, -1"
                                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));

                                                // " sw v0, -24536(s0)"
                                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4294941016u), ctx->GetU32(2));
                                            }
                                        }
                                    }
                                }
                            }

                            // Both paths reach the masking step with v1 = the object's first word.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
                        }

                        // lui sign-extends 0xFF03 to -16580608, and the ori gives the mask
                        // 0xFF03FFFF. ANDing it with the first word clears bits 18 through 23
                        // before the word is stored back.
                        ctx->SetS32(2, -16580608);

                        // " ori v0, v0, 65535"
                        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);

                        // " lw a1, 76(s1)"
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 76u)));

                        // " and v1, v1, v0"
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));

                        // " sw v1, 0(s1)"
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(3));

                        // The linked object at 76(s1) has its table at offset 20, unlike the table
                        // at 8 used elsewhere. This call takes the adjustment at +8 and the target
                        // at +12.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 20u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));

                        {
                            uint _jal_target = ctx->GetU32(3);
                            ctx->SetU64(31, 3711580ul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                        }

                        // " lw a1, 76(s1)"
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 76u)));

                        // 76(s1) is reread after the first call. The second method uses the
                        // adjustment at +24 and the target at +28 of the same table.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 20u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 24u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 28u)));

                        {
                            uint _jal_target = ctx->GetU32(3);
                            ctx->SetU64(31, 3711604ul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                        }

                        // Reread a third time because the calls above may have cleared the link.
                        // The final method call is made only if it is still nonzero.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 76u)));
                        bool attachmentGone = ctx->GetU64(6) == ctx->GetU64(0);

                        // " addiu a1, zero, 3"
                        ctx->SetS32(5, 3);

                        if (!attachmentGone)
                        {
                            // Uses the table's adjustment at +16 and target at +20, with a1 = 3.
                            // Afterwards the link at 76(s1) is zeroed whether or not this call
                            // happened.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 20u)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u)));

                            {
                                uint _jal_target = ctx->GetU32(3);
                                ctx->SetU64(31, 3711636ul);
                                ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                            }
                        }

                        // " sw zero, 76(s1)"
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 76u), ctx->GetU32(0));
                    }

                    // -131072 | 65535 gives the mask 0xFFFEFFFF, so bit 16 of the word at 92(s1)
                    // is cleared before it is written back.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 92u)));
                    ctx->SetS32(2, -131072);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 92u), ctx->GetU32(3));
                    // The object's own table at 8(s1) gives the adjustment at +56 and the target
                    // at +60 for a final method call with a1 = 0.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 56u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 60u)));

                    {
                        // The return address and a0 follow delay-slot order. s0 is restored after
                        // this, since the body used it as scratch.
                        uint _jal_target = ctx->GetU32(2);
                        ctx->SetU64(31, 3711684ul);
                        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_jal_target, ctx, ram);
                    }

                    // " lq s0, 112(sp)"
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
                }
            }

            // " lq s1, 96(sp)"
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));

            // " lq s2, 80(sp)"
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));

            // " lq s3, 64(sp)"
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));

            // " lq s4, 48(sp)"
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));

            // " lq s5, 32(sp)"
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));

            // " lq s6, 16(sp)"
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));

            // " ld ra, 0(sp)"
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));

            // " addiu sp, sp, 128"
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));

            // ra was reloaded from the frame and sp restored, so the dispatcher receives the
            // caller's return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
