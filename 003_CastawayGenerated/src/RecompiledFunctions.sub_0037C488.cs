/*
 * Runs one guest routine against an emulated register context and RAM, in two passes over a
 * structure whose address arrives in $a0 and stays in $s3 throughout. The first pass walks the
 * 16-byte entries at [s3+36], with [s3+32] as the count. For each entry it searches an 8-byte pair
 * list through repeated calls to sub_0047C808, takes a word from a lookup array on the first zero
 * result, and stores that word, or 0, into the word table at [s3+16]. The second pass then visits
 * the same word table, with [s3+12] as the count, so it sees the slots the first pass filled. For
 * each non-null object it dispatches on the kind word at offset 0: it rewrites the object's index
 * fields into the table words they name, or for kind 7 calls a function pointer through the
 * dispatcher. $s0-$s7 and $ra are kept in a 144-byte stack frame and restored before OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx carries the guest registers and ram the guest memory. Inputs come only through $a0 and
    /// $a2, and every result is written to memory reachable from $a0 rather than returned.
    /// </summary>
    public static unsafe void sub_0037C488(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns before any frame is built, so nothing
        // needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(3654792u, ctx, ram)) return;
        // Frame layout: $ra (8 bytes) at sp+0, then $s7, $s6, $s5, $s4, $s3, $s2, $s1, $s0 as
        // 128-bit values at 16, 32, 48, 64, 80, 96, 112 and 128. The last slot ends exactly at
        // 144. Each Write128 offset here must match the Read128 offset for the same register in
        // the epilogue.
        ctx->SetS32(RegisterNames.GetIndex("$sp"), ctx->GetS32(RegisterNames.GetIndex("$sp")) + -144);
        // $a1 starts at 0 and serves as the entry index i of the first pass.
        ctx->SetU64(RegisterNames.GetIndex("$a1"), ctx->GetU64(RegisterNames.GetIndex("$zero")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
        // $s3 and $s7 are saved before they are overwritten below. The saves may be reordered, but
        // each must come before the register's first reuse.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 80u, ctx->GetVec(RegisterNames.GetIndex("$s3")));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 16u, ctx->GetVec(RegisterNames.GetIndex("$s7")));
        // $s3 keeps the structure pointer for the whole method. Every count and table below is
        // reread through it, so it must not be reused for anything else.
        ctx->SetU64(RegisterNames.GetIndex("$s3"), ctx->GetU64(RegisterNames.GetIndex("$a0")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 128u, ctx->GetVec(RegisterNames.GetIndex("$s0")));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 112u, ctx->GetVec(RegisterNames.GetIndex("$s1")));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 96u, ctx->GetVec(RegisterNames.GetIndex("$s2")));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 64u, ctx->GetVec(RegisterNames.GetIndex("$s4")));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 48u, ctx->GetVec(RegisterNames.GetIndex("$s5")));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 32u, ctx->GetVec(RegisterNames.GetIndex("$s6")));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.GetIndex("$sp")) + 0u, ctx->GetU64(RegisterNames.GetIndex("$ra")));
        // [s3+32] is the first pass's entry count. It is tested signed, so zero or a negative
        // value skips the pass entirely.
        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 32ul)));
        bool cond_0037c4c8 = ctx->GetS64(RegisterNames.GetIndex("$v0")) <= 0L;
        // $s7 keeps the incoming $a2 across the calls below. It is used only as the first argument
        // of the kind-7 indirect call.
        ctx->SetU64(RegisterNames.GetIndex("$s7"), ctx->GetU64(RegisterNames.GetIndex("$a2")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
        if (!cond_0037c4c8)
        {
            // $a0 is the base of the 16-byte entry array. It is loaded here for the first
            // iteration and again at the loop bottom, because the inner search reuses $a0 as a
            // call argument.
            ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 36ul)));
            while (true)
            {
                // Entry i lies at base + i*16; for example, i = 3 gives offset 48. $s5 keeps that
                // offset and $s6 keeps i+1, both in saved registers so they outlive the
                // sub_0047C808 calls.
                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$a1")) << 4));
                ctx->SetU64(RegisterNames.GetIndex("$s5"), ctx->GetU64(RegisterNames.GetIndex("$v0")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                ctx->SetS32(RegisterNames.GetIndex("$s6"), (int)(ctx->GetU32(RegisterNames.GetIndex("$a1")) + 1));
                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                // $s2 gets the entry's +12 word, an object whose +16 field points to the pair-list
                // header. $s4 gets the entry's +4 word, which becomes the first argument of every
                // comparison call for this entry.
                ctx->SetS32(RegisterNames.GetIndex("$s2"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 12ul)));
                ctx->SetU64(RegisterNames.GetIndex("$v0"), ctx->GetU64(RegisterNames.GetIndex("$v1")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                ctx->SetS32(RegisterNames.GetIndex("$s4"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 4ul)));
                // The header at [s2+16] holds the pair count at +48 and the pair array pointer at
                // +52. A count of zero or less leaves found false, so the slot store below writes
                // 0.
                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s2")) + 16ul)));
                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 48ul)));
                bool cond_0037c538 = ctx->GetS64(RegisterNames.GetIndex("$v0")) <= 0L;
                // $s1 is the pair index j, and found records whether the search stopped on a
                // match.
                ctx->SetU64(RegisterNames.GetIndex("$s1"), ctx->GetU64(RegisterNames.GetIndex("$zero")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                bool found = false;
                if (!cond_0037c538)
                {
                    ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 52ul)));
                    while (true)
                    {
                        // Pair j sits at array + j*8; for example, j = 2 is at offset 16. Its
                        // first word becomes $a1, and $s0 keeps j*8 because the match path needs
                        // the offset after the call.
                        ctx->SetS32(RegisterNames.GetIndex("$s0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$s1")) << 3));
                        ctx->SetU64(RegisterNames.GetIndex("$a0"), ctx->GetU64(RegisterNames.GetIndex("$s4")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s0")) + ctx->GetU32(RegisterNames.GetIndex("$v0"))));
                        // $ra gets a fixed value before the call. The value this method finally
                        // returns through is the one saved at sp+0 and restored in the epilogue.
                        ctx->SetU64(RegisterNames.GetIndex("$ra"), 3654924UL);
                        ctx->SetS32(RegisterNames.GetIndex("$a1"), (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(RegisterNames.GetIndex("$v0"))));
                        sub_0047C808(ctx, ram);
                        // A nonzero result means no match. The header pointer is fetched again
                        // from [s2+16] because $v1 is not relied on across the call, and the
                        // search advances.
                        if (!(ctx->GetU64(RegisterNames.GetIndex("$v0")) == ctx->GetU64(RegisterNames.GetIndex("$zero"))))
                        {
                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s2")) + 16ul)));
                        }
                        else
                        {
                            // A zero result counts as the match. The header is reread, and the
                            // pair's second word (+4) indexes the word array at header+24: a
                            // second word of 5 reads [header+24] + 20. That word becomes the
                            // result in $a2 and the search ends at the first match.
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s2")) + 16ul)));
                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 52ul)));
                            ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 24ul)));
                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s0")) + ctx->GetU32(RegisterNames.GetIndex("$v1"))));
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 4ul)));
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v0")) << 2));
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                            ctx->SetS32(RegisterNames.GetIndex("$a2"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                            found = true;
                            break;
                        }

                        // j is advanced and compared signed against the pair count reread from
                        // header+48, so a count changed in memory takes effect on the next test.
                        ctx->SetS32(RegisterNames.GetIndex("$s1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s1")) + 1));
                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 48ul)));
                        ctx->SetU64(RegisterNames.GetIndex("$v0"), (ctx->GetS64(RegisterNames.GetIndex("$s1")) < ctx->GetS64(RegisterNames.GetIndex("$v0")) ? 1u : 0u));
                        if (!(ctx->GetU64(RegisterNames.GetIndex("$v0")) != ctx->GetU64(RegisterNames.GetIndex("$zero"))))
                        {
                            break;
                        }

                        // The pair array base is reread each iteration because $v0 was overwritten
                        // by the index arithmetic and the call result.
                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 52ul)));
                    }
                }

                // With no match, including an empty pair list, the value stored for this entry is
                // 0.
                if (!found)
                {
                    ctx->SetU64(RegisterNames.GetIndex("$a2"), ctx->GetU64(RegisterNames.GetIndex("$zero")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                }

                // The entry's +8 word picks the slot in the word table at [s3+16], at table +
                // field*4; for example, field 6 writes table+24. Entries that share a +8 value
                // write the same slot, and the later entry's value is the one left.
                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 36ul)));
                ctx->SetU64(RegisterNames.GetIndex("$a1"), ctx->GetU64(RegisterNames.GetIndex("$s6")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s5")) + ctx->GetU32(RegisterNames.GetIndex("$v1"))));
                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 8ul)));
                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v0")) << 2));
                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul), ctx->GetU32(RegisterNames.GetIndex("$a2")));
                // The pass repeats while i+1 < [s3+32], with the count reread every time. i+1
                // comes from $s6 because $a1 was reused as a call argument.
                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 32ul)));
                ctx->SetU64(RegisterNames.GetIndex("$v1"), (ctx->GetS64(RegisterNames.GetIndex("$a1")) < ctx->GetS64(RegisterNames.GetIndex("$v1")) ? 1u : 0u));
                if (ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$zero")))
                {
                    break;
                }

                // The entry base is reloaded for the next i because $a0 last held a call argument.
                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 36ul)));
            }
        }

        // Second pass: [s3+12] is the number of word-table slots to visit, with index k in $a1
        // starting at 0. Zero or less goes straight to the epilogue.
        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 12ul)));
        bool noEntries = ctx->GetS64(RegisterNames.GetIndex("$v0")) <= 0L;
        ctx->SetU64(RegisterNames.GetIndex("$a1"), ctx->GetU64(RegisterNames.GetIndex("$zero")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
        if (!noEntries)
        {
            // $s0 is set to a fixed address built from two constants. Only its +108 word is ever
            // read, as the target of the kind-7 call.
            ctx->SetS32(RegisterNames.GetIndex("$v0"), 5439488);
            ctx->SetS32(RegisterNames.GetIndex("$s0"), ctx->GetS32(RegisterNames.GetIndex("$v0")) + -26592);
            // $a3 holds the word table base. The kind-3 branch reuses $a3 as a counter, so the
            // base is reloaded at the loop bottom before the next k.
            ctx->SetS32(RegisterNames.GetIndex("$a3"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
            while (true)
            {
                // Slot k is at table + k*4. $t1 keeps k*4 so later branches can refetch the object
                // pointer from the slot after other registers change.
                ctx->SetS32(RegisterNames.GetIndex("$a2"), (int)(ctx->GetU32(RegisterNames.GetIndex("$a1")) << 2));
                ctx->SetU64(RegisterNames.GetIndex("$t1"), ctx->GetU64(RegisterNames.GetIndex("$a2")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a2")) + ctx->GetU32(RegisterNames.GetIndex("$a3"))));
                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                // A zero slot holds no object and is skipped. $s6 keeps k+1 for the loop test.
                bool isEmpty = ctx->GetU64(RegisterNames.GetIndex("$a0")) == ctx->GetU64(RegisterNames.GetIndex("$zero"));
                ctx->SetS32(RegisterNames.GetIndex("$s6"), (int)(ctx->GetU32(RegisterNames.GetIndex("$a1")) + 1));
                if (!isEmpty)
                {
                    // The object's first word is its kind, and it selects the handling. Kind 4
                    // goes to the record branch, kind 3 to the array branch, and kinds 7 and 8 to
                    // their own branches. Every other kind, such as 0-2, 5, 6, anything above 8 or
                    // a negative value, leaves the object untouched.
                    ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 0ul)));
                    ctx->SetS32(RegisterNames.GetIndex("$v0"), 4);
                    bool isKind4 = ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$v0"));
                    ctx->SetU64(RegisterNames.GetIndex("$v0"), (ctx->GetS64(RegisterNames.GetIndex("$v1")) < 5L ? 1u : 0u));
                    if (!isKind4)
                    {
                        bool notBelow5 = ctx->GetU64(RegisterNames.GetIndex("$v0")) == ctx->GetU64(RegisterNames.GetIndex("$zero"));
                        ctx->SetS32(RegisterNames.GetIndex("$v0"), 3);
                        if (!notBelow5)
                        {
                            if (ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$v0")))
                            {
                                // Kind 3: [p+12] is an element count and [p+16] points to an array
                                // of words. Each element, read as a table index, is replaced by
                                // the table word it names. A count of zero or less changes
                                // nothing.
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 12ul)));
                                bool noItems = ctx->GetS64(RegisterNames.GetIndex("$v0")) <= 0L;
                                ctx->SetU64(RegisterNames.GetIndex("$a3"), ctx->GetU64(RegisterNames.GetIndex("$zero")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                                if (!noItems)
                                {
                                    // $t0 keeps k*4 and $a2 the table base, while $a3 now counts
                                    // elements m from 0.
                                    ctx->SetU64(RegisterNames.GetIndex("$t0"), ctx->GetU64(RegisterNames.GetIndex("$a2")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                                    ctx->SetS32(RegisterNames.GetIndex("$a2"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                    while (true)
                                    {
                                        // Element m is at [p+16] + m*4. m is incremented first,
                                        // but the offset was already taken from the old m. For
                                        // example, an element holding 9 is replaced by the word at
                                        // table+36.
                                        ctx->SetS32(RegisterNames.GetIndex("$a1"), (int)(ctx->GetU32(RegisterNames.GetIndex("$a3")) << 2));
                                        ctx->SetS32(RegisterNames.GetIndex("$a3"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a3")) + 1));
                                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$t0")) + ctx->GetU32(RegisterNames.GetIndex("$a2"))));
                                        // The object pointer p is fetched again from slot k on
                                        // every iteration rather than held in a register.
                                        ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                        ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 16ul)));
                                        ctx->SetS32(RegisterNames.GetIndex("$a1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 0ul)));
                                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v0")) << 2));
                                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a2"))));
                                        ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                        // The index is overwritten in place, so the elements must
                                        // hold indices when this branch runs; afterwards they hold
                                        // table words.
                                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 0ul), ctx->GetU32(RegisterNames.GetIndex("$v1")));
                                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$t0")) + ctx->GetU32(RegisterNames.GetIndex("$v0"))));
                                        ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                        ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 12ul)));
                                        // The branch continues while m < [p+12], with the count
                                        // reread each time.
                                        ctx->SetU64(RegisterNames.GetIndex("$v1"), (ctx->GetS64(RegisterNames.GetIndex("$a3")) < ctx->GetS64(RegisterNames.GetIndex("$v1")) ? 1u : 0u));
                                        if (ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$zero")))
                                        {
                                            break;
                                        }

                                        // The table base is reloaded into $a2 for the next
                                        // element.
                                        ctx->SetS32(RegisterNames.GetIndex("$a2"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Kinds 7 and 8 are told apart here. $v0 is set to 8 before the branch
                            // so the kind-8 comparison can use it directly.
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), 7);
                            bool isKind7 = ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$v0"));
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), 8);
                            if (!isKind7)
                            {
                                if (ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$v0")))
                                {
                                    // Kind 8: the index words at p+8 and p+12 are each replaced by
                                    // table[index]; for example, [p+8] = 2 becomes the word at
                                    // table+8. Zero gets no special case here, so index 0 reads
                                    // slot 0.
                                    ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 8ul)));
                                    ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v0")) << 2));
                                    ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a3"))));
                                    ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 8ul), ctx->GetU32(RegisterNames.GetIndex("$v1")));
                                    // The table base and p are refetched, p through $t1 = k*4,
                                    // before the +12 field is resolved.
                                    ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                    ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$t1")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                                    ctx->SetS32(RegisterNames.GetIndex("$a1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 0ul)));
                                    ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 12ul)));
                                    ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v0")) << 2));
                                    ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                                    ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 12ul), ctx->GetU32(RegisterNames.GetIndex("$v1")));
                                }
                            }
                            else
                            {
                                // Kind 7 rewrites nothing in the object. It calls the routine
                                // whose address is the word at $s0+108, with $a0 set to the saved
                                // third argument, $a1 still holding k, $a2 set to [p+8] and $a3
                                // holding the table base.
                                ctx->SetS32(RegisterNames.GetIndex("$a2"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 8ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s0")) + 108ul)));
                                uint target = ctx->GetU32(RegisterNames.GetIndex("$v0"));
                                ctx->SetU64(RegisterNames.GetIndex("$ra"), 3655172UL);
                                ctx->SetU64(RegisterNames.GetIndex("$a0"), ctx->GetU64(RegisterNames.GetIndex("$s7")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                                // After this call the loop test relies only on $s3, $s6 and
                                // memory. Those two registers are expected to come back unchanged
                                // from the callee.
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                        }
                    }
                    else
                    {
                        // Kind 4: [p+44] counts 68-byte records starting at the pointer [p+48],
                        // and each record's +4 word is replaced by table[that word]. $a2 counts
                        // records and $t0 holds the byte offset; for example, record 2 is at
                        // offset 136.
                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 44ul)));
                        bool noLinks = ctx->GetS64(RegisterNames.GetIndex("$v0")) <= 0L;
                        ctx->SetU64(RegisterNames.GetIndex("$a2"), ctx->GetU64(RegisterNames.GetIndex("$zero")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                        if (!noLinks)
                        {
                            // $a3 takes k*4 from $t1 so the slot can be reread, and the table base
                            // is fetched into $a1 on each iteration.
                            ctx->SetU64(RegisterNames.GetIndex("$a3"), ctx->GetU64(RegisterNames.GetIndex("$t1")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                            ctx->SetU64(RegisterNames.GetIndex("$t0"), ctx->GetU64(RegisterNames.GetIndex("$zero")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                            bool moreLinks;
                            do
                            {
                                ctx->SetS32(RegisterNames.GetIndex("$a1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$a2"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a2")) + 1));
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a3")) + ctx->GetU32(RegisterNames.GetIndex("$a1"))));
                                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 48ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$t0")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 4ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v0")) << 2));
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a1"))));
                                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 4ul), ctx->GetU32(RegisterNames.GetIndex("$v1")));
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a3")) + ctx->GetU32(RegisterNames.GetIndex("$v0"))));
                                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a0")) + 44ul)));
                                // This is a do-while, entered only after the count check above. It
                                // stops once the counter reaches [p+44], which is reread each
                                // time.
                                ctx->SetU64(RegisterNames.GetIndex("$v1"), (ctx->GetS64(RegisterNames.GetIndex("$a2")) < ctx->GetS64(RegisterNames.GetIndex("$v1")) ? 1u : 0u));
                                moreLinks = !(ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$zero")));
                                ctx->SetS32(RegisterNames.GetIndex("$t0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$t0")) + 68));
                            } while (moreLinks);
                        }

                        // After the records, whether or not any existed, [p+60] may point to a
                        // further block q. When that pointer is zero, nothing more is done for
                        // this object.
                        ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                        ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$t1")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                        ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                        ctx->SetS32(RegisterNames.GetIndex("$a1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 60ul)));
                        if (!(ctx->GetU64(RegisterNames.GetIndex("$a1")) == ctx->GetU64(RegisterNames.GetIndex("$zero"))))
                        {
                            // Each of q's fields at +4, +12, +0 and +8 is resolved to
                            // table[field], but only when nonzero; a zero field stays zero and
                            // slot 0 is never read for it. For example, a field of 3 becomes the
                            // word at table+12. The shift is computed before the test, but it is
                            // used only when the field is nonzero.
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 4ul)));
                            bool cond_0037ca84 = ctx->GetU64(RegisterNames.GetIndex("$v0")) == ctx->GetU64(RegisterNames.GetIndex("$zero"));
                            ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v0")) << 2));
                            if (!cond_0037ca84)
                            {
                                // This first field uses the table base already in $a0 from the
                                // reload above. The later fields fetch it again from [s3+16].
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + ctx->GetU32(RegisterNames.GetIndex("$a0"))));
                                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v0")) + 0ul)));
                                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 4ul), ctx->GetU32(RegisterNames.GetIndex("$v1")));
                            }

                            // The +12 field goes through the same nonzero test and lookup.
                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 12ul)));
                            bool cond_0037cab0 = ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$zero"));
                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v1")) << 2));
                            if (!cond_0037cab0)
                            {
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + ctx->GetU32(RegisterNames.GetIndex("$v0"))));
                                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 0ul)));
                                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 12ul), ctx->GetU32(RegisterNames.GetIndex("$a0")));
                            }

                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 0ul)));
                            bool cond_0037cadc = ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$zero"));
                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v1")) << 2));
                            if (!cond_0037cadc)
                            {
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + ctx->GetU32(RegisterNames.GetIndex("$v0"))));
                                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 0ul)));
                                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 0ul), ctx->GetU32(RegisterNames.GetIndex("$a0")));
                            }

                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 8ul)));
                            bool cond_0037cb08 = ctx->GetU64(RegisterNames.GetIndex("$v1")) == ctx->GetU64(RegisterNames.GetIndex("$zero"));
                            ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)(ctx->GetU32(RegisterNames.GetIndex("$v1")) << 2));
                            if (!cond_0037cb08)
                            {
                                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
                                ctx->SetS32(RegisterNames.GetIndex("$v1"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + ctx->GetU32(RegisterNames.GetIndex("$v0"))));
                                ctx->SetS32(RegisterNames.GetIndex("$a0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$v1")) + 0ul)));
                                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$a1")) + 8ul), ctx->GetU32(RegisterNames.GetIndex("$a0")));
                            }
                        }
                    }
                }

                // The loop continues while k+1 < [s3+12]. k+1 is taken from $s6 because $a1 is
                // overwritten in several branches and by the indirect call.
                ctx->SetS32(RegisterNames.GetIndex("$v0"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 12ul)));
                ctx->SetU64(RegisterNames.GetIndex("$a1"), ctx->GetU64(RegisterNames.GetIndex("$s6")) + ctx->GetU64(RegisterNames.GetIndex("$zero")));
                ctx->SetU64(RegisterNames.GetIndex("$v0"), (ctx->GetS64(RegisterNames.GetIndex("$a1")) < ctx->GetS64(RegisterNames.GetIndex("$v0")) ? 1u : 0u));
                if (ctx->GetU64(RegisterNames.GetIndex("$v0")) == ctx->GetU64(RegisterNames.GetIndex("$zero")))
                {
                    break;
                }

                // The table base is reloaded into $a3, which the kind-3 branch may have used as
                // its counter.
                ctx->SetS32(RegisterNames.GetIndex("$a3"), (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$s3")) + 16ul)));
            }
        }

        // The epilogue restores each saved register from the offset it was written to in the
        // prologue, then $ra, then releases the 144 bytes.
        ctx->SetVec(RegisterNames.GetIndex("$s0"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 128u)));
        ctx->SetVec(RegisterNames.GetIndex("$s1"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 112u)));
        ctx->SetVec(RegisterNames.GetIndex("$s2"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 96u)));
        ctx->SetVec(RegisterNames.GetIndex("$s3"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 80u)));
        ctx->SetVec(RegisterNames.GetIndex("$s4"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 64u)));
        ctx->SetVec(RegisterNames.GetIndex("$s5"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 48u)));
        ctx->SetVec(RegisterNames.GetIndex("$s6"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 32u)));
        ctx->SetVec(RegisterNames.GetIndex("$s7"), Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 16u)));
        ctx->SetU64(RegisterNames.GetIndex("$ra"), Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 0ul)));
        ctx->SetS32(RegisterNames.GetIndex("$sp"), (int)((ulong)ctx->GetU32(RegisterNames.GetIndex("$sp")) + 144));
        // Control passes to OnReturn with the restored $ra. The C# method returns nothing; all of
        // its effects are in ctx and ram.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterNames.GetIndex("$ra")));
    }
}
