/*
 * Renumbers the entries of a 256-bucket chained table held in the object passed in register 4, and
 * collects a 32-bit value for each numbered entry into a list in the same object. The list header
 * at +1668 holds begin, end and capacity limit words. That list is first passed to sub_00463750,
 * pulled back by its earlier byte length and given a leading zero word. Each entry whose word at
 * +152 is positive then gets the next 16-bit number (starting at 1) at +156, and the result of
 * sub_001D9E90 for it is appended; other entries get 0 there. Finally sub_002574C8 receives the
 * object, and registers 16–23, 30 and 31 are restored from the 240-byte frame.
 */
#nullable disable
#pragma warning disable CS0219
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object pointer in register 4; the second argument in register 5 is only kept
        /// for the last call.
        /// </summary>
        public static void sub_0021E950(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped and no
            // frame is built.
            if (RuntimeDispatcher.CheckEntry(2222416u, ctx, ram)) return;
            // Reserves a 240-byte frame with register 29 as stack pointer; every sp-relative
            // offset below falls inside it, and the same 240 is added back before returning.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -240));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Saves registers 16–23 and 30 as 128-bit values and the return address at +80, since
            // the body reuses them as long-lived locals; register 5 is parked at +76 for the final
            // call.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(16));
            // Register 17 keeps the object for the whole run; register 16 points at the list
            // header at +1668, whose words are begin (+0), end (+4) and limit (+8).
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(20));
            ctx->SetS32(16, (int)(ctx->GetS32(17) + 1668));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(22));
            // Register 20 holds the number the next positively flagged entry will receive.
            ctx->SetS32(20, (int)1);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(30));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 76u), (uint)ctx->GetU32(5));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(31));
            // Begin and end are captured before the call so the earlier byte length can be
            // subtracted afterwards even if the call changes the header.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1668u)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            // Register 31 is loaded with a return address before each call, and each callee's
            // result is read back from register 2.
            ctx->SetU64(31, 2222500u);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 64));
            ctx->SetS32(22, (int)(ctx->GetS32(29) + 48));
            // Unsigned compare of the pointer returned by sub_00463750 with the end read after the
            // call.
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u);
            var atEnd = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(30, (int)(ctx->GetS32(29) + 72));
            if (!atEnd)
            {
                // Steps register 3 in 4-byte steps until it is no longer below end; pointer 0x100
                // with end 0x108 leaves it at 0x10C.
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                do
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u);
                    var more = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    if (!more) break;
                }
                while (true);
            }
            // Pulls end back by the byte length captured earlier: with begin 0x1000 and old end
            // 0x1010, an unchanged end becomes 0x1000, while an end moved to 0x1018 becomes
            // 0x1008.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            ctx->SetS32(4, (int)(ctx->GetS32(18) - ctx->GetS32(19)));
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 1668));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), (uint)ctx->GetU32(2));
            // Places a zero word at sp+64, which register 6 already points at, for the slow path
            // below.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), (uint)ctx->GetU32(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
            // End strictly below the limit means room for one more 32-bit word.
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1u : 0u);
            var isFull = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(19, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!isFull)
            {
                // Room available: end grows by 4 and zero is written into the slot at the old end.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1672u)));
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1672u), (uint)ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (uint)ctx->GetU32(0));
            }
            else
            {
                // No room: sub_0011CBC0 gets the header in register 4, the old end in register 5
                // and the address of the zero word in register 6.
                ctx->SetU64(31, 2222636u);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_0011CBC0(ctx, ram);
            }
            // Builds an iterator at sp+32 over the 256-word table at object+84: table base at +32,
            // bucket index at +36, current entry at +40. Register 21 keeps the base for the end
            // iterator.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 84u)));
            ctx->SetS32(2, (int)(ctx->GetS32(17) + 84));
            ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), (uint)ctx->GetU32(2));
            var isEmpty = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), (uint)ctx->GetU32(0));
            // Bucket 0 is non-empty, so it is the first entry and the index stays 0.
            if (!isEmpty)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), (uint)ctx->GetU32(3));
            }
            else
            {
                // Bucket 0 is empty: indices 1 through 255 are scanned for the first non-null word
                // at base + index*4. If none is found the index ends at 256 with a null entry,
                // equal to the end iterator, so the main loop body never runs.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
                while (true)
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(2) + 1));
                    ctx->SetU64(2, (ctx->GetS64(3) < 256L) ? 1u : 0u);
                    var outOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), (uint)ctx->GetU32(3));
                    if (outOfRange) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetS32(3, (int)(((ulong)(uint)ctx->GetU32(3) << 2)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), (uint)ctx->GetU32(2));
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
                }
            }
            // Register 16 becomes 2<<16 (131072), the number after register 20's 1, kept in the
            // upper half so adding 65536 advances it by one.
            ctx->SetS32(3, (int)(((ulong)(uint)ctx->GetU32(20) << 16)));
            ctx->SetS32(2, (int)65536);
            // Copies the 12-byte iterator from sp+32 to sp+16 and then to sp+0, using unaligned
            // 64-bit left/right accesses for the first two words and a 32-bit move for the third;
            // sp+0..11 is the live iterator from here on.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), (uint)ctx->GetU32(5));
            ctx->SetS32(16, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (uint)ctx->GetU32(3));
            // Register 23 is the constant 1 used as the "all fields equal" result; register 18
            // keeps the list header for appends inside the loop.
            ctx->SetS32(23, (int)1);
            ctx->SetU64(18, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)256);
            while (true)
            {
                // Each pass rebuilds the end iterator at sp+48 as {table base, index 256, entry
                // null} and copies it over sp+16 for the comparison.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), (uint)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), (uint)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), (uint)ctx->GetU32(21));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 4u), (uint)ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), (uint)ctx->GetU32(7));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
                // Index is compared first, then entry pointer, then table base; register 4 ends as
                // 1 only when all three match, and register 4 XOR 1 becomes the continue flag.
                var countDiffers = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!countDiffers)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                    var entryDiffers = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, (ctx->GetU64(4) ^ 1u));
                    if (!entryDiffers)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
                        ctx->SetU64(3, (ctx->GetU64(3) ^ ctx->GetU64(2)));
                        if (ctx->GetU64(3) != 0u)
                        {
                            ctx->SetU64(4, (ctx->GetU64(0)));
                        }
                        ctx->SetU64(2, (ctx->GetU64(4) ^ 1u));
                    }
                }
                else
                {
                    ctx->SetU64(2, (ctx->GetU64(4) ^ 1u));
                }
                var again = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The current entry is loaded before the exit test so the body can use it
                // directly.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                if (!again) break;

                // Signed test of the word at entry+152; only a value above zero earns a number.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 152u)));
                var notPositive = (ctx->GetS64(2) <= 0L);
                ctx->SetU64(3, (ctx->GetU64(20) + ctx->GetU64(0)));
                if (!notPositive)
                {
                    // Stores the current number's low 16 bits at entry+156, takes the next number
                    // from register 16's upper half, then adds 65536. The first numbered entry
                    // gets 1, register 20 becomes 2 and register 16 becomes 3<<16; the second gets
                    // 2.
                    ctx->SetS32(4, (int)(ctx->GetS32(16) >> 16));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 156u), (ushort)(uint)ctx->GetU32(3));
                    ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)65536);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                    ctx->SetU64(31, 2222840u);
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                    // sub_001D9E90 gets the entry in register 4; its result is stored at sp+68 and
                    // appended like the initial zero, with register 6 pointing at sp+68 for the
                    // slow path.
                    sub_001D9E90(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 68));
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1u : 0u);
                    var bufferFull = (ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), (uint)ctx->GetU32(4));
                    if (!bufferFull)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1672u)));
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1672u), (uint)ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (uint)ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetU64(31, 2222900u);
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                        sub_0011CBC0(ctx, ram);
                    }
                }
                else
                {
                    // Entries with a zero or negative word at +152 get 0 at +156, and nothing is
                    // appended.
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 156u), (ushort)(uint)ctx->GetU32(0));
                }
                // Advances the live iterator through register 4 (sp+0): it follows the link at
                // entry+212, and when that link is null the bucket index goes up by one.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                var isNull = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                var hasNext = false;
                if (!isNull)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 212u)));
                    var linked = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (uint)ctx->GetU32(2));
                    if (!linked)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (uint)ctx->GetU32(2));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                    hasNext = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)256);
                }
                if (!hasNext)
                {
                    // Searches from the current index for a non-null bucket; a hit becomes the
                    // entry at sp+8, otherwise the index reaches 256 with a null entry, matching
                    // the end iterator on the next check.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
                    while (true)
                    {
                        ctx->SetU64(2, (ctx->GetS64(3) < 256L) ? 1u : 0u);
                        var slotOutOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (int)(((ulong)(uint)ctx->GetU32(3) << 2)));
                        if (slotOutOfRange) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (uint)ctx->GetU32(2));
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
                        ctx->SetS32(3, (int)(ctx->GetS32(2) + 1));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (uint)ctx->GetU32(3));
                    }
                    ctx->SetS32(2, (int)256);
                }
            }
            // Register 6 is built from two constants; sub_002574C8 then gets register 4 pointing
            // at sp+72 (holding the object), the saved second argument in register 5, zero in
            // register 7 and 2 in register 8.
            ctx->SetS32(6, (int)1868693504);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 76u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), (uint)ctx->GetU32(17));
            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(6) | 27252u));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2223152u);
            ctx->SetS32(8, (int)2);
            sub_002574C8(ctx, ram);
            // Restores the saved registers and return address from the same offsets they were
            // written to at entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
            // Frees the frame, passes the restored return address to the dispatcher, then returns.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 240));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
        }
    }
}
