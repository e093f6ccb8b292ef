/*
 * Takes an object pointer in r4 and a flag in r5, and runs a fixed sequence of helper calls over
 * fields of that object, with r16 holding the object base throughout. It first stores two constant
 * addresses into the object at +132 and +136. It copies the word at +232 to a global, clears
 * another global, and calls sub_002F0AC8 so the pointer range at +236/+240 is walked and shortened
 * before the later scan. When the word at +0 is nonzero it passes the words at +4 to +36 to a
 * chain of helpers, some unconditionally and the rest only when a tested word is nonzero. It then
 * hands ten interior addresses (+212 down to +140) to sub_002E86B8 with r5 = 2 and overwrites
 * +132. If bit 0 of the incoming r5 was set, it ends with sub_003C0480 on the object.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects r4 = object base, r5 = flag whose bit 0 is tested at the end, and r29 = stack
    /// pointer with 176 bytes free below it.
    /// </summary>
    public static unsafe void sub_002F07B8(CpuContext* ctx, System.Byte* ram)
    {
        // When the dispatcher reports the entry as handled, the function returns before any frame
        // is built or register changed.
        if (RuntimeDispatcher.CheckEntry(3082168u, ctx, ram)) { return; }
        // Opens a 176-byte frame: +160 down to +32 hold nine 128-bit saved registers, +16 the
        // 64-bit r31, and +0, +4 and +8 are locals for the flag bit and two field addresses.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // r2 and r3 are each built as an upper constant plus an offset, interleaved with the
        // saves: r3 ends as 5071808 (5046272 + 25536) and r2 as 5060776 (5046272 + 14504).
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // r16 keeps the incoming r4 (the object); every field offset below is relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(3) + 25536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetS32(2, ctx->GetS32(2) + 14504);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetS32(4, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // r17 keeps the incoming r5; only its bit 0 survives, because both branches of the +0 test
        // mask it with 1.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The two constant addresses go into the object at +132 and +136; +132 is overwritten with
        // a different address near the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        ctx->SetS32(6, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(2));
        // The offset 4294943372 wraps in 32-bit unsigned addition and acts as −23924, so the word
        // from +232 lands at 4849664 − 23924 = 4825740.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294943372u, ctx->GetU32(6));
        // r31 is loaded before each call with the value the callee's OnReturn receives; every call
        // below follows this pattern.
        ctx->SetU64(31, 3082264ul);
        // sub_002A0268 gets r4 from register 0 added to itself, the clearing pattern used
        // throughout.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002A0268(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3082280ul);
        // Stores register 0 to the global at 5308416 + 19572 = 5327988.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 19572u, ctx->GetU32(0));
        // sub_002F0AC8 receives the object in r4; it walks and shortens the pointer range at
        // +236/+240 that the scan further down reads again.
        sub_002F0AC8(ctx, ram);
        ctx->SetU64(31, 3082288ul);
        // sub_002E9480 gets the interior address object+748.
        ctx->SetS32(4, ctx->GetS32(16) + 748);
        sub_002E9480(ctx, ram);
        ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // A zero word at +0 skips the whole field-by-field helper chain; either way r17 is reduced
        // to the flag bit.
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(17, ctx->GetU64(17) & 1ul); }
        else
        {
            // Three unconditional calls pair a word field with an interior address in r4 and r5:
            // (+4, +40) to sub_0027B450, (+8, +56) to sub_0027B820 and (+12, +72) to sub_0027BB08.
            ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            ctx->SetU64(31, 3082312ul);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 3082324ul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 3082336ul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // The block at +88 is tested by its word at +96 and then its word at +88; r4 becomes 1
            // if either is nonzero, and only then is sub_002807D8 called with the word at +16 and
            // r5 = object+88.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            System.Boolean firstListNonEmpty = !(ctx->GetU64(2) == ctx->GetU64(0));
            // r5 is set to object+88 before the tests so the call below receives it as is.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!firstListNonEmpty)
            {
                ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u)));
                firstListNonEmpty = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (firstListNonEmpty) { ctx->SetS32(4, 1); }
            System.Boolean firstIsEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!firstIsEmpty)
            {
                ctx->SetU64(31, 3082388ul);
                ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                sub_002807D8(ctx, ram);
                // r3 is set again to object+104 after the call so the next test does not depend on
                // what the callee left in r3.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // Same test for the block at +104 (word at +112, then +104); a nonzero result calls
            // sub_0027C518 with the word at +20 and r5 = object+104.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            System.Boolean secondListNonEmpty = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!secondListNonEmpty)
            {
                ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u)));
                secondListNonEmpty = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (secondListNonEmpty) { ctx->SetS32(4, 1); }
            // Each of the words at +24, +28, +32 and +36 is loaded into r4 on both branches of the
            // step before it. A nonzero word calls its own helper with r5 = word at +124:
            // sub_00280B68, sub_0027A488, sub_0027A7C8 and sub_0027B058, in that order.
            if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u))); }
            else
            {
                ctx->SetU64(31, 3082440ul);
                ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u))); }
            else
            {
                ctx->SetU64(31, 3082460ul);
                ctx->SetS32(5, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u))); }
            else
            {
                ctx->SetU64(31, 3082480ul);
                ctx->SetS32(5, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u))); }
            else
            {
                ctx->SetU64(31, 3082500ul);
                ctx->SetS32(5, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
            }
            // The last test also ends in r17 &= 1 on both branches, matching the zero-word path.
            if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetU64(17, ctx->GetU64(17) & 1ul); }
            else
            {
                ctx->SetU64(31, 3082520ul);
                ctx->SetS32(5, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_0027B058(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(17) & 1ul);
            }
        }
        // The flag bit goes to sp+0 because r17 is reused below as a field address.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        ctx->SetU64(31, 3082540ul);
        // r18, r17, r19–r23 and r30 get object+212 down to object+156 in steps of 8, and sp+8 and
        // sp+4 get object+148 and object+140. These ten addresses are held across the calls in
        // between, and each one later goes to sub_002E86B8.
        ctx->SetS32(18, ctx->GetS32(16) + 212);
        sub_002FA738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 204);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 72);
        // sub_00277398 gets the word at the global 5308416 + 20256 = 5328672, with r5 = 72.
        ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u)));
        ctx->SetS32(19, ctx->GetS32(16) + 196);
        ctx->SetS32(20, ctx->GetS32(16) + 188);
        ctx->SetU64(31, 3082572ul);
        ctx->SetS32(21, ctx->GetS32(16) + 180);
        sub_00277398(ctx, ram);
        ctx->SetS32(22, ctx->GetS32(16) + 172);
        // sub_00279AB8 receives the word at object+220.
        ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 220u)));
        ctx->SetS32(23, ctx->GetS32(16) + 164);
        ctx->SetU64(31, 3082592ul);
        ctx->SetS32(30, ctx->GetS32(16) + 156);
        sub_00279AB8(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(16) + 148);
        ctx->SetU64(31, 3082604ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
        sub_002800F0(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(16) + 140);
        ctx->SetS32(6, 5046272);
        // The result of sub_002800F0 in r2 becomes r4 for sub_002803B0, with r5 = object+128 and
        // r6 = 5067448 (5046272 + 21176).
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(6) + 21176);
        ctx->SetU64(31, 3082632ul);
        ctx->SetS32(5, ctx->GetS32(16) + 128);
        sub_002803B0(ctx, ram);
        ctx->SetU64(31, 3082640ul);
        // No argument registers are set for this call.
        sub_0017B920(ctx, ram);
        // The subobjects at +776, +420 and +252 are passed with r5 = 2 to sub_002BB530,
        // sub_002FA3F0 and sub_00279E18 in turn.
        ctx->SetS32(4, ctx->GetS32(16) + 776);
        ctx->SetU64(31, 3082652ul);
        ctx->SetS32(5, 2);
        sub_002BB530(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 420);
        ctx->SetU64(31, 3082664ul);
        ctx->SetS32(5, 2);
        sub_002FA3F0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 252);
        ctx->SetU64(31, 3082676ul);
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        // r3 and r5 take the words at +236 and +240, the pair sub_002F0AC8 updated; an unsigned r3
        // < r5 picks the stepping branch.
        ctx->SetS32(4, ctx->GetS32(16) + 236);
        ctx->SetS32(3, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u)));
        ctx->SetS32(5, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))); }
        else
        {
            // r3 advances in 4-byte steps until it is no longer below r5. With r5 = r3 + 12 the
            // steps are +4, +8, +12, +16, so r3 ends 16 bytes past its start. Both branches then
            // load the word at +236 into r4.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            System.Boolean scanNext;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                scanNext = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while(scanNext);
            ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        }
        // A nonzero word at +236 is passed to sub_003C0540; either way r4 then gets object+212 for
        // the first sub_002E86B8 call.
        if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); }
        else
        {
            ctx->SetU64(31, 3082748ul);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // All ten sub_002E86B8 calls use r5 = 2 and take the saved addresses from +212 first to
        // +140 last; the last two are read back from sp+8 and sp+4.
        ctx->SetU64(31, 3082760ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3082772ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3082784ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 3082796ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 3082808ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 3082820ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 3082832ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 3082844ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
        ctx->SetU64(31, 3082856ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        ctx->SetU64(31, 3082868ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        // object+132 is overwritten with 4978544 (4980736 − 2192), replacing the 5071808 stored at
        // the start.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // The flag bit saved at sp+0 decides whether sub_003C0480 is called on the object before
        // returning.
        ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)); }
        else
        {
            ctx->SetU64(31, 3082900ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        // Restores the registers from the offsets used on entry and releases the 176-byte frame;
        // OnReturn receives the restored r31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    }

}
