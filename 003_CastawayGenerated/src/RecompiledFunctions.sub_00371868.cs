/*
 * Compares the top two entries of a value stack held in emulated memory and replaces them with one
 * new entry whose word at +12 is 0 or 1. The stack header arrives in r4 and stays in r20: its word
 * at 0 is the entry count and its word at 8 is the base of an array of entry pointers. r19 takes
 * the top entry and r18 the one below it. Each is classified by the tag in the top seven bits of
 * its first word and by bit 4 of that word. Depending on the tag pair, the 0/1 outcome comes from
 * a path that ends in one of these: two sub_003A8700 results compared for equality; sub_003A8808
 * floats compared within a threshold; byte areas reached through sub_003A8AC8 compared with
 * sub_0047C2F0; a byte-by-byte scan; or a check that both entries are the same pointer. Then each
 * popped entry gets an indirect handler call, the count drops by two, and a result object is
 * reused from a free list or allocated. It is pushed, its own handler runs, and the saved
 * registers come back before OnReturn.
 */
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only on registers in ctx and bytes in ram. The caller puts the stack header pointer in
    /// r4; the outcome goes onto that stack rather than into r2. r16 to r23, r30, r31 and f20 hold
    /// the same values on return as on entry, because each is spilled into the frame and reloaded
    /// at the end. Scratch slots at sp+0, sp+16, sp+32 and sp+36 carry buffer pointers between
    /// calls.
    /// </summary>
    public static unsafe void sub_00371868(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // 3610728 is the decimal form of the 00371868 in the method name. When CheckEntry returns
        // true, the method returns before r29 moves, so there is no frame or saved register to
        // undo.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3610728u, ctx, ram)) return;
        // Reserves a 224-byte frame below r29. The same 224 is added back just before OnReturn.
        // All slots used below lie inside the frame: vectors at 64 to 192, r31 at 48, f20 at 208,
        // scratch at 0 to 36.
        ctx->SetS32(29, ctx->GetS32(29) +  -224);
        // r5 = 19 is the tag value that both operands are checked against just below; r5 is not
        // used as an argument before it is overwritten.
        ctx->SetS32(5, 19);
        // Preserved registers are spilled as full 128-bit values so their upper halves survive the
        // calls below; each slot has a matching Read128 in the epilogue.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  176u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  128u, ctx->GetVec(20));
        // r17 starts at 0. Later it holds the comparison outcome from which the pushed 0/1 value
        // is derived.
        ctx->SetU64(17, ctx->GetU64(0) +  ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  192u, ctx->GetVec(16));
        // r20 is read again after every handler call, because those calls can change the count at
        // offset 0 and the array pointer at offset 8.
        ctx->SetU64(20, ctx->GetU64(4) +  ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  160u, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  144u, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  112u, ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  96u, ctx->GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  80u, ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +  64u, ctx->GetVec(30));
        // r31 is saved because every call below overwrites it with that call's own resume address.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +  48u, ctx->GetU64(31));
        // f20 is used later to hold the first float result across the second sub_003A8808 call, so
        // its entry value is kept in the frame.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) +  208u, ctx->GetFpuBits(20));
        // r3 = count n, r4 = array base B. As an example, with n = 3 and B = 1000 the next steps
        // give r2 = 1012, and the read at r2 - 4 (the uint addition wraps) fetches B[2] = the word
        // at 1008, the top entry.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +  8u));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(4));
        // r3 becomes B + 4(n - 1). The later read at r3 - 4 therefore yields B[n - 2], the entry
        // below the top, which goes into r18.
        ctx->SetS32(3, ctx->GetS32(3) +  -1);
        ctx->SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294967292u));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(3) +  ctx->GetS32(4));
        // The tag is the first word shifted right logically by 25, so it ranges from 0 to 127. b
        // is false only when the top entry's tag is 19.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(2) >> 25));
        bool b = (ctx->GetU64(2) != ctx->GetU64(5));
        // r18 is loaded before the tag-19 test takes effect, so both paths leave with the second
        // entry in r18.
        ctx->SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +  4294967292u));
        if ((!b))
        {
            // A tag-19 top entry is replaced by the word stored at 5439488 - 21524 (adding
            // 4294945772u wraps to that subtraction). All later analysis uses the replacement.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294945772u));
        }
        // The second entry gets the same tag-19 test. r2 is set to the base address before the
        // branch, so the replacement read inside it can use r2 at once.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(2) >> 25));
        bool c = (ctx->GetU64(2) != ctx->GetU64(5));
        ctx->SetS32(2, 5439488);
        if ((!c))
        {
            ctx->SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294945772u));
        }
        // Each call site first loads r31 with a resume address. This method ends the same way,
        // handing its own restored r31 to OnReturn.
        ctx->SetU64(31, 3610872);
        // r2 after the call is compared with 7. Only 7 selects the fast branch below; any other
        // value goes to the general tag analysis after it.
        sub_003636D0(ctx, ram);
        ctx->SetS32(3, 7);
        bool d = (ctx->GetU64(2) != ctx->GetU64(3));
        // The top entry's first word is read on both paths, because the general analysis expects
        // it in r2 whether or not the fast branch was tried.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        if ((!d))
        {
            // Fast branch. With a = bit 4 of the top entry's word and b = bit 4 of the second's,
            // the next steps compute r17 = (a ^ 1) + (b ^ 1). The arithmetic shift still leaves
            // bit 4 in the lowest position for the AND.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) &  1ul);
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            // r17 first gets a ^ 1 and r2 gets that plus one. r2 replaces r17 only when b is 0. So
            // a = b = 0 gives 2, one bit set gives 1, and both bits set gives 0.
            ctx->SetU64(17, ctx->GetU64(2) ^  1ul);
            ctx->SetU64(3, ctx->GetU64(3) &  1ul);
            ctx->SetS32(2, ctx->GetS32(17) +  1);
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetU64(17, ctx->GetU64(2));
            }
            // e is true when r17 <= 0, meaning both bits are set. The fast branch is then
            // abandoned and control drops to the reload of the top word and the general analysis.
            bool e = (ctx->GetS64(17) <= ctx->GetS64(0));
            // r30 is the base for the handler argument r6 = r30 - 6424 used in the pop loop and in
            // the push step. It is set before either runs.
            ctx->SetS32(30, 5111808);
            if ((!e))
            {
                // Pop guard: r2 = 1 when the count, compared as signed, is below 2. In that case
                // the handler loop and the decrement by 2 are both skipped, but a result object is
                // still pushed.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                // r18 = r17 ^ 2 is zero only when r17 was 2. The later set-less-than-one turns it
                // into the pushed flag, so only a = b = 0 pushes 1.
                ctx->SetU64(18, ctx->GetU64(17) ^  2ul);
                // r19 stops pointing at the top entry and becomes the loop bound 2, because the
                // loop fetches the entries again from the array.
                ctx->SetS32(19, 2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2L) ? 1 : 0));
                // r22 and r23 are bases for the free-list head address and for a push-step
                // argument. Both are preserved registers, so they survive the indirect calls.
                ctx->SetS32(22, 4849664);
                bool f = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(23, 5111808);
                if ((!f))
                {
                    // r16 counts the popped entries from 1. r17 is reused as the base for the
                    // handler argument r5 = r17 - 6224, since its flag value is no longer needed
                    // here.
                    ctx->SetS32(16, 1);
                    ctx->SetS32(17, 5111808);
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    bool h;
                    // Iteration k = r16 fetches B[count - k]. With count 5 that is B[4] on the
                    // first pass and B[3] on the second. The count in r2 is the value reread after
                    // the previous handler.
                    do
                    {
                        ctx->SetS32(5, ctx->GetS32(17) +  -6224);
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +  8u));
                        ctx->SetS32(6, ctx->GetS32(30) +  -6424);
                        ctx->SetS32(2, ctx->GetS32(2) -  ctx->GetS32(16));
                        // Each popped entry's handler receives r5 = r17 - 6224, r6 = r30 - 6424
                        // and r7 = 180.
                        ctx->SetS32(7, 180);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(16, ctx->GetS32(16) +  1);
                        ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(3));
                        ctx->SetS32(9, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) +  8u));
                        // The entry's table is the word at entry + 8. The handler address is the
                        // table word at +20. The signed 16-bit value at table + 16 is added to the
                        // entry address to form r4.
                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) +  16u));
                        ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +  20u));
                        uint g = ctx->GetU32(8);
                        ctx->SetU64(31, 3611024);
                        ctx->SetS32(4, ctx->GetS32(9) +  ctx->GetS32(4));
                        // The handler is dispatched by address through RuntimeDispatcher with the
                        // same ctx and ram. r31 already holds the resume address set just before.
                        Castaway.Core.RuntimeDispatcher.CallIndirect(g, ctx, ram);
                        // The loop continues while r16 <= 2, so it runs for r16 = 1 and 2. The
                        // count is reloaded each time because the handler may change it.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(16)) ? 1 : 0));
                        h = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    }
                    while ((h));
                    // The count is lowered by 2 from the value reread after the second handler. A
                    // count of 5 leaves 3 in the header.
                    ctx->SetS32(2, ctx->GetS32(2) +  -2);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
                }
                // The free-list head is the word at r22 - 2532 (4849664 plus the wrapped
                // 4294964764u). A non-zero head is reused; zero leads to the allocation below.
                ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) +  4294964764u));
                bool i = (ctx->GetU64(16) == ctx->GetU64(0));
                // r17 = (r18 < 1), so it is 1 only when the fast-branch sum was 2. It is computed
                // before the branch so both the reuse and allocation paths can store it at +12.
                ctx->SetU64(17, (ulong)((ctx->GetU64(18) < 1ul) ? 1 : 0));
                if ((!i))
                {
                    // The reused object's word at +12 is its next link and becomes the new head.
                    // Its first word gets bit 2 set (OR with 4).
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) +  12u));
                    // r5 = the word at 4849664 - 8332. Its word at +4 is tested against its word
                    // at 0, and its word at +8 is used as an array base.
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +  4294958964u));
                    ctx->SetU64(6, ctx->GetU64(2) |  4ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) +  4294964764u, ctx->GetU32(4));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) +  4u));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // When the word at +4 is below the word at 0, the object is appended at
                    // array[+4 value] and that value is incremented. Otherwise the append is
                    // skipped.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) +  8u));
                    }
                    else
                    {
                        // -5 has every bit set except bit 2, so r6 & -5 removes the 4 that was
                        // just ORed in. The constant flag makes the goto unconditional, skipping
                        // the append.
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(6) &  ctx->GetU64(2));
                        int j = 1;
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        if ((j != 0))
                        {
                            goto after_0;
                        }
                    }
                    // Append address = array + 4 * index. As an example, index 3 writes at array +
                    // 12 and stores 4 back at +4.
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) +  1);
                    ctx->SetS32(3, ctx->GetS32(3) +  ctx->GetS32(2));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) +  4u, ctx->GetU32(4));
                    // after_0: the flag overwrites +12, which held the next link consumed above.
                    // From here the object counts as the result.
                    after_0:
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +  12u, ctx->GetU32(17));
                    int k = 1;
                    // r8 carries the result object into the push step. The constant flag then
                    // jumps over the allocation path.
                    ctx->SetU64(8, ctx->GetU64(16) +  ctx->GetU64(0));
                    if ((k != 0))
                    {
                        goto after_1;
                    }
                }
                // Allocation path: sub_003AD6B8 receives r4 = the word at 5439488 - 26344 and r5 =
                // 16. Its r2 return is taken as the new object and kept in r16.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3611168);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) +  ctx->GetU64(0));
                ctx->SetS32(5, 5);
                ctx->SetU64(31, 3611184);
                ctx->SetU64(4, ctx->GetU64(16) +  ctx->GetU64(0));
                // sub_003ACB48 is called with the new object and 5. Its return value is not read.
                sub_003ACB48(ctx, ram);
                // The new object gets the flag at +12 and the value 5242880 - 32320 at +8. The
                // push step below reads its handler table from +8.
                ctx->SetS32(3, 5242880);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +  12u, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) +  -32320);
                ctx->SetU64(8, ctx->GetU64(16) +  ctx->GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +  8u, ctx->GetU32(3));
                after_1:
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(5, ctx->GetS32(23) +  -6480);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +  8u));
                ctx->SetS32(6, ctx->GetS32(30) +  -6424);
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                // The pushed object's handler receives r5 = r23 - 6480, r6 = r30 - 6424 and r7 =
                // 138.
                ctx->SetS32(7, 138);
                ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) +  1);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3));
                // The handler comes from table + 12, and the signed 16-bit adjustment from table +
                // 8. These are different offsets from the pop loop's +20 and +16.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) +  8u));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +  8u));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  12u));
                uint l = ctx->GetU32(3);
                ctx->SetU64(31, 3611264);
                ctx->SetS32(4, ctx->GetS32(8) +  ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(l, ctx, ram);
                // r16 is restored here because after_62 lies past the shared restore of r16. The
                // constant flag makes the jump unconditional.
                int m = 1;
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  192u));
                if ((m != 0))
                {
                    goto after_62;
                }
            }
            // The fast branch was abandoned with both bits set, so the top word is reloaded into
            // r2 for the general analysis.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        // General analysis. "T-flagged" below means tag == T with bit 4 set. r6 becomes the tag-7
        // flag of the top entry, r5 keeps the top word for later shifts, and r4 keeps its tag.
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetS32(3, 7);
        ctx->SetS32(4, (int)((ulong)ctx->GetU32(2) >> 25));
        bool n = (ctx->GetU64(4) != ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(2) +  ctx->GetU64(0));
        if ((!n))
        {
            ctx->SetS32(2, ctx->GetS32(5) >> 4);
            ctx->SetU64(6, ctx->GetU64(2) &  1ul);
        }
        // If the top entry is 7-, 6- or 5-flagged, the second entry's word goes into r2 and the
        // same tests run on it.
        if ((!(ctx->GetU64(6) == ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            // The tag-6 test follows the same pattern as the tag-7 one: r3 gets bit 4 only when
            // the tag matches, and 0 otherwise.
            ctx->SetS32(2, 6);
            bool o = (ctx->GetU64(4) != ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!o))
            {
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(3, ctx->GetU64(2) &  1ul);
            }
            if ((!(ctx->GetU64(3) == ctx->GetU64(0))))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            else
            {
                ctx->SetS32(2, 5);
                bool p = (ctx->GetU64(4) != ctx->GetU64(2));
                ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
                if ((!p))
                {
                    ctx->SetS32(2, ctx->GetS32(5) >> 4);
                    ctx->SetU64(3, ctx->GetU64(2) &  1ul);
                }
                if ((!(ctx->GetU64(3) == ctx->GetU64(0))))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                }
                else
                {
                    // Tags 1 and 42 share one test. r6 is set to 1 only when the tag is 1 or 42
                    // and bit 4 is set. Any other tag keeps r6 = 0 through the jump to after_2.
                    ctx->SetS32(3, 1);
                    bool q = (ctx->GetU64(4) == ctx->GetU64(3));
                    ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
                    if ((!q))
                    {
                        // r2 = 42 is the second tag value. The comparison then uses r4 directly.
                        ctx->SetS32(2, 42);
                        if (!((ctx->GetU64(4) == ctx->GetU64(2))))
                        {
                            goto after_2;
                        }
                    }
                    ctx->SetS32(2, ctx->GetS32(5) >> 4);
                    ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) &  1ul);
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetU64(6, ctx->GetU64(3));
                    }
                    // after_2: when the top entry has none of the flags, control jumps to after_4
                    // with r4 = the second entry's word (loaded before the jump).
                    after_2:
                    bool r = (ctx->GetU64(6) == ctx->GetU64(0));
                    // The second entry's word is loaded on both paths. r4 is what after_4 shifts.
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    if ((r))
                    {
                        goto after_4;
                    }
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                }
            }
        }
        // The same five flag tests now run on the second entry: r4 = its word, r6 = its tag, r7 =
        // its tag-7 flag.
        ctx->SetU64(7, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetS32(3, 7);
        ctx->SetS32(6, (int)((ulong)ctx->GetU32(2) >> 25));
        bool s = (ctx->GetU64(6) != ctx->GetU64(3));
        ctx->SetU64(4, ctx->GetU64(2) +  ctx->GetU64(0));
        if ((!s))
        {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(7, ctx->GetU64(2) &  1ul);
        }
        bool t = (ctx->GetU64(7) != ctx->GetU64(0));
        // r2 = top word >> 4 is set before each exit, so after_5 can take bit 4 of the top entry
        // from it.
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        if ((t))
        {
            goto after_5;
        }
        ctx->SetS32(2, 6);
        bool u = (ctx->GetU64(6) != ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!u))
        {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(3, ctx->GetU64(2) &  1ul);
        }
        bool v = (ctx->GetU64(3) != ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        if ((v))
        {
            goto after_5;
        }
        ctx->SetS32(2, 5);
        bool w = (ctx->GetU64(6) != ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!w))
        {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(3, ctx->GetU64(2) &  1ul);
        }
        bool x = (ctx->GetU64(3) != ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        if ((x))
        {
            goto after_5;
        }
        // r3 = 1 only for tag 1 or 42 with bit 4 set. r7 = 1 doubles as the value copied in.
        ctx->SetS32(7, 1);
        bool y = (ctx->GetU64(6) == ctx->GetU64(7));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!y))
        {
            ctx->SetS32(2, 42);
            if (!((ctx->GetU64(6) == ctx->GetU64(2))))
            {
                goto after_3;
            }
        }
        ctx->SetS32(2, ctx->GetS32(4) >> 4);
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(3, ctx->GetU64(7));
        }
        // after_3: a flagged second entry, which here means both entries are flagged, continues at
        // after_5.
        after_3:
        bool z = (ctx->GetU64(3) != ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        if ((z))
        {
            goto after_5;
        }
        // after_4: reached when at least one entry has none of the flags. Different tags go to
        // after_57. Equal tags fall into after_5.
        after_4:
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(4) >> 25));
        bool aa = (ctx->GetU64(3) != ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        if (aa)
        {
            goto after_57;
        }
        // after_5: r2 becomes 1 when bit 4 of the top word is clear. That gives r17 = 1 and a jump
        // straight to the push of the result.
        after_5:
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        ctx->SetU64(2, ctx->GetU64(2) ^  1ul);
        bool ab = (ctx->GetU64(2) == ctx->GetU64(0));
        // r30 is set before the branch so the direct jump to after_11 still leaves it valid for
        // the push step.
        ctx->SetS32(30, 5111808);
        if ((!ab))
        {
            int ac = 1;
            ctx->SetS32(17, 1);
            if ((ac != 0))
            {
                goto after_11;
            }
        }
        // The top entry's tag-7 flag is recomputed into r3. r6 = 7 stays available for the second
        // entry's test.
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(5) >> 25));
        ctx->SetS32(6, 7);
        bool ad = (ctx->GetU64(2) != ctx->GetU64(6));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!ad))
        {
            ctx->SetS32(2, ctx->GetS32(5) >> 4);
            ctx->SetU64(3, ctx->GetU64(2) &  1ul);
        }
        bool ae = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(4) >> 25));
        if ((!ae))
        {
            // The top entry is 7-flagged: if the second is not, control moves to the tag-6 tests
            // at after_6 with r2 = the top tag.
            bool af = (ctx->GetU64(2) != ctx->GetU64(6));
            ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!af))
            {
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(3, ctx->GetU64(2) &  1ul);
            }
            bool ag = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, (int)((ulong)ctx->GetU32(5) >> 25));
            if ((ag))
            {
                goto after_6;
            }
            // Both 7-flagged: sub_003A8700 runs on each. The top's result is kept in r16, and
            // after_54 gives r17 = 1 only when the two results are equal.
            ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
            ctx->SetU64(31, 3611668);
            ctx->SetS32(30, 5111808);
            sub_003A8700(ctx, ram);
            // r22 and r23 are set on this path because after_54 and after_58 skip their other
            // assignments.
            ctx->SetS32(22, 4849664);
            ctx->SetU64(16, ctx->GetU64(2) +  ctx->GetU64(0));
            ctx->SetU64(31, 3611684);
            ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            int ah = 1;
            ctx->SetS32(23, 5111808);
            if ((ah != 0))
            {
                goto after_54;
            }
        }
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(5) >> 25));
        // after_6: the tag-6 flag tests mirror the tag-7 ones. A top without it goes to after_7
        // with r3 = its tag.
        after_6:
        ctx->SetS32(6, 6);
        bool ai = (ctx->GetU64(2) != ctx->GetU64(6));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!ai))
        {
            ctx->SetS32(2, ctx->GetS32(5) >> 4);
            ctx->SetU64(3, ctx->GetU64(2) &  1ul);
        }
        bool aj = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(4) >> 25));
        if ((!aj))
        {
            bool ak = (ctx->GetU64(2) != ctx->GetU64(6));
            ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!ak))
            {
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(3, ctx->GetU64(2) &  1ul);
            }
            bool al = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
            if ((al))
            {
                goto after_7;
            }
            // Both 6-flagged: sub_003A8808 leaves a float in f0. r17 = 1 is set in advance, so
            // after_48 only has to clear it.
            ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
            ctx->SetU64(31, 3611760);
            ctx->SetS32(17, 1);
            sub_003A8808(ctx, ram);
            ctx->SetS32(30, 5111808);
            // The first float is moved to f20, which is preserved in the frame, because the second
            // call overwrites f0.
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3611776);
            ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
            sub_003A8808(ctx, ram);
            ctx->SetS32(22, 4849664);
            // Cop1Condition records exact equality of the two floats; after_48 turns false into
            // r17 = 0.
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
            int am = 1;
            ctx->SetS32(23, 5111808);
            if ((am != 0))
            {
                goto after_48;
            }
        }
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
        // after_7: r6 becomes the top entry's 1/42 flag using the shared pattern. If it is not
        // set, control goes to after_12.
        after_7:
        ctx->SetS32(7, 1);
        bool an = (ctx->GetU64(3) == ctx->GetU64(7));
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!an))
        {
            ctx->SetS32(2, 42);
            if (!((ctx->GetU64(3) == ctx->GetU64(2))))
            {
                goto after_8;
            }
        }
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(6, ctx->GetU64(7));
        }
        after_8:
        bool ao = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(4) >> 25));
        if ((ao))
        {
            goto after_12;
        }
        // The second entry's 1/42 flag is computed the same way. If it is also not set, control
        // goes to after_12.
        ctx->SetS32(7, 1);
        bool ap = (ctx->GetU64(3) == ctx->GetU64(7));
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!ap))
        {
            ctx->SetS32(2, 42);
            if (!((ctx->GetU64(3) == ctx->GetU64(2))))
            {
                goto after_9;
            }
        }
        ctx->SetS32(2, ctx->GetS32(4) >> 4);
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(6, ctx->GetU64(7));
        }
        after_9:
        bool aq = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(4) >> 25));
        if ((aq))
        {
            goto after_12;
        }
        // Both are 1/42-flagged. For each entry, tag 1 uses the entry itself; otherwise the object
        // pointer stored at +36 is used instead.
        ctx->SetS32(16, 1);
        bool ar = (ctx->GetU64(2) == ctx->GetU64(16));
        // r4 defaults to the entry and is replaced only when the second tag differs from 1. r5 is
        // handled the same way for the top.
        ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
        if ((!ar))
        {
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +  36u));
        }
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(5) >> 25));
        bool @as = (ctx->GetU64(2) == ctx->GetU64(16));
        ctx->SetU64(5, ctx->GetU64(19) +  ctx->GetU64(0));
        if ((!@as))
        {
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) +  36u));
        }
        // Both sides follow their word at +12. The 16-bit values at +2 of those targets are then
        // compared; unequal values leave r3 = 0.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) +  12u));
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) +  12u));
        // r6 keeps the second side's 16-bit value, which also becomes the length argument if
        // sub_0047C2F0 is called.
        ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) +  2u));
        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
        bool at = (ctx->GetU64(6) != ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!at))
        {
            // Equal lengths with the same pointer set r3 = 1 without comparing any bytes. The +8
            // added to r4 has no effect on that path.
            bool au = (ctx->GetU64(4) != ctx->GetU64(5));
            ctx->SetS32(4, ctx->GetS32(4) +  8);
            if ((!au))
            {
                int av = 1;
                ctx->SetS32(3, 1);
                if ((av != 0))
                {
                    goto after_10;
                }
            }
            // Otherwise sub_0047C2F0 receives both byte areas at +8 and the length in r6. A zero
            // return counts as a match, giving r3 = r16 = 1.
            ctx->SetU64(31, 3611972);
            ctx->SetS32(5, ctx->GetS32(5) +  8);
            sub_0047C2F0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(3, ctx->GetU64(16));
            }
        }
        // after_10: a match sets r17 = r2 = 1. A mismatch leaves r17 with the value it already
        // held.
        after_10:
        ctx->SetS32(2, 1);
        ctx->SetS32(30, 5111808);
        if ((ctx->GetU64(3) != ctx->GetU64(0)))
        {
            ctx->SetU64(17, ctx->GetU64(2));
        }
        // after_11: r22 and r23 are set here because the jump to after_58 skips their other
        // assignments, and the push step reads both.
        after_11:
        ctx->SetS32(22, 4849664);
        int aw = 1;
        ctx->SetS32(23, 5111808);
        if ((aw != 0))
        {
            goto after_58;
        }
        // after_12: continues only when the top entry is 7- or 6-flagged, then takes the second
        // entry's tag into r5. Any other top entry goes to after_26 to test the pair with roles
        // swapped.
        after_12:
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
        ctx->SetS32(2, 7);
        bool ax = (ctx->GetU64(3) != ctx->GetU64(2));
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!ax))
        {
            ctx->SetS32(2, ctx->GetS32(5) >> 4);
            ctx->SetU64(6, ctx->GetU64(2) &  1ul);
        }
        if ((!(ctx->GetU64(6) == ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)((ulong)ctx->GetU32(4) >> 25));
        }
        else
        {
            ctx->SetS32(2, 6);
            bool ay = (ctx->GetU64(3) != ctx->GetU64(2));
            ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!ay))
            {
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(6, ctx->GetU64(2) &  1ul);
            }
            ctx->SetS32(30, 5111808);
            ctx->SetS32(22, 4849664);
            bool az = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(23, 5111808);
            if ((az))
            {
                goto after_26;
            }
            ctx->SetS32(5, (int)((ulong)ctx->GetU32(4) >> 25));
        }
        // If the second entry is itself 7- or 6-flagged, r2 stays 0. The whole block is skipped,
        // and after_25 then sends control to after_40.
        ctx->SetS32(2, 7);
        bool ba = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!ba))
        {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(3, ctx->GetU64(2) &  1ul);
        }
        bool bb = (ctx->GetU64(3) != ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!bb))
        {
            // The tag-6 check on the second entry uses the same pattern, again leaving r2 = 0 when
            // it matches.
            ctx->SetS32(2, 6);
            bool bc = (ctx->GetU64(5) != ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!bc))
            {
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(3, ctx->GetU64(2) &  1ul);
            }
            bool bd = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!bd))
            {
                // Otherwise the second entry's 1/42 flag decides. Set means its bytes are checked
                // below. Clear leads to the bit-4/tag-3 test and sub_003636D0 further down.
                ctx->SetS32(6, 1);
                bool be = (ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
                if ((!be))
                {
                    ctx->SetS32(2, 42);
                    if (!((ctx->GetU64(5) == ctx->GetU64(2))))
                    {
                        goto after_13;
                    }
                }
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) &  1ul);
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(3, ctx->GetU64(6));
                }
                after_13:
                bool bf = (ctx->GetU64(3) == ctx->GetU64(0));
                // r6 = 4849664 is set before the branch, so the block can address the counter at
                // r6 - 2520.
                ctx->SetS32(6, 4849664);
                if ((!bf))
                {
                    // The 16-bit counter at 4849664 - 2520 is incremented (the wrapped 4294964776u
                    // offset). The address of that counter is written into the scratch slot at
                    // sp+0.
                    ctx->SetU64(5, ctx->GetU64(29) +  ctx->GetU64(0));
                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) +  4294964776u));
                    ctx->SetS32(2, ctx->GetS32(6) +  -2520);
                    ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
                    // sub_003A8AC8 receives the second entry in r4 and the slot address in r5. The
                    // pointer read from sp+0 afterwards is the buffer that is checked next.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) +  1);
                    ctx->SetU64(31, 3612212);
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) +  4294964776u, (ushort)ctx->GetU32(3));
                    // The slot was filled before the call, so whatever sub_003A8AC8 leaves there
                    // is read back by the line that follows.
                    sub_003A8AC8(ctx, ram);
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                    // A non-zero length at +2 loads the first byte from +8, sign-extended, for the
                    // checks below.
                    if ((!(ctx->GetU64(6) == ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                    }
                    else
                    {
                        // Empty buffer: its 16-bit counter at offset 0 is decremented. If the
                        // result is not zero, control goes to after_22 with r2 = 1.
                        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(2, ctx->GetS32(2) +  -1);
                        ctx->SetU64(3, ctx->GetU64(2) &  65535);
                        bool bg = !(ctx->GetU64(3) == 0);
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                        if((bg)) goto after_22;
                        ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                        ctx->SetS32(2, 5439488);
                        // When the counter reaches zero, sub_003AD7F8 receives r4 = the word at
                        // 5439488 - 26344, r5 = the buffer and r6 = its 16-bit value at +4 plus 9.
                        // The result is then r2 = 1 as well.
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                        ctx->SetU64(31, 3612268);
                        ctx->SetS32(6, ctx->GetS32(6) +  9);
                        sub_003AD7F8(ctx, ram);
                        int bh = 1;
                        ctx->SetS32(2, 1);
                        if ((bh != 0))
                        {
                            goto after_23;
                        }
                    }
                    // A first byte of 48 selects the checks below. Any other first byte goes to
                    // after_14 with r4 pointing at the bytes.
                    ctx->SetS32(2, 48);
                    bool bi = (ctx->GetU64(3) != ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(5) +  8);
                    if ((!bi))
                    {
                        // Lengths under 3 skip the call and take the generic scan at after_14. r2
                        // is reloaded with the buffer pointer for that scan.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 3L) ? 1 : 0));
                        bool bj = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if ((bj))
                        {
                            goto after_14;
                        }
                        // The second byte must equal 120; otherwise the generic scan applies.
                        ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  9u));
                        ctx->SetS32(2, 120);
                        bool bk = (ctx->GetU64(3) != ctx->GetU64(2));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if ((bk))
                        {
                            goto after_14;
                        }
                        ctx->SetS32(5, ctx->GetS32(29) +  32);
                        ctx->SetU64(31, 3612328);
                        ctx->SetS32(6, 16);
                        // sub_00480E50 receives the bytes at +8, the slot sp+32 and 16. Only a
                        // pointer left at sp+32 that points at a zero byte counts as success.
                        sub_00480E50(ctx, ram);
                        // The pointer is read back from sp+32 and its byte is tested. A non-zero
                        // byte falls back to the generic scan with r2 = the buffer.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +  32u));
                        ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        bool bl = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if ((bl))
                        {
                            goto after_14;
                        }
                        // Success: the buffer counter is decremented, and sub_003AD7F8 runs when
                        // it reaches zero. r2 = 0 then leads from after_25 to after_40.
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(2, ctx->GetS32(2) +  -1);
                        ctx->SetU64(3, ctx->GetU64(2) &  65535);
                        bool bm = !(ctx->GetU64(3) == 0);
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                        if (!bm)
                        {
                            ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                            ctx->SetS32(2, 5439488);
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                            ctx->SetU64(31, 3612388);
                            ctx->SetS32(6, ctx->GetS32(6) +  9);
                            sub_003AD7F8(ctx, ram);
                        }
                        int bn = 1;
                        ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
                        if ((bn != 0))
                        {
                            goto after_23;
                        }
                    }
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // after_14: r13 = 0 records that no byte 46 has been seen yet. The last byte
                    // sits at buffer + length + 7, which is index length - 1 of the bytes at +8.
                    after_14:
                    ctx->SetU64(13, ctx->GetU64(0) +  ctx->GetU64(0));
                    ctx->SetS32(4, 45);
                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +  2u));
                    ctx->SetS32(3, ctx->GetS32(3) +  ctx->GetS32(2));
                    // As an example, length 4 reads offset 11. It is sign-extended and compared in
                    // turn with 45, 43, 101 and 46.
                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) +  7u));
                    bool bo = (ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetU64(5, ctx->GetU64(2) +  ctx->GetU64(0));
                    // A last byte equal to none of 45, 43, 101 or 46 must have bit 2 set in its
                    // entry of the byte table at 5308416 - 27607. Otherwise the buffer is released
                    // and r2 = 1.
                    if ((!bo))
                    {
                        ctx->SetS32(2, 43);
                        bool bp = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, 101);
                        if ((!bp))
                        {
                            bool bq = (ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(2, 46);
                            if ((!bq))
                            {
                                bool br = (ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(2, 5308416);
                                if ((!br))
                                {
                                    // Table address = 5308416 - 27607 + byte. The byte is the
                                    // signed value loaded above.
                                    ctx->SetS32(2, ctx->GetS32(2) +  -27607);
                                    ctx->SetS32(2, ctx->GetS32(3) +  ctx->GetS32(2));
                                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetU64(3, ctx->GetU64(3) &  4ul);
                                    if ((!(ctx->GetU64(3) == ctx->GetU64(0))))
                                    {
                                        ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                                        goto after_15;
                                    }
                                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(2, ctx->GetS32(2) +  -1);
                                    ctx->SetU64(3, ctx->GetU64(2) &  65535);
                                    bool bs = !(ctx->GetU64(3) == 0);
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                    if((bs)) goto after_22;
                                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                                    ctx->SetS32(2, 5439488);
                                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                                    ctx->SetU64(31, 3612520);
                                    ctx->SetS32(6, ctx->GetS32(6) +  9);
                                    sub_003AD7F8(ctx, ram);
                                    int bt = 1;
                                    ctx->SetS32(2, 1);
                                    if ((bt != 0))
                                    {
                                        goto after_23;
                                    }
                                }
                            }
                        }
                    }
                    // The last byte passed. The first byte is loaded into r3 for the start check.
                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                    // after_15: a first byte of 46, 45 or 43, or one with table bit 2 set, lets
                    // the scan start at index 1.
                    after_15:
                    ctx->SetS32(2, 46);
                    bool bu = (ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 45);
                    if ((!bu))
                    {
                        bool bv = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, 43);
                        if ((!bv))
                        {
                            bool bw = (ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(2, 5308416);
                            if ((!bw))
                            {
                                ctx->SetS32(2, ctx->GetS32(2) +  -27607);
                                ctx->SetS32(2, ctx->GetS32(3) +  ctx->GetS32(2));
                                ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(3, ctx->GetU64(3) &  4ul);
                                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                                {
                                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                    goto after_16;
                                }
                            }
                        }
                    }
                    // r7 = 1 is the first index the loop examines. Index 0 is considered settled
                    // here.
                    int bx = 1;
                    ctx->SetS32(7, 1);
                    if ((bx != 0))
                    {
                        goto after_17;
                    }
                    // after_16: failure. r2 holds the counter value, which is decremented and
                    // stored, with release at zero, giving r2 = 1.
                    after_16:
                    ctx->SetS32(2, ctx->GetS32(2) +  -1);
                    ctx->SetU64(3, ctx->GetU64(2) &  65535);
                    bool by = !(ctx->GetU64(3) == 0);
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if((by)) goto after_22;
                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                    ctx->SetU64(31, 3612628);
                    ctx->SetS32(6, ctx->GetS32(6) +  9);
                    sub_003AD7F8(ctx, ram);
                    int bz = 1;
                    ctx->SetS32(2, 1);
                    if ((bz != 0))
                    {
                        goto after_23;
                    }
                    // after_17: the loop runs only when the length exceeds 1. A one-byte buffer
                    // skips to the final release with r2 = 0.
                    after_17:
                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                    ctx->SetS32(30, 5111808);
                    ctx->SetS32(22, 4849664);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
                    bool ca = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(23, 5111808);
                    if ((!ca))
                    {
                        // r6 walks the bytes starting at buffer + 8 + r7. r12 is the byte base, so
                        // r12 + r7 is the same byte. r10 is the table base, r8 = 45, r9 = 43, and
                        // r11 is the base for the release argument.
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(3, ctx->GetS32(7) +  8);
                        ctx->SetS32(10, ctx->GetS32(2) +  -27607);
                        ctx->SetS32(6, ctx->GetS32(3) +  ctx->GetS32(5));
                        ctx->SetS32(12, ctx->GetS32(5) +  8);
                        ctx->SetS32(9, 43);
                        ctx->SetS32(8, 45);
                        ctx->SetS32(11, 5439488);
                        bool cj;
                        do
                        {
                            // A byte of 46 is accepted once. The first one sets r13 and moves on.
                            // A later one goes through the 101 test and then the table test.
                            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, 46);
                            bool cb = (ctx->GetU64(3) != ctx->GetU64(2));
                            ctx->SetS32(2, ctx->GetS32(12) +  ctx->GetS32(7));
                            if ((!cb))
                            {
                                // r4 = 101 is placed before the branch so after_18 can compare
                                // against it on both entries.
                                bool cc = (ctx->GetU64(13) != ctx->GetU64(0));
                                ctx->SetS32(4, 101);
                                if ((cc))
                                {
                                    goto after_18;
                                }
                                int cd = 1;
                                ctx->SetS32(13, 1);
                                if ((cd != 0))
                                {
                                    goto after_20;
                                }
                            }
                            ctx->SetS32(4, 101);
                            // after_18: any byte other than 101 is reloaded into r2 and must pass
                            // the table test.
                            after_18:
                            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            if (!((ctx->GetU64(3) == ctx->GetU64(4))))
                            {
                                ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            }
                            else
                            {
                                // Byte 101 at index 1 is treated like any other byte (table test).
                                // At index 2 it fails when the first byte is 43 or 45. At other
                                // indices r3 = length for the bound test.
                                ctx->SetS32(2, 1);
                                bool ce = (ctx->GetU64(7) == ctx->GetU64(2));
                                ctx->SetS32(2, 2);
                                if ((!ce))
                                {
                                    if (!((ctx->GetU64(7) == ctx->GetU64(2))))
                                    {
                                        ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                    }
                                    else
                                    {
                                        // The first byte is compared with r9 = 43 and r8 = 45. A
                                        // match releases the buffer through after_19 and ends with
                                        // r2 = 1.
                                        ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                                        if ((ctx->GetU64(2) == ctx->GetU64(9)))
                                        {
                                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                            goto after_19;
                                        }
                                        if ((ctx->GetU64(2) == ctx->GetU64(8)))
                                        {
                                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                            goto after_19;
                                        }
                                        ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                    }
                                    // When 101 is the last byte (r7 + 1 >= length), the loop moves
                                    // on to the next index without inspecting a following byte.
                                    ctx->SetS32(2, ctx->GetS32(7) +  1);
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                        goto after_21;
                                    }
                                    // Otherwise the byte after 101 must be 45, 43 or have table
                                    // bit 2 set, and it is consumed. As an example, 101 at index 3
                                    // resumes at index 5.
                                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) +  1u));
                                    if ((ctx->GetU64(3) == ctx->GetU64(8)))
                                    {
                                        ctx->SetS32(6, ctx->GetS32(6) +  1);
                                    }
                                    else
                                    {
                                        // r3 becomes the table address of the byte after 101
                                        // before the branch, so the table test can read it
                                        // directly.
                                        bool cf = (ctx->GetU64(3) == ctx->GetU64(9));
                                        ctx->SetS32(3, ctx->GetS32(3) +  ctx->GetS32(10));
                                        if ((!cf))
                                        {
                                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                            ctx->SetU64(2, ctx->GetU64(2) &  4ul);
                                            if ((ctx->GetU64(2) == ctx->GetU64(0)))
                                            {
                                                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                                goto after_19;
                                            }
                                        }
                                        ctx->SetS32(6, ctx->GetS32(6) +  1);
                                    }
                                    // r7 and r6 step once here and once more in the loop advance.
                                    // That double step is what skips the consumed byte.
                                    int cg = 1;
                                    ctx->SetS32(7, ctx->GetS32(7) +  1);
                                    if ((cg != 0))
                                    {
                                        goto after_20;
                                    }
                                }
                                ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            }
                            // Table test for an ordinary byte: bit 2 set continues with r2 =
                            // length, and clear falls into the release below.
                            ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(10));
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(3, ctx->GetU64(3) &  4ul);
                            if ((!(ctx->GetU64(3) == ctx->GetU64(0))))
                            {
                                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                goto after_21;
                            }
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                            // after_19: decrements the buffer counter and calls sub_003AD7F8 when
                            // it reaches zero. Both paths end with r2 = 1 at after_25.
                            after_19:
                            ctx->SetS32(2, ctx->GetS32(2) +  -1);
                            ctx->SetU64(3, ctx->GetU64(2) &  65535);
                            bool ch = !(ctx->GetU64(3) == 0);
                            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                            if (!ch)
                            {
                                ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) +  4294940952u));
                                ctx->SetU64(31, 3612912);
                                ctx->SetS32(6, ctx->GetS32(6) +  9);
                                sub_003AD7F8(ctx, ram);
                            }
                            int ci = 1;
                            ctx->SetS32(2, 1);
                            if ((ci != 0))
                            {
                                goto after_25;
                            }
                            // after_20: reloads the length, because several branches above
                            // overwrite r2.
                            after_20:
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                            // after_21: r7 and r6 advance together by one. The loop repeats while
                            // r7 < length.
                            after_21:
                            ctx->SetS32(7, ctx->GetS32(7) +  1);
                            ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
                            cj = !((ctx->GetU64(2) == ctx->GetU64(0)));
                            ctx->SetS32(6, ctx->GetS32(6) +  1);
                        }
                        while ((cj));
                    }
                    // Every index passed. The counter is decremented (release at zero) and r2 = 0.
                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) +  -1);
                    ctx->SetU64(3, ctx->GetU64(2) &  65535);
                    bool ck = !(ctx->GetU64(3) == 0);
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if (!ck)
                    {
                        ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                        ctx->SetU64(31, 3612980);
                        ctx->SetS32(6, ctx->GetS32(6) +  9);
                        sub_003AD7F8(ctx, ram);
                    }
                    int cl = 1;
                    ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
                    if ((cl != 0))
                    {
                        goto after_25;
                    }
                }
                // The second entry is not 1/42-flagged. If bit 4 of its word is set, any tag other
                // than 3 gives r2 = 1 directly.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) &  1ul);
                ctx->SetU64(2, ctx->GetU64(2) ^  1ul);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // tag ^ 3 is non-zero for every tag except 3.
                    ctx->SetS32(2, (int)((ulong)ctx->GetU32(3) >> 25));
                    ctx->SetU64(2, ctx->GetU64(2) ^  3ul);
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, 1);
                        goto after_23;
                    }
                }
                // Otherwise sub_003636D0 decides. r30 is set before the call because the jump to
                // after_24 skips its other assignment.
                ctx->SetU64(31, 3613036);
                ctx->SetS32(30, 5111808);
                sub_003636D0(ctx, ram);
                // (x ^ 7) < 1 holds only when x is 7, so r2 = 1 for a return value of 7 and 0
                // otherwise.
                ctx->SetU64(2, ctx->GetU64(2) ^  7ul);
                ctx->SetS32(22, 4849664);
                int cm = 1;
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
                if ((cm != 0))
                {
                    goto after_24;
                }
                // after_22: reached from counter decrements that did not hit zero; r2 = 1.
                after_22:
                ctx->SetS32(2, 1);
            }
        }
        // after_23 and after_24 restore r30, r22 and r23 for paths that jumped past their
        // assignments.
        after_23:
        ctx->SetS32(30, 5111808);
        ctx->SetS32(22, 4849664);
        after_24:
        ctx->SetS32(23, 5111808);
        // after_25: r2 = 0 goes to after_40. Non-zero falls into after_26. r5 = the top word is
        // loaded for both.
        after_25:
        bool cn = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        if (cn)
        {
            goto after_40;
        }
        // after_26 repeats the analysis with roles swapped. The second entry must be 7- or
        // 6-flagged (otherwise after_49), and the top entry is then examined.
        after_26:
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, 7);
        ctx->SetS32(4, (int)((ulong)ctx->GetU32(3) >> 25));
        bool co = (ctx->GetU64(4) != ctx->GetU64(2));
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!co))
        {
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(6, ctx->GetU64(2) &  1ul);
        }
        if ((!(ctx->GetU64(6) == ctx->GetU64(0))))
        {
            ctx->SetS32(4, (int)((ulong)ctx->GetU32(5) >> 25));
        }
        else
        {
            ctx->SetS32(2, 6);
            bool cp = (ctx->GetU64(4) != ctx->GetU64(2));
            ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!cp))
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(6, ctx->GetU64(2) &  1ul);
            }
            bool cq = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(4, (int)((ulong)ctx->GetU32(5) >> 25));
            if ((cq))
            {
                goto after_49;
            }
        }
        // A 7- or 6-flagged top entry leaves r2 = 0 and skips to after_39, which then leads to
        // after_40.
        ctx->SetS32(2, 7);
        bool cr = (ctx->GetU64(4) != ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!cr))
        {
            ctx->SetS32(2, ctx->GetS32(5) >> 4);
            ctx->SetU64(3, ctx->GetU64(2) &  1ul);
        }
        bool cs = !((ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
        if (!cs)
        {
            // The tag-6 check on the top entry follows the same pattern as the check just above.
            ctx->SetS32(2, 6);
            bool ct = (ctx->GetU64(4) != ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!ct))
            {
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(3, ctx->GetU64(2) &  1ul);
            }
            bool cu = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!cu))
            {
                // The top entry's 1/42 flag selects the byte checks. Without it, the bit-4/tag-3
                // test and sub_003636D0 follow.
                ctx->SetS32(6, 1);
                bool cv = (ctx->GetU64(4) == ctx->GetU64(6));
                ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
                if ((!cv))
                {
                    ctx->SetS32(2, 42);
                    if (!((ctx->GetU64(4) == ctx->GetU64(2))))
                    {
                        goto after_27;
                    }
                }
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) &  1ul);
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(3, ctx->GetU64(6));
                }
                after_27:
                bool cw = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(6, 4849664);
                if ((!cw))
                {
                    // Same conversion as for the second entry, applied to the top entry: the
                    // counter at 4849664 - 2520 goes up by one and sp+0 is preset.
                    ctx->SetU64(5, ctx->GetU64(29) +  ctx->GetU64(0));
                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) +  4294964776u));
                    ctx->SetS32(2, ctx->GetS32(6) +  -2520);
                    ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) +  1);
                    ctx->SetU64(31, 3613276);
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) +  4294964776u, (ushort)ctx->GetU32(3));
                    sub_003A8AC8(ctx, ram);
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                    if ((!(ctx->GetU64(6) == ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                    }
                    else
                    {
                        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(2, ctx->GetS32(2) +  -1);
                        ctx->SetU64(3, ctx->GetU64(2) &  65535);
                        bool cx = !(ctx->GetU64(3) == 0);
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                        if((cx)) goto after_38;
                        ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                        ctx->SetU64(31, 3613332);
                        ctx->SetS32(6, ctx->GetS32(6) +  9);
                        sub_003AD7F8(ctx, ram);
                        int cy = 1;
                        ctx->SetS32(2, 1);
                        if ((cy != 0))
                        {
                            goto after_39;
                        }
                    }
                    // First byte 48 with length at least 3 and second byte 120 uses sub_00480E50,
                    // this time with the slot at sp+36.
                    ctx->SetS32(2, 48);
                    bool cz = !((ctx->GetU64(3) == ctx->GetU64(2)));
                    ctx->SetS32(4, ctx->GetS32(5) +  8);
                    if ((!cz))
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 3L) ? 1 : 0));
                        bool da = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if ((da))
                        {
                            goto after_28;
                        }
                        ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  9u));
                        ctx->SetS32(2, 120);
                        bool db = (ctx->GetU64(3) != ctx->GetU64(2));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if ((db))
                        {
                            goto after_28;
                        }
                        // sp+36 keeps this result apart from the sp+32 slot used for the second
                        // entry.
                        ctx->SetS32(5, ctx->GetS32(29) +  36);
                        ctx->SetU64(31, 3613392);
                        ctx->SetS32(6, 16);
                        sub_00480E50(ctx, ram);
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +  36u));
                        ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        bool dc = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if ((dc))
                        {
                            goto after_28;
                        }
                        int dd = 1;
                        // On success the buffer pointer is loaded into r5 first, because after_37
                        // decrements through r5.
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if ((dd != 0))
                        {
                            goto after_37;
                        }
                    }
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // after_28: the same last-byte check as after_14. r13 is cleared for the 46
                    // rule.
                    after_28:
                    ctx->SetU64(13, ctx->GetU64(0) +  ctx->GetU64(0));
                    ctx->SetS32(4, 45);
                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +  2u));
                    ctx->SetS32(3, ctx->GetS32(3) +  ctx->GetS32(2));
                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) +  7u));
                    bool de = (ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetU64(5, ctx->GetU64(2) +  ctx->GetU64(0));
                    if ((!de))
                    {
                        ctx->SetS32(2, 43);
                        bool df = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, 101);
                        if ((!df))
                        {
                            bool dg = (ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(2, 46);
                            if ((!dg))
                            {
                                bool dh = (ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(2, 5308416);
                                if ((!dh))
                                {
                                    // A last byte passes through its table entry, bit 2, as in the
                                    // earlier scan.
                                    ctx->SetS32(2, ctx->GetS32(2) +  -27607);
                                    ctx->SetS32(2, ctx->GetS32(3) +  ctx->GetS32(2));
                                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetU64(3, ctx->GetU64(3) &  4ul);
                                    if ((!(ctx->GetU64(3) == ctx->GetU64(0))))
                                    {
                                        ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                                        goto after_29;
                                    }
                                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(2, ctx->GetS32(2) +  -1);
                                    ctx->SetU64(3, ctx->GetU64(2) &  65535);
                                    bool di = !(ctx->GetU64(3) == 0);
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                    if((di)) goto after_38;
                                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                                    ctx->SetS32(2, 5439488);
                                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                                    ctx->SetU64(31, 3613540);
                                    ctx->SetS32(6, ctx->GetS32(6) +  9);
                                    sub_003AD7F8(ctx, ram);
                                    int dj = 1;
                                    ctx->SetS32(2, 1);
                                    if ((dj != 0))
                                    {
                                        goto after_39;
                                    }
                                }
                            }
                        }
                    }
                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                    // after_29: the same first-byte rule as after_15, with failure through
                    // after_30.
                    after_29:
                    ctx->SetS32(2, 46);
                    bool dk = (ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 45);
                    if ((!dk))
                    {
                        bool dl = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, 43);
                        if ((!dl))
                        {
                            bool dm = (ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(2, 5308416);
                            if ((!dm))
                            {
                                ctx->SetS32(2, ctx->GetS32(2) +  -27607);
                                ctx->SetS32(2, ctx->GetS32(3) +  ctx->GetS32(2));
                                ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(3, ctx->GetU64(3) &  4ul);
                                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                                {
                                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                    goto after_30;
                                }
                            }
                        }
                    }
                    int dn = 1;
                    ctx->SetS32(7, 1);
                    if ((dn != 0))
                    {
                        goto after_31;
                    }
                    after_30:
                    ctx->SetS32(2, ctx->GetS32(2) +  -1);
                    ctx->SetU64(3, ctx->GetU64(2) &  65535);
                    bool @do = !(ctx->GetU64(3) == 0);
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if((@do)) goto after_38;
                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                    ctx->SetU64(31, 3613648);
                    ctx->SetS32(6, ctx->GetS32(6) +  9);
                    sub_003AD7F8(ctx, ram);
                    int dp = 1;
                    ctx->SetS32(2, 1);
                    if ((dp != 0))
                    {
                        goto after_39;
                    }
                    // after_31: same scan setup as after_17. r2 = 5308416 is set before the branch
                    // and used for the table base.
                    after_31:
                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
                    bool dq = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 5308416);
                    if ((!dq))
                    {
                        // The loop below follows the earlier one step for step. Its failures reach
                        // after_38 or after_39 with r2 = 1.
                        ctx->SetS32(3, ctx->GetS32(7) +  8);
                        ctx->SetS32(10, ctx->GetS32(2) +  -27607);
                        ctx->SetS32(6, ctx->GetS32(3) +  ctx->GetS32(5));
                        ctx->SetS32(12, ctx->GetS32(5) +  8);
                        ctx->SetS32(9, 43);
                        ctx->SetS32(8, 45);
                        ctx->SetS32(11, 5439488);
                        bool ed;
                        do
                        {
                            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, 46);
                            bool dr = (ctx->GetU64(3) != ctx->GetU64(2));
                            ctx->SetS32(2, ctx->GetS32(12) +  ctx->GetS32(7));
                            if ((!dr))
                            {
                                bool ds = (ctx->GetU64(13) != ctx->GetU64(0));
                                ctx->SetS32(4, 101);
                                if ((ds))
                                {
                                    goto after_32;
                                }
                                int dt = 1;
                                ctx->SetS32(13, 1);
                                if ((dt != 0))
                                {
                                    goto after_35;
                                }
                            }
                            ctx->SetS32(4, 101);
                            after_32:
                            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            if (!((ctx->GetU64(3) == ctx->GetU64(4))))
                            {
                                ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            }
                            else
                            {
                                ctx->SetS32(2, 1);
                                bool du = (ctx->GetU64(7) == ctx->GetU64(2));
                                ctx->SetS32(2, 2);
                                if ((!du))
                                {
                                    if (!((ctx->GetU64(7) == ctx->GetU64(2))))
                                    {
                                        ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +  8u));
                                        // A first byte of 43 or 45 shares one
                                        // decrement-and-release block here, and any other byte
                                        // goes to after_33.
                                        if ((ctx->GetU64(2) == ctx->GetU64(9)))
                                        {
                                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                        }
                                        else
                                        {
                                            if (!((ctx->GetU64(2) == ctx->GetU64(8))))
                                            {
                                                ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                                goto after_33;
                                            }
                                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                        }
                                        ctx->SetS32(2, ctx->GetS32(2) +  -1);
                                        ctx->SetU64(3, ctx->GetU64(2) &  65535);
                                        bool dv = !(ctx->GetU64(3) == 0);
                                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                        if((dv)) goto after_38;
                                        ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) +  4294940952u));
                                        ctx->SetU64(31, 3613828);
                                        ctx->SetS32(6, ctx->GetS32(6) +  9);
                                        sub_003AD7F8(ctx, ram);
                                        int dw = 1;
                                        ctx->SetS32(2, 1);
                                        if ((dw != 0))
                                        {
                                            goto after_39;
                                        }
                                    }
                                    // after_33: the same bound test and byte-after-101 handling as
                                    // before.
                                    after_33:
                                    ctx->SetS32(2, ctx->GetS32(7) +  1);
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                        goto after_36;
                                    }
                                    // The byte after 101 is accepted if it is 45, 43, or carries
                                    // table bit 2.
                                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) +  1u));
                                    if ((ctx->GetU64(3) == ctx->GetU64(8)))
                                    {
                                        ctx->SetS32(6, ctx->GetS32(6) +  1);
                                    }
                                    else
                                    {
                                        bool dx = (ctx->GetU64(3) == ctx->GetU64(9));
                                        ctx->SetS32(3, ctx->GetS32(3) +  ctx->GetS32(10));
                                        if ((!dx))
                                        {
                                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                            ctx->SetU64(2, ctx->GetU64(2) &  4ul);
                                            if ((ctx->GetU64(2) == ctx->GetU64(0)))
                                            {
                                                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                                goto after_34;
                                            }
                                        }
                                        ctx->SetS32(6, ctx->GetS32(6) +  1);
                                    }
                                    int dy = 1;
                                    ctx->SetS32(7, ctx->GetS32(7) +  1);
                                    if ((dy != 0))
                                    {
                                        goto after_35;
                                    }
                                    // after_34: failure while checking the byte after 101; the
                                    // buffer is released and r2 = 1.
                                    after_34:
                                    ctx->SetS32(2, ctx->GetS32(2) +  -1);
                                    ctx->SetU64(3, ctx->GetU64(2) &  65535);
                                    bool dz = !(ctx->GetU64(3) == 0);
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                    if((dz)) goto after_38;
                                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) +  4294940952u));
                                    ctx->SetU64(31, 3613932);
                                    ctx->SetS32(6, ctx->GetS32(6) +  9);
                                    sub_003AD7F8(ctx, ram);
                                    int ea = 1;
                                    ctx->SetS32(2, 1);
                                    if ((ea != 0))
                                    {
                                        goto after_39;
                                    }
                                }
                                ctx->SetS32(2, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            }
                            ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(10));
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(3, ctx->GetU64(3) &  4ul);
                            if ((!(ctx->GetU64(3) == ctx->GetU64(0))))
                            {
                                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                                goto after_36;
                            }
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(2, ctx->GetS32(2) +  -1);
                            ctx->SetU64(3, ctx->GetU64(2) &  65535);
                            bool eb = !(ctx->GetU64(3) == 0);
                            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                            if((eb)) goto after_38;
                            ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) +  4294940952u));
                            ctx->SetU64(31, 3614000);
                            ctx->SetS32(6, ctx->GetS32(6) +  9);
                            sub_003AD7F8(ctx, ram);
                            int ec = 1;
                            ctx->SetS32(2, 1);
                            if ((ec != 0))
                            {
                                goto after_39;
                            }
                            // after_35 and after_36: loop advance, identical to the first scan.
                            after_35:
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
                            after_36:
                            ctx->SetS32(7, ctx->GetS32(7) +  1);
                            ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
                            ed = !((ctx->GetU64(2) == ctx->GetU64(0)));
                            ctx->SetS32(6, ctx->GetS32(6) +  1);
                        }
                        while ((ed));
                    }
                    // after_37: the final decrement for an accepted buffer, ending with r2 = 0.
                    after_37:
                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) +  -1);
                    ctx->SetU64(3, ctx->GetU64(2) &  65535);
                    bool ee = !(ctx->GetU64(3) == 0);
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if (!ee)
                    {
                        ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                        ctx->SetU64(31, 3614068);
                        ctx->SetS32(6, ctx->GetS32(6) +  9);
                        sub_003AD7F8(ctx, ram);
                    }
                    int ef = 1;
                    ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
                    if ((ef != 0))
                    {
                        goto after_39;
                    }
                }
                // The top entry is not 1/42-flagged. With bit 4 set, any tag other than 3 gives r2
                // = 1.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) &  1ul);
                ctx->SetU64(2, ctx->GetU64(2) ^  1ul);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)((ulong)ctx->GetU32(3) >> 25));
                    ctx->SetU64(2, ctx->GetU64(2) ^  3ul);
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, 1);
                        goto after_39;
                    }
                }
                // Otherwise r2 = 1 exactly when sub_003636D0 returns 7.
                ctx->SetU64(31, 3614124);
                sub_003636D0(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(2) ^  7ul);
                int eg = 1;
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
                if ((eg != 0))
                {
                    goto after_39;
                }
                after_38:
                ctx->SetS32(2, 1);
            }
        }
        // after_39: non-zero r2 goes to after_49. Zero falls into after_40. r5 = the top word is
        // reloaded either way.
        after_39:
        bool eh = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        if (eh)
        {
            goto after_49;
        }
        // after_40: both entries were routed to a numeric comparison. r2 gets the top word again.
        after_40:
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // r21 (top) and r17 (second) become 1 when that entry is 6-flagged, or 1/42-flagged with
        // sub_003B3E08 not returning -1. They choose between the integer and float routes.
        ctx->SetU64(21, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        // r6 = the top entry's 1/42 flag, computed with the shared tag-1/tag-42 pattern.
        ctx->SetS32(4, (int)((ulong)ctx->GetU32(2) >> 25));
        ctx->SetS32(3, 1);
        bool ei = (ctx->GetU64(4) == ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(2) +  ctx->GetU64(0));
        if ((!ei))
        {
            ctx->SetS32(2, 42);
            if (!((ctx->GetU64(4) == ctx->GetU64(2))))
            {
                goto after_41;
            }
        }
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(6, ctx->GetU64(3));
        }
        // after_41: a top entry with neither the 1/42 flag nor the 6 flag skips to after_42 and
        // leaves r21 = 0.
        after_41:
        if ((!(ctx->GetU64(6) == ctx->GetU64(0))))
        {
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            // The tag-6 flag of the top entry, computed from r5.
            ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
            ctx->SetS32(2, 6);
            bool ej = (ctx->GetU64(3) != ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!ej))
            {
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(4, ctx->GetU64(2) &  1ul);
            }
            if ((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                goto after_42;
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        // r5 is the top tag. A 6-flagged top sets r21 = 1 directly.
        ctx->SetS32(2, 6);
        ctx->SetS32(5, (int)((ulong)ctx->GetU32(3) >> 25));
        bool ek = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!ek))
        {
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(4, ctx->GetU64(2) &  1ul);
        }
        if ((!(ctx->GetU64(4) == ctx->GetU64(0))))
        {
            ctx->SetS32(21, 1);
        }
        else
        {
            // A 1/42-flagged top passes the address of +12 of itself (tag 1) or of its +36 object
            // to sub_003B3E08, together with 46 and 0.
            ctx->SetS32(2, 1);
            bool el = (ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
            if ((!el))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) +  36u));
            }
            // The +12 here is added to the object pointer, so the callee receives the field's
            // address, not the word stored there.
            ctx->SetS32(4, ctx->GetS32(4) +  12);
            ctx->SetS32(5, 46);
            ctx->SetU64(31, 3614316);
            ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
            sub_003B3E08(ctx, ram);
            // A return of -1 leaves r21 at 0 and goes on to the second entry.
            ctx->SetS32(3, -1);
            if ((ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                goto after_42;
            }
            ctx->SetS32(21, 1);
        }
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // after_42: the same classification for the second entry, stored in r17.
        after_42:
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, (int)((ulong)ctx->GetU32(2) >> 25));
        bool em = (ctx->GetU64(5) == ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(2) +  ctx->GetU64(0));
        if ((!em))
        {
            ctx->SetS32(2, 42);
            if (!((ctx->GetU64(5) == ctx->GetU64(2))))
            {
                goto after_43;
            }
        }
        ctx->SetS32(2, ctx->GetS32(4) >> 4);
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(3, ctx->GetU64(6));
        }
        // after_43: a second entry with neither flag goes to after_44 with r17 = 0.
        after_43:
        bool en = !((ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetS32(5, (int)((ulong)ctx->GetU32(4) >> 25));
        if (!en)
        {
            ctx->SetS32(3, (int)((ulong)ctx->GetU32(4) >> 25));
            ctx->SetS32(2, 6);
            bool eo = (ctx->GetU64(3) != ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!eo))
            {
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) &  1ul);
            }
            bool ep = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(5, (int)((ulong)ctx->GetU32(4) >> 25));
            if ((ep))
            {
                goto after_44;
            }
        }
        // A 6-flagged second sets r17 = 1 directly.
        ctx->SetS32(2, 6);
        bool eq = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!eq))
        {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(3, ctx->GetU64(2) &  1ul);
        }
        if (!((ctx->GetU64(3) == ctx->GetU64(0))))
        {
            ctx->SetS32(17, 1);
        }
        else
        {
            // A 1/42-flagged second goes through sub_003B3E08 the same way. -1 keeps r17 = 0.
            ctx->SetS32(2, 1);
            bool er = (ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
            if ((!er))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +  36u));
            }
            ctx->SetS32(4, ctx->GetS32(4) +  12);
            ctx->SetS32(5, 46);
            ctx->SetU64(31, 3614484);
            ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
            sub_003B3E08(ctx, ram);
            ctx->SetS32(3, -1);
            if ((ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                goto after_45;
            }
            ctx->SetS32(17, 1);
        }
        // after_44 and after_45: the top word is reloaded so its tag-7 flag can be tested.
        after_44:
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // r5 = 7 is the tag value used by both tag-7 tests below.
        after_45:
        ctx->SetS32(5, 7);
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(3) >> 25));
        bool es = !((ctx->GetU64(2) == ctx->GetU64(5)));
        ctx->SetU64(4, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!es))
        {
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(4, ctx->GetU64(2) &  1ul);
        }
        // A top entry without the 7 flag goes to the second entry's test.
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            // Top 7-flagged: its sub_003A8700 value goes into r16.
            ctx->SetU64(31, 3614544);
            ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            bool et = (ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(2) +  ctx->GetU64(0));
            if ((!et))
            {
                ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
                ctx->SetU64(31, 3614564);
                ctx->SetS32(17, 1);
                sub_003A8808(ctx, ram);
                // r17 set means the second is read as a float. The integer's bits are moved into
                // f1 and converted by CvtSW, so the value is converted, not reinterpreted.
                ctx->SetFpuBits(1, ctx->GetU32(16));
                ctx->F[1] = Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                // f2 receives the bit pattern 981663744 | 4719 as the comparison threshold.
                ctx->SetS32(1, 981663744);
                ctx->SetU64(1, ctx->GetU64(1) |  4719ul);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                // Cop1Condition = |float(r16) - f0| < f2. r17 = 1 was preset, and after_48 clears
                // it when the condition is false.
                ctx->F[1] = Castaway.Core.Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Castaway.Core.Ps2Float.Abs(ctx->F[1]);
                ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                goto after_48;
            }
            // r17 = 0: both sides take the integer route via after_46 with r4 = the second entry.
            int eu = 1;
            ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
            if ((eu != 0))
            {
                goto after_46;
            }
        }
        // The top entry has no 7 flag. If the second has none either, both are read as floats at
        // after_47.
        ctx->SetS32(2, (int)((ulong)ctx->GetU32(3) >> 25));
        bool ev = !((ctx->GetU64(2) == ctx->GetU64(5)));
        ctx->SetU64(4, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!ev))
        {
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(4, ctx->GetU64(2) &  1ul);
        }
        bool ew = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
        if (ew)
        {
            goto after_47;
        }
        // A 7-flagged second: its sub_003A8700 value goes into r16. r21 then chooses between the
        // float and integer routes.
        ctx->SetU64(31, 3614648);
        ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
        sub_003A8700(ctx, ram);
        bool ex = (ctx->GetU64(21) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(2) +  ctx->GetU64(0));
        if ((!ex))
        {
            ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
            ctx->SetU64(31, 3614668);
            ctx->SetS32(17, 1);
            sub_003A8808(ctx, ram);
            // The mirror of the case above: the top entry supplies the float, the second the
            // converted integer.
            ctx->SetFpuBits(1, ctx->GetU32(16));
            ctx->F[1] = Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(1, 981663744);
            ctx->SetU64(1, ctx->GetU64(1) |  4719ul);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // The operand order in the subtraction is reversed, which makes no difference after
            // Abs.
            ctx->F[0] = Castaway.Core.Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Castaway.Core.Ps2Float.Abs(ctx->F[0]);
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
            goto after_48;
        }
        ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
        // after_46: sub_003A8700 on the remaining entry. r17 = 1 only when its result XOR r16 is
        // zero.
        after_46:
        ctx->SetU64(31, 3614720);
        sub_003A8700(ctx, ram);
        // XOR is zero only for identical values. As an example, 5 ^ 5 = 0 gives r17 = 1, and 5 ^ 4
        // = 1 gives 0.
        ctx->SetU64(2, ctx->GetU64(2) ^  ctx->GetU64(16));
        int ey = 1;
        ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
        if ((ey != 0))
        {
            goto after_58;
        }
        // after_47: both entries are read as floats. r17 = 1 is preset, and the first float is
        // kept in f20 across the second call.
        after_47:
        ctx->SetU64(31, 3614740);
        ctx->SetS32(17, 1);
        sub_003A8808(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3614752);
        ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
        sub_003A8808(ctx, ram);
        // f20 becomes |top - second|, compared with the same threshold bit pattern, which is
        // loaded into f0.
        ctx->F[20] = Castaway.Core.Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        // r1 is rebuilt here because the calls above may have changed it.
        ctx->SetS32(1, 981663744);
        ctx->SetU64(1, ctx->GetU64(1) |  4719ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[20] = Castaway.Core.Ps2Float.Abs(ctx->F[20]);
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        // after_48: a false condition clears r17 and goes to after_58.
        after_48:
        if ((!ctx->Cop1Condition))
        {
            ctx->SetU64(17, ctx->GetU64(0) +  ctx->GetU64(0));
            goto after_58;
        }
        // When the condition is true, r17 keeps its preset 1. The count is read here, so the jump
        // lands on after_59, past after_58.
        int ez = 1;
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        if ((ez != 0))
        {
            goto after_59;
        }
        // after_49: r4 becomes the top entry's 1/42 flag. r3 = 5 is prepared for the second
        // entry's tag-5 test.
        after_49:
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
        ctx->SetS32(6, 1);
        bool fa = (ctx->GetU64(3) == ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!fa))
        {
            ctx->SetS32(2, 42);
            if (!((ctx->GetU64(3) == ctx->GetU64(2))))
            {
                goto after_50;
            }
        }
        ctx->SetS32(2, ctx->GetS32(5) >> 4);
        ctx->SetU64(4, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(4, ctx->GetU64(6));
        }
        // after_50: a top entry without the 1/42 flag goes to after_52 with r3 = its tag.
        after_50:
        bool fb = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(3, 5);
        if ((!fb))
        {
            // The top is 1/42-flagged. A 5-flagged second goes to after_52; otherwise both entries
            // are compared by their bytes.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)((ulong)ctx->GetU32(4) >> 25));
            bool fc = (ctx->GetU64(2) != ctx->GetU64(3));
            ctx->SetU64(6, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!fc))
            {
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(6, ctx->GetU64(2) &  1ul);
            }
            bool fd = (ctx->GetU64(6) != ctx->GetU64(0));
            ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
            if ((fd))
            {
                goto after_52;
            }
            // The counter at 4849664 - 2520 is raised by 2, one for each of the two calls to
            // sub_003A8AC8 that follow.
            ctx->SetS32(3, 4849664);
            ctx->SetU64(5, ctx->GetU64(29) +  ctx->GetU64(0));
            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) +  4294964776u));
            ctx->SetS32(6, ctx->GetS32(3) +  -2520);
            // Both slots, sp+16 and sp+0, are preset to the counter's address before their calls
            // read them.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) +  16u, ctx->GetU32(6));
            ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) +  2);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            ctx->SetU64(31, 3614920);
            // sub_003A8AC8 runs on the top entry with slot sp+0, then on the second with slot
            // sp+16.
            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) +  4294964776u, (ushort)ctx->GetU32(2));
            sub_003A8AC8(ctx, ram);
            // r4 and r5 are set again for the second call, because the first call may have changed
            // them.
            ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
            ctx->SetU64(31, 3614932);
            ctx->SetS32(5, ctx->GetS32(29) +  16);
            sub_003A8AC8(ctx, ram);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +  16u));
            // The two buffers are compared: different 16-bit lengths give r2 = 0, and the same
            // pointer gives r2 = 1.
            ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) +  2u));
            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  2u));
            bool fe = (ctx->GetU64(6) != ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(0) +  ctx->GetU64(0));
            if ((!fe))
            {
                // The +8 moves r4 to the bytes, ready for sub_0047C2F0.
                bool ff = (ctx->GetU64(4) != ctx->GetU64(5));
                ctx->SetS32(4, ctx->GetS32(4) +  8);
                if ((!ff))
                {
                    int fg = 1;
                    ctx->SetS32(2, 1);
                    if ((fg != 0))
                    {
                        goto after_51;
                    }
                }
                // Same length but different pointers: r2 = 1 only when sub_0047C2F0 returns 0.
                ctx->SetU64(31, 3614980);
                ctx->SetS32(5, ctx->GetS32(5) +  8);
                sub_0047C2F0(ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
                // r5 is reloaded from sp+16 because it was overwritten by the +8 argument for the
                // call.
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +  16u));
            }
            // after_51: the comparison result becomes r17.
            after_51:
            ctx->SetU64(17, ctx->GetU64(2) +  ctx->GetU64(0));
            // Both buffers have their counters decremented and are released at zero: the second
            // buffer (r5) first, then the top's from sp+0.
            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) +  -1);
            ctx->SetU64(3, ctx->GetU64(2) &  65535);
            bool fh = !(ctx->GetU64(3) == 0);
            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!fh)
            {
                ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
                ctx->SetU64(31, 3615032);
                ctx->SetS32(6, ctx->GetS32(6) +  9);
                sub_003AD7F8(ctx, ram);
            }
            // The top entry's buffer pointer is read back from sp+0, because the calls above have
            // changed r5.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) +  -1);
            ctx->SetU64(3, ctx->GetU64(2) &  65535);
            bool fi = !(ctx->GetU64(3) == 0);
            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            // A counter still above zero goes to after_58, which rereads the count just as the
            // path to after_59 does.
            if((fi)) goto after_58;
            ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) +  4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
            ctx->SetU64(31, 3615076);
            ctx->SetS32(6, ctx->GetS32(6) +  9);
            sub_003AD7F8(ctx, ram);
            int fj = 1;
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            if ((fj != 0))
            {
                goto after_59;
            }
        }
        // after_52: r4 becomes the top entry's tag-5 flag. Without it, control goes to after_55
        // for a plain identity test.
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(5) >> 25));
        after_52:
        ctx->SetS32(2, 5);
        bool fk = !((ctx->GetU64(3) == ctx->GetU64(2)));
        ctx->SetU64(4, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!fk))
        {
            ctx->SetS32(2, ctx->GetS32(5) >> 4);
            ctx->SetU64(4, ctx->GetU64(2) &  1ul);
        }
        bool fl = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(6, 1);
        if ((fl))
        {
            goto after_55;
        }
        // The top is 5-flagged. r5 becomes the second entry's 1/42 flag.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(3, (int)((ulong)ctx->GetU32(4) >> 25));
        bool fm = (ctx->GetU64(3) == ctx->GetU64(6));
        ctx->SetU64(5, ctx->GetU64(0) +  ctx->GetU64(0));
        if ((!fm))
        {
            ctx->SetS32(2, 42);
            if (!((ctx->GetU64(3) == ctx->GetU64(2))))
            {
                goto after_53;
            }
        }
        ctx->SetS32(2, ctx->GetS32(4) >> 4);
        ctx->SetU64(5, ctx->GetU64(0) +  ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(5, ctx->GetU64(6));
        }
        after_53:
        bool fn = !((ctx->GetU64(5) == ctx->GetU64(0)));
        // r2 = r19 ^ r18 is computed before the branch. It is zero only when both are the same
        // pointer.
        ctx->SetU64(2, ctx->GetU64(19) ^  ctx->GetU64(18));
        if (fn)
        {
            goto after_56;
        }
        // A second entry without the 1/42 flag: both go through sub_003A8700, and the results are
        // compared at after_54.
        ctx->SetU64(31, 3615176);
        ctx->SetU64(4, ctx->GetU64(19) +  ctx->GetU64(0));
        sub_003A8700(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) +  ctx->GetU64(0));
        ctx->SetU64(31, 3615188);
        ctx->SetU64(4, ctx->GetU64(18) +  ctx->GetU64(0));
        sub_003A8700(ctx, ram);
        // after_54: r17 = 1 only when the two sub_003A8700 results match.
        after_54:
        ctx->SetU64(16, ctx->GetU64(16) ^  ctx->GetU64(2));
        int fo = 1;
        ctx->SetU64(17, (ulong)((ctx->GetU64(16) < 1ul) ? 1 : 0));
        if ((fo != 0))
        {
            goto after_58;
        }
        // after_55 and after_56: plain identity, r17 = 1 only when r19 and r18 point at the same
        // entry.
        after_55:
        ctx->SetU64(2, ctx->GetU64(19) ^  ctx->GetU64(18));
        after_56:
        int fp = 1;
        ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
        if ((fp != 0))
        {
            goto after_58;
        }
        // after_57: reached with differing tags. r2 = (bit 4 of the top word) ^ 1.
        after_57:
        ctx->SetS32(30, 5111808);
        ctx->SetU64(2, ctx->GetU64(2) &  1ul);
        ctx->SetS32(22, 4849664);
        ctx->SetU64(2, ctx->GetU64(2) ^  1ul);
        bool fq = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(23, 5111808);
        // With bit 4 clear in both the top and the second word, r17 = 1. Any set bit leaves r17 at
        // the value it already had.
        if ((!fq))
        {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetS32(3, 1);
            ctx->SetU64(2, ctx->GetU64(2) &  1ul);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(17, ctx->GetU64(3));
            }
        }
        // after_58: rereads the count that the pop guard needs.
        after_58:
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // after_59: r19 = (0 < r17) as an unsigned comparison, so any non-zero r17 becomes 1: 2
        // gives 1 and 0 gives 0. r19 no longer points at the top entry.
        after_59:
        ctx->SetU64(19, (ulong)((ctx->GetU64(0) < ctx->GetU64(17)) ? 1 : 0));
        // Same pop guard as in the fast branch: a count below 2 skips the handler calls and the
        // decrement.
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2L) ? 1 : 0));
        bool fr = (ctx->GetU64(2) != ctx->GetU64(0));
        // r18 is now the loop bound 2, because the entries are fetched from the array again.
        ctx->SetS32(18, 2);
        if ((!fr))
        {
            ctx->SetS32(16, 1);
            ctx->SetS32(17, 5111808);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            bool ft;
            // The same two-iteration pop loop as in the fast branch: B[count - 1] and then B[count
            // - 2] get their handler with r7 = 180.
            do
            {
                ctx->SetS32(5, ctx->GetS32(17) +  -6224);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +  8u));
                ctx->SetS32(6, ctx->GetS32(30) +  -6424);
                ctx->SetS32(2, ctx->GetS32(2) -  ctx->GetS32(16));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(16, ctx->GetS32(16) +  1);
                ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(3));
                ctx->SetS32(9, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) +  8u));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) +  16u));
                ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +  20u));
                uint fs = ctx->GetU32(8);
                ctx->SetU64(31, 3615344);
                ctx->SetS32(4, ctx->GetS32(9) +  ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(fs, ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(16)) ? 1 : 0));
                ft = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            }
            while ((ft));
            // The count drops by 2 from the value reread after the second handler.
            ctx->SetS32(2, ctx->GetS32(2) +  -2);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
        }
        // Free-list reuse or allocation as in the fast branch. The 0/1 value in r19 is stored at
        // +12 of the result object.
        ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) +  4294964764u));
        bool fu = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(3, 4849664);
        if ((!fu))
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) +  12u));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +  4294958964u));
            ctx->SetU64(6, ctx->GetU64(2) |  4ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) +  4294964764u, ctx->GetU32(4));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) +  4u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) +  8u));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) &  ctx->GetU64(2));
                int fv = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                if ((fv != 0))
                {
                    goto after_60;
                }
            }
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(4, ctx->GetS32(4) +  1);
            ctx->SetS32(3, ctx->GetS32(3) +  ctx->GetS32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) +  4u, ctx->GetU32(4));
            after_60:
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +  12u, ctx->GetU32(19));
            int fw = 1;
            ctx->SetU64(8, ctx->GetU64(16) +  ctx->GetU64(0));
            if ((fw != 0))
            {
                goto after_61;
            }
        }
        // Allocation path: sub_003AD6B8 and sub_003ACB48 as in the fast branch, with the table
        // value stored at +8.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 3615484);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  4294940952u));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) +  ctx->GetU64(0));
        ctx->SetS32(5, 5);
        ctx->SetU64(31, 3615500);
        ctx->SetU64(4, ctx->GetU64(16) +  ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        // The 0/1 result is stored at +12 before r8 takes the object for the push.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +  12u, ctx->GetU32(19));
        ctx->SetS32(3, ctx->GetS32(3) +  -32320);
        ctx->SetU64(8, ctx->GetU64(16) +  ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +  8u, ctx->GetU32(3));
        // after_61: B[count] = r8 and count + 1, the same as the fast branch's push.
        after_61:
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(5, ctx->GetS32(23) +  -6480);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +  8u));
        ctx->SetS32(6, ctx->GetS32(30) +  -6424);
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) +  1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3));
        // The pushed object's handler comes from its table at +12 with the signed adjustment at
        // +8, and receives r7 = 138.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) +  8u));
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +  8u));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +  12u));
        uint fx = ctx->GetU32(3);
        ctx->SetU64(31, 3615580);
        ctx->SetS32(4, ctx->GetS32(8) +  ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(fx, ctx, ram);
        // r16 is restored here. The fast branch restores it itself before jumping to after_62, so
        // both share the restores below.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  192u));
        // after_62: the remaining preserved registers, r31 and f20, are reloaded from the slots
        // written in the prologue.
        after_62:
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  176u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  160u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  144u));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  128u));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  112u));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  96u));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  80u));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +  64u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +  48u));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +  208u));
        // The frame is released by adding back the 224 bytes. This must follow the reads above,
        // which address the slots through r29.
        ctx->SetS32(29, ctx->GetS32(29) +  224);
        // OnReturn receives the restored r31, the resume address the caller set before calling
        // this method.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
