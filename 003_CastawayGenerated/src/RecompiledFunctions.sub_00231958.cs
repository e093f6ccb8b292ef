/*
 * Checks something about the object in argument register 4, using a case selector read from the
 * record in register 6, and returns the result in r2. It saves r16–r18 and r31 in an 80-byte stack
 * frame, then calls sub_00235968, which is given a pointer to a 16-bit slot at sp+0 that starts as
 * -1. If that call returns -1, the routine returns -1. Otherwise the signed halfword at r6+4 picks
 * one of six jump-table entries. Each known target looks up an entry using the 16-bit slot and
 * reduces it to 1, 0 or -1. Every known path ends at the shared restore sequence and OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Arguments arrive in r4 (the object, kept in r16) and r6 (the record, kept in r17). r2
        /// carries the result, and the frame layout is fixed. Callers see 1 or 0 for a finished
        /// check, -1 for the early failure, and 0 when the selector is out of range.
        /// </summary>
        public static unsafe void sub_00231958(CpuContext* ctx, byte* ram) {
            // The dispatcher gets first chance at this entry address. When it handles the call,
            // nothing here runs, not even the stack adjustment.
            if (RuntimeDispatcher.CheckEntry(0x231958U, ctx, ram)) return;
            // The callee gets r4 unchanged, r5 and r6 from the record's halfwords at +2 and +0,
            // r7, r8 and r10 as zero, and r9 pointing at the slot. Every later case reads sp+0
            // again after this call. If the slot is never written, those cases see -1.
            ctx->SetS32(29, ctx->GetS32(29) + -80); ctx->SetS32(2, -1); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16)); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17)); ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18)); ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31)); ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0)); ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2U)); ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0U)); ctx->SetU64(31, (ulong)0x231998U); Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0U, (ushort)ctx->GetU32(2)); sub_00235968(ctx, ram); ctx->SetS32(3, -1); if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
                // The selector is sign-extended, so a stored 0xFFFF becomes -1 here.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4U));
                // The compare is unsigned on 64 bits, so negative selectors become huge and fail
                // just like values of 6 or more. Only 0 through 5 reach the table.
                ctx->SetU64(2, (ctx->GetU64(3) < 6 ? 1UL : 0UL)); bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, 0x4C0000);
                if (!outOfRange) {
                    // The table base is 0x4C0000 - 0x5560 = 0x4BAAA0, with one 32-bit word per
                    // selector. For example, selector 3 reads the word at 0x4BAAAC.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2); ctx->SetS32(2, ctx->GetS32(2) + -0x5560); ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U)); uint dispatchTarget = ctx->GetU32(4);
                    // Only five target addresses are handled inline. Any other word read from the
                    // table goes to the default branch.
                    switch (dispatchTarget) {
                        case 0x2319D0U: {
                            // The lookup gets the word at object+180 in r4 and the stack slot in
                            // r5. A zero result means nothing was found.
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U)); ctx->SetU64(31, (ulong)0x2319DCU); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180U)); sub_00255750(ctx, ram); ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noObject = ctx->GetU64(5) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (noObject) break;
                            // The found object holds a table pointer at +0x50. That table gives a
                            // signed halfword offset at +0x10, which is added to the object to
                            // form r4, and a function address at +0x14. The call's result replaces
                            // r16, which is safe because r16 is restored from the frame on exit.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x50U)); ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10U)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14U)); uint handler = ctx->GetU32(2); ctx->SetU64(31, (ulong)0x2319FCU); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(handler, ctx, ram); ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noResult = ctx->GetU64(16) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (noResult) break;
                            // Whatever sub_00177FC8 returns becomes r4 for sub_00177F18. The word
                            // at 0x514EA4 must equal the indirect call's result, or the case
                            // yields 0.
                            ctx->SetU64(31, (ulong)0x231A10U); sub_00177FC8(ctx, ram); ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); ctx->SetS32(2, 0x510000); ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4EA4U));
                            bool mismatch = !(ctx->GetU64(3) == ctx->GetU64(16)); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (mismatch) break;
                            // sub_00177F18 is called with r5 and r6 zero. A null result ends the
                            // case with 0.
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); ctx->SetU64(31, (ulong)0x231A30U); ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); sub_00177F18(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); break;
                            }
                            // The result is inverted: 1 when the word at +140 is zero, and 0
                            // otherwise.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140U));
                            bool isSet = !(ctx->GetU64(2) == ctx->GetU64(0)); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!isSet) {
                                ctx->SetS32(2, 1);
                            }
                            break;
                        }
                        case 0x231A40U: {
                            // This is the same lookup as the first case, but only presence
                            // matters: 1 if found, 0 if not.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180U)); ctx->SetU64(31, (ulong)0x231A4CU); ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U)); sub_00255750(ctx, ram);
                            bool isNull = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, 1);
                            if (isNull) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            break;
                        }
                        case 0x231A54U: {
                            // A null result from the lookup gives 0 before any field is read
                            // through it.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180U)); ctx->SetU64(31, (ulong)0x231A60U); ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U)); sub_00255750(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); break;
                            }
                            // XOR with 2 gives zero only when the halfword at +18 of the object at
                            // +232 equals 2. So the result is 1 exactly for that value.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232U)); ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18U)); ctx->SetU64(2, ctx->GetU64(2) ^ 2);
                            bool isSet = !(ctx->GetU64(2) == ctx->GetU64(0)); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!isSet) {
                                ctx->SetS32(2, 1);
                            }
                            break;
                        }
                        case 0x231A84U: {
                            // The slot is used as a 1-based index into a list. The list header is
                            // at 0x510000 + 0xFFFFA6AC, which wraps in 32 bits to 0x50A6AC. An
                            // index of zero or less skips the bounds check and yields 0.
                            ctx->SetS32(2, 0x510000); ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U)); bool notPositive = ctx->GetS64(3) <= 0L; ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACU)); bool inRange = false;
                            if (!notPositive) {
                                // Count is (end - begin) >> 2 words. With begin 0x1000 and end
                                // 0x100C the count is 3, so index 3 passes, while index 4 fails
                                // because 3 < 4.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U)); ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); ctx->SetS32(2, ctx->GetS32(2) >> 2); ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL)); bool indexValid = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, ctx->GetS32(3) + -1);
                                if (indexValid) inRange = true;
                            }
                            if (inRange) {
                                // Index 3 in that example reads the word at 0x1000 + 2*4 = 0x1008.
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2); ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
                            }
                            else {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            // A non-zero list entry gives 1. A zero entry, or an index out of
                            // range, gives 0.
                            bool isNull = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, 1);
                            if (isNull) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            break;
                        }
                        case 0x231AD4U: {
                            // The halfword at object+114 is zero-extended before 1 is subtracted.
                            // A value of 0 wraps to a huge unsigned number, so only 1 through 9
                            // count as valid. r17 is set to zero to serve as the clearing value
                            // below.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 114U)); ctx->SetS32(2, ctx->GetS32(3) + -1); ctx->SetU64(2, (ctx->GetU64(2) < 9 ? 1UL : 0UL)); bool validState = !(ctx->GetU64(2) == ctx->GetU64(0)); ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!validState) {
                                // For an invalid value, it writes 1 to the word at 0x50A900 and
                                // stores 20 at object+0x48. It then calls through the object's own
                                // table at +0x50, using offset +0x38 and target +0x3C, with r5 =
                                // 20, and returns -1.
                                ctx->SetS32(4, 0x510000); ctx->SetS32(2, 1); Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFA900U, ctx->GetU32(2)); ctx->SetS32(3, 20); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50U)); ctx->SetS32(5, 20); Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x48U, (ushort)ctx->GetU32(3)); ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x38U)); ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x3CU)); uint resetHandler = ctx->GetU32(3); ctx->SetU64(31, (ulong)0x231B14U); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(resetHandler, ctx, ram); ctx->SetS32(2, -1);
                                break;
                            }
                            // The shift pair sign-extends the low 16 bits. Since the value is 1
                            // through 9 here, r18 simply keeps it for sub_00202120 later.
                            ctx->SetS32(2, (int)ctx->GetU32(3) << 16); ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U)); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180U)); ctx->SetU64(31, (ulong)0x231B34U); ctx->SetS32(18, ctx->GetS32(2) >> 16); sub_00255750(ctx, ram); ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(5) == ctx->GetU64(0)) {
                                // When the lookup finds nothing, object+114 is cleared to zero.
                                // The case still returns 1.
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 114U, (ushort)ctx->GetU32(17));
                            }
                            else {
                                // This uses the same indirect-call pattern as the first case,
                                // through the table of the object that was found.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x50U)); ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10U)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14U)); uint lookup = ctx->GetU32(2); ctx->SetU64(31, (ulong)0x231B54U); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(lookup, ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 114U, (ushort)ctx->GetU32(17));
                                }
                                else {
                                    // The halfword at +1376 of the call's result is a 1-based
                                    // index into the same list at 0x50A6AC. The bounds rules are
                                    // the same as in the fourth case.
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376U)); ctx->SetS32(2, 0x510000); bool noIndex = ctx->GetS64(3) <= 0L; ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACU)); bool hasEntry = false;
                                    if (!noIndex) {
                                        // Unlike the fourth case, the index is decremented only
                                        // after the bounds check passes.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U)); ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); ctx->SetS32(2, ctx->GetS32(2) >> 2); ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL));
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                            ctx->SetS32(2, ctx->GetS32(3) + -1); hasEntry = true;
                                        }
                                    }
                                    if (hasEntry) {
                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2)); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
                                    }
                                    else {
                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    // sub_00202120 gets the list entry (or 0), the saved value
                                    // from +114, and zero. Only the low 16 bits of its result are
                                    // written back to +114.
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); ctx->SetU64(31, (ulong)0x231BA8U); ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); sub_00202120(ctx, ram); ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 114U, (ushort)ctx->GetU32(17));
                                }
                            }
                            // Every valid-state path in this case returns 1, whether or not +114
                            // was cleared or updated.
                            ctx->SetS32(2, 1);
                            break;
                        }
                        case 0x231BB8U: {
                            // This matches the first case up to the sub_00177F18 call, including
                            // the check against the word at 0x514EA4.
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0U)); ctx->SetU64(31, (ulong)0x231BC4U); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180U)); sub_00255750(ctx, ram); ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noObject = ctx->GetU64(5) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (noObject) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x50U)); ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10U)); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14U)); uint handler = ctx->GetU32(2); ctx->SetU64(31, (ulong)0x231BE4U); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(handler, ctx, ram); ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noResult = ctx->GetU64(16) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (noResult) break;
                            ctx->SetU64(31, (ulong)0x231BF8U); sub_00177FC8(ctx, ram); ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); ctx->SetS32(2, 0x510000); ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4EA4U));
                            if (!(ctx->GetU64(3) == ctx->GetU64(16))) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); break;
                            }
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); ctx->SetU64(31, (ulong)0x231C18U); ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); sub_00177F18(ctx, ram); ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            // This is the reverse of the first case's ending: a null result from
                            // sub_00177F18 gives 1, and any entry gives 0.
                            bool noEntry = ctx->GetU64(3) == ctx->GetU64(0); ctx->SetS32(2, 1);
                            if (!noEntry) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            break;
                        }
                        default: {
                            // An unknown table word passes control to that address. This method
                            // then returns without running the restore sequence at the end.
                            RuntimeDispatcher.JumpIndirect(dispatchTarget, ctx, ram); return;
                        }
                    }
                }
                else {
                    // Selectors outside 0 through 5 return 0 without any lookup.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            else {
                // This is the early-failure path, taken when sub_00235968 returned -1.
                ctx->SetS32(2, -1);
            }
            // The registers are restored from the same offsets used when they were saved. The 80
            // bytes are released before the return through the restored r31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U)); ctx->SetS32(29, ctx->GetS32(29) + 80); RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
