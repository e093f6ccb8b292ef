/*
 * Takes an object pointer in register 4, fills a stack-held list through two helper calls, then
 * picks an action by how many list entries pass a flag test. A 112-byte frame saves registers
 * 16–20 and 31 and holds a three-word record at the stack pointer, set to 0, 0 and 1. sub_003DD0C0
 * receives that record before the list is built and again on each path out. A list whose first two
 * words are equal goes straight to sub_0015BB18. Otherwise a method found through the object's
 * table at +104 is called, and the entries passing the test are counted when the word at
 * object+524 is set.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0015B990(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled this entry, the body is skipped and no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(1423760u, ctx, ram))
        {
            return;
        }

        // Register 29 is the stack pointer, and the add of 112 near the end releases this frame,
        // so the two amounts must stay equal.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // Register 19 keeps the object across the calls below, after the caller's value was saved
        // at sp+48. Register 0 reads as zero, so adding it is a plain copy.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // The words at sp+8, sp+4 and sp+0 become 1, 0 and 0, forming the record whose address
        // goes to sub_003DD0C0 and, as the third argument, to sub_00337308.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // Register 31 gets a return address before each direct call; the caller's value saved at
        // sp+16 is reloaded for OnReturn.
        ctx->SetU64(31, 1423816ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 1);
        // Loads a pointer from a fixed global slot; its word at +4 becomes the first argument to
        // sub_00337308, with 1 as the second.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1423840ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        sub_00337308(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // A zero first word means the list is empty, and only the closing sub_003DD0C0 call runs.
        bool beq_1423852 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        bool epilogueDone = false;
        if (!beq_1423852)
        {
            // Compares against the word at sp+4 read before this reload; when both words match,
            // the single entry is handled below.
            bool bnel_1423860 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!bnel_1423860)
            {
                // Follows the entry to its pointer at +912 and that pointer's signed halfword at
                // +192, which goes with the object to sub_0015BB18.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 912u));
                ctx->SetU64(31, 1423880ul);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                sub_0015BB18(ctx, ram);
            }
            else
            {
                bool bnel_1423888 = ctx->GetU64(2) != ctx->GetU64(0);
                if (bnel_1423888)
                {
                    // The pointer at object+104 gives a table: its signed halfword at +128 is
                    // added to the object pointer to form the argument, and its word at +132 is
                    // the function called indirectly.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
                    uint callTargetLow = ctx->GetU32(3);
                    ctx->SetU64(31, 1423916ul);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTargetLow, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 524u));
                    // A zero word at object+524 skips the count and goes to sub_002DBD78.
                    bool beq_1423928 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!beq_1423928)
                    {
                        // Register 18 counts passing entries and register 20 keeps the +912
                        // pointer of the last one; both start at zero.
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool beq_1423940 = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!beq_1423940)
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            // Walks the list: each node's first word is its entry and its word at
                            // +8 is the next node, ending at zero.
                            while (true)
                            {
                                bool bnel_1423948 = ctx->GetU64(16) != ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                if (bnel_1423948)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912u));
                                }

                                // An entry that is zero, or has no +912 pointer, fails the test
                                // without calling sub_00215868.
                                bool bnel_1423952 = ctx->GetU64(4) != ctx->GetU64(0);
                                ctx->SetS32(4, ctx->GetS32(4) + 132);
                                if (!bnel_1423952)
                                {
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetU64(31, 1423980ul);
                                    ctx->SetS32(5, 43);
                                    // Called with the +912 pointer plus 132 and the value 43; the
                                    // halfword at the returned address decides the test.
                                    sub_00215868(ctx, ram);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                    // Shift, xor and mask leave 1 when bit 5 is clear: 0x40 gives
                                    // 2, then 3, then 1 (passes); 0x20 gives 1, then 0, then 0
                                    // (fails).
                                    ctx->SetS32(3, (int)(ctx->GetU32(3) >>> 5));
                                    ctx->SetU64(3, ctx->GetU64(3) ^ 1ul);
                                    ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                                }

                                bool beq_1423972 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                if (!beq_1423972)
                                {
                                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912u));
                                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                                }

                                if (ctx->GetU64(17) != ctx->GetU64(0)) {
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    continue;
                                }

                                break;
                            }
                        }

                        bool beq_1423996 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        // Register 2 holds 1 for this compare, so the branch below handles counts
                        // of exactly 0 or 1; larger counts fall through to sub_002DBD78.
                        bool beql_1424000 = ctx->GetU64(18) != ctx->GetU64(2);
                        if (beq_1423996 || !beql_1424000)
                        {
                            if (!beq_1423996)
                            {
                                bool beq_1424012 = ctx->GetU64(20) == ctx->GetU64(0);
                                if (!beq_1424012)
                                {
                                    // A single passing entry goes to sub_0015BB18 the same way as
                                    // the single-entry list above.
                                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 192u));
                                    ctx->SetU64(31, 1424084ul);
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    sub_0015BB18(ctx, ram);
                                }
                            }
                            else
                            {
                                // With no passing entry, sub_002E90C0 receives a constant built
                                // from an upper and a lower part.
                                ctx->SetS32(4, 1848049664);
                                ctx->SetU64(31, 1424056ul);
                                ctx->SetU64(4, ctx->GetU64(4) | 30903ul);
                                sub_002E90C0(ctx, ram);
                            }

                            ctx->SetU64(31, 1424092ul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_003DD0C0(ctx, ram);
                            // Register 16 is restored here because the shared exit below skips its
                            // own restore once epilogueDone is set.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                            epilogueDone = true;
                        }
                    }

                    if (!epilogueDone)
                    {
                        ctx->SetU64(31, 1424108ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // Runs when object+524 is zero or when two or more entries passed.
                        sub_002DBD78(ctx, ram);
                    }
                }
            }
        }

        if (!epilogueDone)
        {
            // Shared exit: the record goes back to sub_003DD0C0, then the saved registers, return
            // address and frame are restored before OnReturn.
            ctx->SetU64(31, 1424116ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DD0C0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
