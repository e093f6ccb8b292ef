/*
 * Handles one update of an object whose address arrives in register 4 and is kept in register 17.
 * It picks a path from the 32-bit state word at offset 412 of that object, and from whether
 * register 5 is zero. State 2 empties two pointer tables indexed by the word at offset 204, clears
 * that index's bit in the flag word at offset 256, and scans for a new index. It then counts the
 * entries that still return nonzero and writes 3 or 1 to offset 1220. States 1 and 3 run their own
 * call sequences, and every other state clears offset 260 and goes through sub_00293598. Registers
 * 16 to 19 and 31 are saved in an 80-byte stack frame and restored on every path before returning.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Uses the MIPS register convention: registers 4 to 8 carry call arguments, register 2
        /// carries results back, register 29 is the stack pointer and register 0 is the zero source
        /// that every "is zero" test compares against.
        /// </summary>
        public static unsafe void sub_00285098(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the function leaves before the stack
            // frame is built, so no register is saved or changed here.
            if (RuntimeDispatcher.CheckEntry(0x285098u, ctx, ram))
            {
                return;
            }

            // Frame layout: register 31 at offset 0, then 128-bit saves of register 19 at 16, 18
            // at 32, 17 at 48 and 16 at 64; the epilogue reads the same offsets back.
            ctx->SetS32(29, ctx->GetS32(29) - 80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            // Adding register 0 is a plain copy, so register 17 keeps the object pointer across
            // all later calls, which overwrite register 4.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // Register 19 holds 2 for the state comparison below; the state 1 path later stores
            // this same value to 0x490000 + 10504.
            ctx->SetS32(19, 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 412u));
            bool isStateTwo = ctx->GetU64(3) == ctx->GetU64(19);
            // Signed compare: a negative state also counts as below three.
            ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1ul : 0ul);

            bool resetBeforeReturn = false;
            bool reloadSavedQ16 = false;

            if (!isStateTwo)
            {
                // Register 2 is set to 1 after the test has been taken, so the equality check
                // inside compares the state with 1.
                bool isBelowThree = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (isBelowThree)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        // State 1 with a nonzero second argument clears offset 260, resets through
                        // sub_00293598 and makes sure bit 14 of the flag word is set.
                        if (ctx->GetU64(5) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 260u, ctx->GetU32(0));

                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x285184ul);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00293598(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(17) + 256);
                            ctx->SetU64(31, 0x285190ul);
                            ctx->SetS32(5, 14);
                            // Passes the address of the flag word at offset 256 and the number 14;
                            // a zero result leads to the OR below.
                            sub_001249A0(ctx, ram);
                            bool flagAlreadySet = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, 0x4C0000);
                            if (!flagAlreadySet)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                                // 16384 is 1 << 14, so only bit 14 of the word at offset 256 is
                                // set, and only when the call above returned zero.
                                ctx->SetU64(2, ctx->GetU64(2) | 16384ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
                            }
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(4) + 24008);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2851BCul);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            // All four argument registers after register 4 are zero, and register
                            // 4 is 0x4C0000 + 24008.
                            sub_00279D38(ctx, ram);
                            // This path skips the shared reload at the end, so register 16 is
                            // restored from its stack slot here.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        }
                        else
                        {
                            ctx->SetS32(2, 0x510000);
                            ctx->SetS32(18, 0x510000);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19548u));
                            ctx->SetU64(31, 0x28510Cul);
                            // The unsigned offset wraps in 32 bits: 4294944428 is 2^32 - 22868, so
                            // this reads the word 22868 bytes below 0x510000.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
                            sub_002517A8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            // A zero result from sub_002517A8 skips the indirect call and its
                            // follow-ups, and the flag word is read directly.
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                            }
                            else
                            {
                                // Reads the first word of the returned object, then a signed
                                // 16-bit adjustment at +184 and a call target at +188 from the
                                // record it points to.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                                uint handler = ctx->GetU32(2);
                                ctx->SetU64(31, 0x28512Cul);
                                // The target is called with register 4 equal to the object address
                                // plus that adjustment.
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x285138ul);
                                ctx->SetS32(5, 1);
                                // The value the handler left in register 2 becomes the first
                                // argument here, with 1 as the second.
                                sub_0032C218(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
                                ctx->SetU64(31, 0x285144ul);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                // Called with the word at 0x510000 - 22868 and the object from
                                // sub_002517A8.
                                sub_002054F8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                            }
                            ctx->SetS32(2, -65536);
                            // -65536 is 0xFFFF0000; ORing 0x7FFF gives 0xFFFF7FFF, a mask that
                            // clears only bit 15 (32768).
                            ctx->SetU64(2, ctx->GetU64(2) | 32767ul);
                            ctx->SetS32(4, 4);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                            // Offset 260 gets 4 and the flag word gets bit 15 cleared, both before
                            // the reset call sees the object.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 260u, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(3));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x28516Cul);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00293598(ctx, ram);
                            ctx->SetS32(2, 0x490000);
                            // Stores 2, taken from register 19, to 0x490000 + 10504.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(19));
                            reloadSavedQ16 = true;
                        }
                    }
                    else
                    {
                        // States 0 and below clear offset 260 and go through the shared reset at
                        // the end.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 260u, ctx->GetU32(0));
                        resetBeforeReturn = true;
                    }
                }
                else
                {
                    ctx->SetS32(2, 3);
                    // Register 2 was set to 3 just before, so only state 3 enters; larger states
                    // take the reset path.
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        bool hasArgument = ctx->GetU64(5) != ctx->GetU64(0);
                        // Register 2 = 7 is used only by the nonzero-argument branch, which stores
                        // it to offset 1220.
                        ctx->SetS32(2, 7);
                        if (!hasArgument)
                        {
                            ctx->SetU64(31, 0x2853B0ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_002844D0(ctx, ram);
                            ctx->SetS32(4, 0x510000);
                            ctx->SetS32(5, 33);
                            ctx->SetS32(2, 1);
                            ctx->SetS32(3, 0x490000);
                            // Writes 1 to 0x510000 + 20272 and 33 to 0x490000 + 10504, then calls
                            // sub_00293560 with the object and 4.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20272u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10504u, ctx->GetU32(5));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2853D4ul);
                            ctx->SetS32(5, 4);
                            sub_00293560(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2853E8ul);
                            // The store to offset 1220 comes before sub_00293508 runs, so that
                            // call sees the new value.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1220u, ctx->GetU32(2));
                            sub_00293508(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        }
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 260u, ctx->GetU32(0));
                        resetBeforeReturn = true;
                    }
                }
            }
            else
            {
                // State 2 with a zero second argument runs the full slot rotation; a nonzero
                // argument only calls sub_00293508 before the shared counting loop.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    // Registers 16 and 18 both hold the address of the sub-structure at offset
                    // 144, which is also the first argument of the two calls below.
                    ctx->SetS32(16, ctx->GetS32(17) + 144);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The index at offset 204 is scaled by 4 and added to the table base at offset
                    // 196. For example, index 3 reads the word at base + 12.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x2851F0ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_00142D38(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Same lookup in the second table, whose base is at offset 200, using the same
                    // index.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x28520Cul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_00142D38(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // The slot is read again after the calls, because the value passed above may
                    // have changed since then.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool firstSlotEmpty = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!firstSlotEmpty)
                    {
                        // A nonzero slot is an object: its word at +4 points to a record with a
                        // signed 16-bit adjustment at +8 and a target at +12, called with register
                        // 4 = object + adjustment and register 5 = 3.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint firstHandler = ctx->GetU32(3);
                        ctx->SetU64(31, 0x28523Cul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // The first table's slot is zeroed whether or not a handler ran; the second
                    // table gets the same treatment below.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    bool secondSlotEmpty = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!secondSlotEmpty)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint secondHandler = ctx->GetU32(3);
                        ctx->SetU64(31, 0x285280ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    ctx->SetS32(5, 0x490000);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                    // Register 19 now holds 0x490000 for the rest of the path, and the count word
                    // at 10180 is read through it.
                    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(6, 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10180u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                    // A zero count raises break 7 first; the division below still runs and
                    // produces the fallback values.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    // Register 16 starts at count - 1 and becomes the first index the search
                    // tries.
                    ctx->SetS32(16, ctx->GetS32(2) - 1);
                    uint slotIndex = ctx->GetU32(4);
                    uint slotCount = ctx->GetU32(2);
                    // Mirrors the MIPS div result: LO gets the quotient and HI the remainder, and
                    // a zero divisor gives LO = all ones and HI = the dividend.
                    if (slotCount == 0u)
                    {
                        ctx->LO = ulong.MaxValue;
                        ctx->HI = (ulong)(int)slotIndex;
                    }
                    else
                    {
                        ctx->LO = (ulong)(int)(slotIndex / slotCount);
                        ctx->HI = (ulong)(int)(slotIndex % slotCount);
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                    ctx->SetU64(5, ctx->HI);
                    // Builds 1 << (index mod count) and inverts it. For example, index 5 with
                    // count 4 gives remainder 1, mask ~2, which clears bit 1 of the flag word.
                    ctx->SetS32(6, (int)ctx->GetU32(6) << ((int)ctx->GetU32(5) & 31));
                    ctx->SetU64(6, ~(ctx->GetU64(0) | ctx->GetU64(6)));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    // A count of 0 or less makes count - 1 negative, so the search is skipped and
                    // index 0 is used.
                    bool noCandidates = ctx->GetS64(16) < 0L;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(3));
                    bool freeSlotFound = false;
                    if (!noCandidates)
                    {
                        // Searches downward from count - 1, calling sub_001249A0 on the flag word
                        // with each candidate mod count, and stops at the first nonzero result.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                        bool keepSearching;
                        do
                        {
                            ctx->SetS32(4, ctx->GetS32(17) + 256);
                            uint candidate = ctx->GetU32(16);
                            uint candidateCount = ctx->GetU32(2);
                            if (candidateCount == 0u)
                            {
                                ctx->LO = ulong.MaxValue;
                                ctx->HI = (ulong)(int)candidate;
                            }
                            else
                            {
                                ctx->LO = (ulong)(int)(candidate / candidateCount);
                                ctx->HI = (ulong)(int)(candidate % candidateCount);
                            }
                            // The zero check on the count runs after the division, so break 7
                            // comes after LO and HI are already set.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                RuntimeDispatcher.Break(ctx, ram, 7u);
                            }
                            ctx->SetU64(5, ctx->HI);
                            ctx->SetU64(31, 0x2852F4ul);
                            sub_001249A0(ctx, ram);
                            bool isFree = ctx->GetU64(2) != ctx->GetU64(0);
                            // Register 5 gets the unreduced candidate before the test, so a hit
                            // keeps that index.
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            if (isFree)
                            {
                                freeSlotFound = true;
                                break;
                            }
                            // After candidate 0 fails, the counter drops to -1 and the loop ends;
                            // the count is read again for the next pass.
                            ctx->SetS32(16, ctx->GetS32(16) - 1);
                            keepSearching = ctx->GetS64(16) >= 0L;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                        } while (keepSearching);
                    }
                    // With no hit, index 0 is chosen.
                    if (!freeSlotFound)
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                    // The chosen index replaces offset 204, and its entry from the table at 196 is
                    // stored at offset 16 of the sub-structure at 144 before sub_00293508 runs.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204u, ctx->GetU32(5));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(31, 0x28532Cul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(5));
                    sub_00293508(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                }
                else
                {
                    ctx->SetU64(31, 0x28533Cul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00293508(ctx, ram);
                    ctx->SetS32(19, 0x490000);
                    // Both state 2 branches leave register 19 = 0x490000 and register 2 = the
                    // count, which the counting loop below needs.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                }

                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                bool noEntries = ctx->GetS64(2) <= 0L;
                // Register 18 is the entry index and register 16 the running total, both starting
                // at zero.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noEntries)
                {
                    bool moreEntries;
                    do
                    {
                        // The count is read again on every pass, so if it changes during a call
                        // the loop bound follows it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                        ctx->SetS32(4, ctx->GetS32(17) + 256);
                        uint entry = ctx->GetU32(18);
                        uint entryCount = ctx->GetU32(2);
                        if (entryCount == 0u)
                        {
                            ctx->LO = ulong.MaxValue;
                            ctx->HI = (ulong)(int)entry;
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(entry / entryCount);
                            ctx->HI = (ulong)(int)(entry % entryCount);
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            RuntimeDispatcher.Break(ctx, ram, 7u);
                        }
                        ctx->SetU64(5, ctx->HI);
                        ctx->SetU64(31, 0x285370ul);
                        // The index is incremented before the call, but register 5 already holds
                        // the old index mod count, so entries 0 to count - 1 are checked.
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        sub_001249A0(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                        ctx->SetS32(3, ctx->GetS32(16) + 1);
                        // The loop continues while the incremented index is below the freshly read
                        // count.
                        ctx->SetU64(4, ctx->GetS64(18) < ctx->GetS64(4) ? 1ul : 0ul);
                        moreEntries = ctx->GetU64(4) != ctx->GetU64(0);
                        // The total rises only when the call returned nonzero. For example, count
                        // 3 with results 1, 0, 1 gives a total of 2.
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(16, ctx->GetU64(3));
                        }
                    } while (moreEntries);
                }

                bool anyFlagSet = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetS32(2, 3);
                // Offset 1220 becomes 3 if at least one entry gave a nonzero result, and 1
                // otherwise, including when the count is zero.
                if (!anyFlagSet)
                {
                    ctx->SetS32(2, 1);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1220u, ctx->GetU32(2));
                reloadSavedQ16 = true;
            }

            // The reset paths call sub_00293598 with the object and a zero second argument, like
            // the state 1 paths do.
            if (resetBeforeReturn)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2853FCul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00293598(ctx, ram);
            }
            // Paths that already reloaded register 16 leave both flags false and skip this.
            if (resetBeforeReturn || reloadSavedQ16)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            // Restores registers 17 to 19 and 31 and pops the 80-byte frame, so the caller gets
            // back its saved values.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Hands control back through the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
