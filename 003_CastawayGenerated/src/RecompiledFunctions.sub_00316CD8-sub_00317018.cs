/*
 * Four routines that act on emulated CPU state. Each takes the register file and guest RAM and
 * returns at once if RuntimeDispatcher.CheckEntry reports true. Arguments arrive in registers 4 to
 * 6. Values needed across calls are kept in registers 16 to 20 after spilling them to a frame
 * carved from register 29, and they are reloaded before control goes back through OnReturn with
 * register 31. Three of the routines walk an array described by a begin/end word pair, counting
 * its 4-byte entries as (end − begin) >> 2 and calling a helper once per entry. sub_00316DF8 and
 * sub_00316EF8 are paired around the word at offset 208 of the object in r5: one works only when
 * that word is nonzero and clears it, the other works only when it is not 1 and sets it to 1.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>
    /// Takes an object in r4 and a second pointer in r5. It calls sub_00350A40 on the array header
    /// held at obj+3404 and stores that array's entry count at obj+3392. It calls sub_003E1F98 on
    /// r5 depending on two helper results. It then hands the array to sub_003402F8 and calls
    /// sub_004127D8 once per entry, bumping the word at obj+3388 on each pass.
    /// </summary>
    public static unsafe void sub_00316CD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including frame setup, so
        // nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(3239128u, ctx, ram)) return;
        // Reserves a 96-byte frame. The 128-bit saves of r16–r20 at offsets 80 down to 16, and the
        // 64-bit save of r31 at offset 0, are mirrored by the reloads at the end, so changing the
        // frame size means changing both sides.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // r6 is built from an upper half here, with a low half OR-ed in below. It goes to
        // sub_00350A40 together with r7 = 0 and r8 = 0.
        ctx->SetS32(6, 1868693504);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(6, ctx->GetU64(6) | 27252ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // r17 keeps the object and r18 the second argument across the calls below, which is why
        // r16–r20 were spilled first.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // r5 for sub_00350A40 is a word read from a fixed global address. r4 is the pointer held
        // at obj+3404.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
        // r31 is loaded with the resume address before each call, because the callee ends by
        // handing r31 to OnReturn.
        ctx->SetU64(31, 3239196ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3404u));
        sub_00350A40(ctx, ram);
        // The pointer at obj+3404 is read again after the call rather than reused, so any change
        // the call made to it is seen.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3404u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        // Entry count: the words at +0 and +4 of the header are begin and end, and the byte
        // distance shifted right by 2 counts 4-byte entries. For example, begin 1000 and end 1012
        // give 3. The shift is arithmetic, so an end below begin gives a negative count.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(31, 3239228ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 3392u, ctx->GetU32(2));
        // sub_003E2080 and sub_003E2090 both get r18 in r4. The first result is parked in r16
        // because the second call also returns in r2.
        sub_003E2080(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 3239240ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003E2090(ctx, ram);
        // Signed compare: sub_003E1F98 runs on r18 only when the first result is the smaller one.
        // For example, 3 against 5 calls it, while 5 against 5 does not.
        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3239260ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E1F98(ctx, ram);
        }
        // The header pointer and its begin/end are read afresh, since the calls above may have
        // changed them. The count is recomputed into r18, overwriting the second argument, which
        // is not read again.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3404u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
        ctx->SetS32(18, ctx->GetS32(2) >> 2);
        bool countIsZero = ctx->GetU64(18) == ctx->GetU64(0);
        // r17 now holds the address obj+3388 of the counter that the loop increments.
        ctx->SetS32(17, ctx->GetS32(17) + 3388);
        // An empty array ends the work here. A nonzero count first passes begin in r4, end in r5
        // and a constant in r6 to sub_003402F8.
        if (!countIsZero)
        {
            ctx->SetS32(6, 3407872);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3239304ul);
            ctx->SetS32(6, ctx->GetS32(6) + 29136);
            sub_003402F8(ctx, ram);
            // A negative count skips the loop, but sub_003402F8 has still been called with begin
            // and end.
            bool noEntries = ctx->GetS64(18) <= 0L;
            ctx->SetS32(20, 5832704);
            if (!noEntries)
            {
                // The begin word is reloaded from the header on every pass instead of being
                // cached, so each pass uses it as it stands after the previous call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                while (true)
                {
                    // Entry i sits at begin + i*4. Its word goes to sub_004127D8 in r5, with a
                    // fixed pointer in r4 and zeros in r6 and r7, while r16 is the index.
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(4, ctx->GetS32(20) + -30144);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3239348ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_004127D8(ctx, ram);
                    bool counterIsNull = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // The test is on the address in r17, not on the counter's value, so a counter
                    // holding zero is still incremented.
                    if (!counterIsNull)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    }
                    // The loop ends once the incremented index reaches the count fixed before the
                    // loop, so a change to end during the loop does not change the number of
                    // passes.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
            }
        }
        // Epilogue: reloads the saved registers from the same offsets used at entry, pops the
        // frame and returns to the address in r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs only when the word at offset 208 of the object in r5 is nonzero. It has sub_003169D8
    /// fill a three-word local whose first two words form a begin/end pair, then calls sub_0040DD78
    /// for each 4-byte entry. It clears the word at 208 and passes the local's first word to
    /// sub_003C0540 when that word is nonzero. The incoming r4 is not read; it is overwritten with
    /// the object.
    /// </summary>
    public static unsafe void sub_00316DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3239416u, ctx, ram)) return;
        // 128-byte frame: r16–r20 are saved at 112, 96, 80, 64 and 48, and r31 at 32, which leaves
        // offsets 0–11 for the three-word local.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208u));
        bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!isClear)
        {
            // The local is zeroed before sub_003169D8 gets the object in r4, the local's address
            // in r5 and zero in r6. A callee that fills nothing therefore leaves begin = end = 0,
            // and the loop makes no passes.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            ctx->SetU64(31, 3239484ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003169D8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            // Count of 4-byte entries in the local range; for example, begin 2000 and end 2016
            // give 4. A zero or negative count skips the loop.
            ctx->SetS32(17, ctx->GetS32(2) >> 2);
            bool noEntries = ctx->GetS64(17) <= 0L;
            ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
            if (!noEntries)
            {
                ctx->SetS32(20, 5832704);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                while (true)
                {
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(4, ctx->GetS32(20) + -30144);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // Unlike the loop in sub_00316CD8, the index is incremented before the call.
                    // The current entry's address was already formed from the old index on the
                    // line above.
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 3239548ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // Each entry word goes to sub_0040DD78 in r5, with a fixed pointer in r4 and
                    // zero in r6.
                    sub_0040DD78(ctx, ram);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
                // r3 gets the begin word for the walk below. When the loop is skipped, r3 still
                // holds begin from the earlier read.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
            // The flag at offset 208 is cleared after the entries are processed and before the
            // buffer is handed on, so a second call finds it zero and does nothing.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 208u, ctx->GetU32(0));
            // Steps r3 up from begin in 4-byte increments while it is below end (unsigned
            // compare). For example, begin 256 and end 268 stop at 268. The walk reads and writes
            // no memory.
            if (!atEnd)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            // r4 was set to the local's address, so this loads its first word. sub_003C0540 is
            // called only when that word is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool bufferIsNull = ctx->GetU64(4) == ctx->GetU64(0);
            // r16 is restored on each path separately, and again after sub_003C0540, so every path
            // reaches the shared restore of r17–r20 with r16 reloaded.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (!bufferIsNull)
            {
                ctx->SetU64(31, 3239636ul);
                sub_003C0540(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counterpart of sub_00316DF8 on the same word at offset 208: it does nothing when that word
    /// already equals 1. Otherwise it fills the local range through sub_003169D8 and passes a
    /// nonempty range to sub_003402F8. It then calls sub_004127D8 for each entry, sets the word to
    /// 1, and passes the local's first word to sub_003C0540 when nonzero.
    /// </summary>
    public static unsafe void sub_00316EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3239672u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(3, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208u));
        // Only the exact value 1 skips the work. Any other value runs the body; for example, 2
        // still runs it and ends up as 1.
        bool alreadySet = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!alreadySet)
        {
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            ctx->SetU64(31, 3239744ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            // Same zeroed three-word local and same arguments to sub_003169D8 as in sub_00316DF8.
            sub_003169D8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
            ctx->SetS32(17, ctx->GetS32(2) >> 2);
            // A zero count skips both sub_003402F8 and the loop. A negative count still calls
            // sub_003402F8 with begin and end but skips the loop.
            bool isEmpty = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetS32(6, 3407872);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3239784ul);
                ctx->SetS32(6, ctx->GetS32(6) + 29136);
                sub_003402F8(ctx, ram);
                bool noEntries = ctx->GetS64(17) <= 0L;
                // r5 must hold the begin word before the walk below, so it is loaded on every
                // path: here for a skipped loop, after the loop, and in the empty branch.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!noEntries)
                {
                    ctx->SetS32(20, 5832704);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    while (true)
                    {
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(4, ctx->GetS32(20) + -30144);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(31, 3239832ul);
                        // The index is incremented before the call but after the entry address was
                        // formed from its old value. As in sub_00316CD8's loop, sub_004127D8 gets
                        // the entry word, a fixed pointer in r4 and zeros in r6 and r7.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        sub_004127D8(ctx, ram);
                        ctx->SetU64(3, (ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0));
                        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(3, 1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
            // The word at offset 208 becomes 1 whatever it held before, so a repeated call does
            // nothing until sub_00316DF8 clears it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 208u, ctx->GetU32(3));
            if (!atEnd)
            {
                // Same 4-byte walk up to end as in sub_00316DF8, here using r5 against the end
                // word in r6.
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                }
            }
            // Loads the local's first word; sub_003C0540 receives it only when it is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool bufferIsNull = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (!bufferIsNull)
            {
                ctx->SetU64(31, 3239924ul);
                sub_003C0540(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in r4, a second pointer in r5 and a value in r6. It makes two calls through
    /// the table that the object's first word points to, increments obj+3396 and sets obj+3384 to
    /// 2. When r6 is below 2 (unsigned), it also makes a third table call on the object and one
    /// through a table reached from a global, and increments the word at r5+1900, before a final
    /// table call on the object.
    /// </summary>
    public static unsafe void sub_00317018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3239960u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // r5 is built as -65536 with 65535 OR-ed into its low bits, which leaves all of its low 32
        // bits set.
        ctx->SetS32(5, -65536);
        // The object pointer is also kept at sp+0, and it is reloaded into r6 after the first
        // indirect call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Table call pattern: the object's first word points to a table. A signed 16-bit value at
        // +16 is added to the object pointer to form r4, and the word at +20 is the call target.
        // For example, an object at 5000 with offset -8 is called with r4 = 4992.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var targetFw00317018 = ctx->GetU32(2);
        ctx->SetU64(31, 3240024ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The call goes through RuntimeDispatcher.CallIndirect using the target read from the
        // table. r31 was set first, so the callee returns here.
        RuntimeDispatcher.CallIndirect(targetFw00317018, ctx, ram);
        // The counter at obj+3396 is bumped once, after the first table call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3396u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3396u, ctx->GetU32(3));
        // Second table call on the same object, using the pair at +24 (offset) and +28 (target).
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
        var targetFw0031701800 = ctx->GetU32(2);
        ctx->SetU64(31, 3240060ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetFw0031701800, ctx, ram);
        ctx->SetS32(3, 2);
        // Unsigned compare of the third argument with 2: the values 0 and 1 run the block (for
        // example, 1 gives r2 = 1), and any larger value skips it. The word at obj+3384 is set to
        // 2 on both paths.
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 2ul ? 1 : 0));
        bool notBelowTwo = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3384u, ctx->GetU32(3));
        if (!notBelowTwo)
        {
            // The object is kept at sp+16 and reloaded into r5 for the final table call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(16));
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            var targetFw0031701801 = ctx->GetU32(2);
            ctx->SetU64(31, 3240108ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFw0031701801, ctx, ram);
            // Increments the word at offset 1900 of the second argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1900u));
            ctx->SetS32(2, 5963776);
            // r11 is loaded from a global. Adding 4294936180 to the 32-bit address wraps around,
            // which is the same as subtracting 31116.
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
            ctx->SetS32(7, 5308416);
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1900u, ctx->GetU32(3));
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            // The third table call goes through the object in r11, using its pair at +80 and +84.
            // It receives the first object in r5, 1 in r6, a fixed pointer in r7, the second
            // argument in r8, the third in r9 and 0 in r10.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + 18816);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
            var targetFw0031701802 = ctx->GetU32(2);
            ctx->SetU64(31, 3240176ul);
            ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFw0031701802, ctx, ram);
            // The last call repeats the +24/+28 table call on the first object, reloaded from
            // sp+16.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var targetFw0031701803 = ctx->GetU32(2);
            ctx->SetU64(31, 3240200ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFw0031701803, ctx, ram);
        }
        // Epilogue: reloads r16–r18 and r31 from their entry offsets and pops the 96-byte frame.
        // r19 and r20 are neither saved nor used in this routine.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
