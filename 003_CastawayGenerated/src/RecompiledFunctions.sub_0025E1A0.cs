/*
 * Stores a run of 16-bit units (source $5, count $6) into the record whose address sits in the
 * word at $4, then writes the count to the record's +4 field. As used here, the record holds a
 * buffer address at +0, the length at +4, length plus one at +8 and a counter at +12. When the
 * counter is below 2 and sub_00261FA8 reports enough room, the buffer is overwritten in place.
 * Otherwise a new 16-byte record and buffer are obtained and filled, the slot is pointed at it,
 * and the old record's counter is decremented.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled at 0x0025e1a0.
    /// </summary>
    public static unsafe void sub_0025E1A0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0025e1a0, ctx, ram))
        {
            return;
        }
        // Builds a 96-byte frame. $18 = count, $19 = address of the record slot, $20 = source; all
        // three are kept across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Reads the current record's counter at +12. Values 0 and 1 allow reuse of the existing
        // buffer; 2 or more always takes the allocation path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        ctx->SetU64(2, ((ctx->GetU64(2) < 2uL) ? 1ul : 0ul));
        bool skip_0 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));

        if (!skip_0) {
            // A zero count with reuse allowed does no copy; it only zeroes the first unit and sets
            // the length.
            bool skip_1 = ((ctx->GetU64(18) == ctx->GetU64(0)));

            if (skip_1) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                goto skip_3;
            }
            ctx->SetU64(31, 0x0025e1e8ul);
            // Reuse also needs sub_00261FA8's result, compared unsigned, to be at least count + 1;
            // for example, count 5 needs 6 or more, or a new record is made.
            sub_00261FA8(ctx, ram);
            ctx->SetS32(3, (int)ctx->GetS32(18) + 1);
            ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1ul : 0ul));
            bool skip_4 = ((ctx->GetU64(2) == ctx->GetU64(0)));

            if (skip_4) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                goto skip_2;
            }
        }
        // For a new record, 16 bytes are requested from sub_003BFB58 with the value from
        // sub_003BD250. The +4 and +8 fields both start at the count.
        ctx->SetU64(31, 0x0025e200ul);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)16);
        ctx->SetU64(31, 0x0025e210ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
        bool skip_6 = ((ctx->GetU64(18) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(18));

        // For a nonzero count, +8 becomes count + 1 and a buffer of 2 * (count + 1) bytes is
        // requested; for example, count 5 gives +8 = 6 and 12 bytes. If count + 1 wraps to zero,
        // no buffer is requested and $2 stays 0.
        if (!skip_6) {
            ctx->SetS32(16, (int)ctx->GetS32(18) + 1);
            bool skip_7 = ((ctx->GetU64(16) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));

            if (!skip_7) {
                ctx->SetU64(31, 0x0025e234ul);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
                ctx->SetU64(31, 0x0025e244ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                goto skip_9;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            goto skip_8;
        skip_9:
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // The buffer address goes to +0, and sub_0047C384 gets buffer, source and 2 * length
        // bytes. A zero 16-bit unit is then written right after the copied units, at buffer + 2 *
        // length.
        skip_8:
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetU64(31, 0x0025e268ul);
            ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
            sub_0047C384(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
            goto skip_5;
        }
        // With a zero count the new record gets a zero buffer address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
    // The new record's counter starts at 1, and the old record's counter, reached through the
    // slot, is decremented.
    skip_5:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));

        // If the old counter is still nonzero, the slot is simply pointed at the new record. At
        // zero, the old record first goes to sub_002614F8 with $5 = 2 and then to sub_003BFF60,
        // and only then is the slot switched.
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
            goto skip_10;
        }
        ctx->SetU64(31, 0x0025e2b4ul);
        ctx->SetS32(5, (int)2);
        sub_002614F8(ctx, ram);
        ctx->SetU64(31, 0x0025e2bcul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025e2c8ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
        goto skip_10;
    // On the in-place path, sub_0047C384 copies 2 * count bytes from the source into the current
    // buffer, loaded through the slot and then the record.
    skip_2:
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(18) << 1);
        ctx->SetU64(31, 0x0025e2e0ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0047C384(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
    // Terminates the existing buffer at index count; this is skipped when the record's buffer
    // address is zero.
    skip_3:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool skip_11 = ((ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetS32(2, (int)ctx->GetU32(18) << 1);

        if (!skip_11) {
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
        }
    // Every path ends by storing the count into +4 of whatever record the slot now holds, then
    // restores $16-$20 and $31 and releases the frame.
    skip_10:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(18));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
