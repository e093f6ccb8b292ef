/*
 * Builds an array of 24-byte records for the object passed in register 4 from one of two global
 * pointer arrays, stores the array at object offset 196 and its record count at offset 200, and
 * may then pass the array to sub_0047D228 along with an address chosen by the word at offset 164.
 * sub_002B1488 reserves the first record for the result of sub_002DB510, then adds one record for
 * each non-null element of the array reached through 5308416 + 20156. sub_002B1630 first counts
 * the elements of the array reached through 5308416 + 20152 that match a key from a 20-byte table
 * entry, then requests exactly that many records. Both get their block from sub_003C0418 and zero
 * it before filling it, and most paths leave 1 in register 2. Registers 16 to 19 and 31 are saved
 * on the stack and restored before control returns through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the object pointer in register 4. The count written to offset 200 is the source
    /// element count plus one, so 3 elements give 4 records (96 bytes), even when some elements are
    /// null and their records stay zero.
    /// </summary>
    public static unsafe void sub_002B1488(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this address, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002B1488, ctx, ram))
            return;

        // Opens a 64-byte stack frame. Registers 18, 17 and 16 are saved as 128-bit values at
        // offsets 16, 32 and 48, and register 31 at offset 0; the end of the method restores them
        // in reverse.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Register 17 keeps the object pointer for the whole body because register 4 is reused for
        // call arguments. Adding register 0, which is used as the constant zero, is a plain
        // register copy.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 18 holds the address of a slot whose word is the data pointer of a pointer
        // array. The slot is read again later rather than cached, so the end bound follows what
        // the slot holds at that time.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20156u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        bool eq5 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The element count is the word just before the data, since adding 4294967292u wraps to
        // minus 4. A null data pointer leaves the count at 0 instead of reading address -4.
        if (!eq5) { ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)))); }
        ctx->SetS32(2, (ctx->GetS32(16) + 1));
        ctx->SetS32(4, 24);
        { long _mul = (long)ctx->GetS32(2) * ctx->GetS32(4); ctx->LO = (ulong)(int)_mul; ctx->HI = (ulong)(int)(_mul >> 32); ctx->SetS32(4, (int)_mul); };
        // Register 31 gets the return address before the call, and the result comes back in
        // register 2.
        ctx->SetU64(31, 2823372);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 200u), ctx->GetU32(2));
        sub_003C0418(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(2, -1);
        bool eq6 = (ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
        // Skipped only when the count read is -1. Otherwise register 4 counts down from count and
        // stops after reaching -1, so count + 1 six-word records are zeroed; count 2 zeroes the
        // records at offsets 0, 24 and 48.
        if (!eq6)
        {
        bool ne5;
        do {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(4, (ctx->GetS32(4) + -1));
            ne5 = ctx->GetU64(4) != ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 16u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 20u), ctx->GetU32(0));
            ctx->SetS32(3, (ctx->GetS32(3) + 24));
        } while (ne5);
        }
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 196u), ctx->GetU32(5));
        ctx->SetU64(31, 2823440);
        ctx->SetS32(4, 1);
        // Called with argument 1. A zero result leaves record 0 all zero.
        sub_002DB510(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool beq6 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196u))));
        // Record 0 gets tag 2 at +0, 1 at +4, the returned pointer at +20, and at +8 the first
        // word it points to, with a fixed constant substituted when that word is zero.
        if (!beq6)
        {
            ctx->SetS32(2, 2);
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20u), ctx->GetU32(5));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            bool eq7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU32(2));
            if (!eq7)
            {
                ctx->SetS32(2, -711196672);
                ctx->SetU64(2, (ctx->GetU64(2) | 31669u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU32(2));
            }
        }
        // Register 7 walks the source array from its start. Register 8 is the next record index
        // and starts at 1 because record 0 is already taken.
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(8, 1);
        ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0)));
        while (true)
        {
            bool eq10 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The end bound is data + count * 4. With a null data pointer the count is 0 and the
            // bound equals register 7, so the loop ends at once.
            if (!eq10) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u))); }
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (ctx->GetU64(7) == ctx->GetU64(2))
                break;
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            bool beq7 = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(2, 24);
            // Null elements are skipped without using a record, so filled records are packed at
            // the front and any unused trailing records stay zero.
            if (!beq7)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196u))));
                { long _mul = (long)ctx->GetS32(8) * ctx->GetS32(2); ctx->LO = (ulong)(int)_mul; ctx->HI = (ulong)(int)(_mul >> 32); ctx->SetS32(2, (int)_mul); };
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 12u))));
                ctx->SetS32(3, 2);
                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                // A non-null element's record carries tag 2, the element's word at +12, the
                // element pointer at +20, and at +8 the element's first word, or the same constant
                // as record 0 when that word is zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20u), ctx->GetU32(6));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                bool eq9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU32(2));
                if (!eq9)
                {
                    ctx->SetS32(2, -711196672);
                    ctx->SetU64(2, (ctx->GetU64(2) | 31669u));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU32(2));
                }
                // Register 3 was overwritten by the tag, so the data pointer is read again for the
                // next end-bound calculation.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                ctx->SetS32(8, (ctx->GetS32(8) + 1));
            }
            ctx->SetS32(7, (ctx->GetS32(7) + 4));
        }
        // The word at offset 164 picks what goes to sub_0047D228: 1 and 2 choose two different
        // addresses derived from 2883584, and any other value gives 0, which skips the call.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u)));
        ctx->SetS32(2, 1);
        bool eq8 = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!eq8)
        {
            ctx->SetS32(2, 2);
            bool eq13 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 2883584);
            if (eq13)
            {
                ctx->SetS32(7, (ctx->GetS32(2) + -2840));
            }
        }
        else
        {
            ctx->SetS32(2, 2883584);
            ctx->SetS32(7, (ctx->GetS32(2) + -2744));
        }
        bool beq9 = (ctx->GetU64(7) == ctx->GetU64(0));
        ctx->SetS32(6, 24);
        if (!beq9)
        {
            // The arguments are the array starting at its second record, the stored count minus
            // one, 24 in register 6 and the chosen address in register 7, so record 0 is left out
            // of what is passed.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200u))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196u))));
            ctx->SetS32(5, (ctx->GetS32(5) + -1));
            ctx->SetU64(31, 2823696);
            ctx->SetS32(4, (ctx->GetS32(4) + 24));
            sub_0047D228(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        // Register 2 returns 1 whichever branches ran.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Expects the object pointer in register 4. Unlike sub_002B1488, it sizes the array to the
    /// number of matching elements and reserves no separate first record.
    /// </summary>
    public static unsafe void sub_002B1630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002B1630, ctx, ram))
            return;

        // Opens an 80-byte frame, saving registers 19, 18, 17 and 16 at offsets 16, 32, 48 and 64
        // and register 31 at offset 0.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        ctx->SetS32(4, 20);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184u))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 176u))));
        { long _mul = (long)ctx->GetS32(2) * ctx->GetS32(4); ctx->LO = (ulong)(int)_mul; ctx->HI = (ulong)(int)(_mul >> 32); ctx->SetS32(2, (int)_mul); };
        // Register 19 points at entry (word at offset 184) of a table of 20-byte entries whose
        // base is the word at offset 176; index 2 gives base + 40. The entry supplies the halfword
        // key at +4.
        ctx->SetS32(19, (ctx->GetS32(3) + ctx->GetS32(2)));
        bool eq6 = (ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        // A zero entry address skips all work, and the method returns 0 in register 2.
        if (!eq6)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20152u))));
            // Offset 200 is cleared here and serves as the match counter in the first pass; the
            // second pass uses it as the fill limit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(0));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        while (true)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            bool eq12 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!eq12) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)))); }
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (ctx->GetU64(5) == ctx->GetU64(2))
                break;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            // The key is a sign-extended halfword compared with the element's full word at +12, so
            // a stored 0xFFFF matches only -1.
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u)));
            bool beq13 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!beq13)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u))));
                bool eq8 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                // An element matches only when it is non-null, its +12 word equals the key and its
                // byte at +16 is non-zero. The unsigned test 0 < byte turns that byte into 1 or 0.
                if (!eq8) { ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 16u))); ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)); }
            }
            bool beq12 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(5) + 4));
            if (!beq12)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200u))));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(2));
            }
        }
        // With zero matches nothing is requested, offset 196 is not written, and the method
        // returns 1.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u)));
        bool eq18 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!eq18)
        {
        ctx->SetS32(4, 24);
        ctx->SetU64(31, 2823916);
        { long _mul = (long)ctx->GetS32(16) * ctx->GetS32(4); ctx->LO = (ulong)(int)_mul; ctx->HI = (ulong)(int)(_mul >> 32); ctx->SetS32(4, (int)_mul); };
        sub_003C0418(ctx, ram);
        // The loop counter starts at matches - 1, so exactly that many records are zeroed before
        // it stops at -1.
        ctx->SetS32(4, (ctx->GetS32(16) + -1));
        bool eq11 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!eq11)
        {
            ctx->SetS32(5, -1);
            bool ne8;
            do {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(4, (ctx->GetS32(4) + -1));
                ne8 = ctx->GetU64(4) != ctx->GetU64(5);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 16u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 20u), ctx->GetU32(0));
                ctx->SetS32(3, (ctx->GetS32(3) + 24));
            } while (ne8);
        }
        // The block address returned by sub_003C0418 stays in register 2 through the zeroing loop
        // and is stored here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(2));
        ctx->SetS32(6, -711196672);
        // Second-pass state: register 9 is the element's position in the source array, register 8
        // the number of records filled, register 7 the byte offset of the next record, register 10
        // the tag 3, and register 6 the constant used when an element's +8 word is zero.
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));
        ctx->SetS32(10, 3);
        ctx->SetU64(6, (ctx->GetU64(6) | 31669u));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        while (true)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            bool eq14 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!eq14) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)))); }
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
            // Both loop exits load the word at offset 164 into register 3 for the selection after
            // the loop.
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u)));
                break;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u)));
            // Stops once the filled count reaches the first-pass count, because only that many
            // records were requested.
            ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(2) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u)));
                break;
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 4u))));
            bool beq14 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!beq14)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u))));
                bool eq7 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!eq7) { ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 16u))); ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)); }
            }
            // A non-matching element only advances the source pointer. Register 9 still advances
            // below, so a record's +4 is the element's position among all slots, including null
            // and non-matching ones; a match in the fourth slot stores 3.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (ctx->GetS32(5) + 4));
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u)));
                bool eq9 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(2)));
                if (!eq9)
                {
                    // Record layout: tag 3 at +0, element position at +4, the element's +8 word
                    // (or the constant when it is zero) at +8, and the element pointer at +20.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(10));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 20u), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(9));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u))));
                    bool eq10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetU32(2));
                    if (!eq10)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetU32(6));
                    }
                }
                ctx->SetS32(7, (ctx->GetS32(7) + 24));
                ctx->SetS32(8, (ctx->GetS32(8) + 1));
                ctx->SetS32(5, (ctx->GetS32(5) + 4));
            }
            ctx->SetS32(9, (ctx->GetS32(9) + 1));
        }
        // As in sub_002B1488, the word at offset 164 picks an address for sub_0047D228, here two
        // other offsets from 2883584, and other values skip the call.
        ctx->SetS32(2, 1);
        bool eq15 = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!eq15)
        {
            ctx->SetS32(2, 2);
            bool eq13 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 2883584);
            if (eq13)
            {
                ctx->SetS32(7, (ctx->GetS32(2) + -2584));
            }
        }
        else
        {
            ctx->SetS32(2, 2883584);
            ctx->SetS32(7, (ctx->GetS32(2) + -2664));
        }
        bool beq9 = (ctx->GetU64(7) == ctx->GetU64(0));
        ctx->SetS32(6, 24);
        // The whole array and the full filled count from offset 200 are passed, with 24 in
        // register 6 and no record excluded.
        if (!beq9)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200u))));
            ctx->SetU64(31, 2824224);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 196u))));
            sub_0047D228(ctx, ram);
        }
        // Returns 1 on this path as well as on the zero-match path.
        ctx->SetS32(2, 1);
        }
        }

        // Restores the saved registers and the stack pointer before the dispatcher resumes at the
        // saved return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
