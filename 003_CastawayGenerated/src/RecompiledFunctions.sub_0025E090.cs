/*
 * Compares part of the record whose address is in $4 with the record in $5 and returns a three-way
 * result in $2. sub_002612F0 is called on one record at a time (argument in $4), and its result
 * serves as that record's size. The count taken from the first record is its size minus the start
 * in $6, limited by $7. The count for the second record is its own size. If both have data,
 * sub_0047C2F0 receives both data addresses and the smaller count. A nonzero answer from it is
 * returned; otherwise the result is a size difference.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled at 0x0025e090.
    /// </summary>
    public static unsafe void sub_0025E090(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely: no frame is built and no
        // register changes.
        if (RuntimeDispatcher.CheckEntry(0x0025e090, ctx, ram))
        {
            return;
        }
        // Opens a 96-byte frame on the guest stack ($29). $16-$20 are saved as 128-bit values at
        // offsets 80 down to 16, and $31 at offset 0, because all of them are reused and $31 is
        // overwritten before each call.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        // Inputs move to saved registers so they survive the calls: $16 = first record, $17 =
        // second record, $18 = limit from $7, $20 = start from $6.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Before each call $31 gets the address just past that call, which the callee hands to
        // OnReturn.
        ctx->SetU64(31, 0x0025e0c0ul);
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        sub_002612F0(ctx, ram);
        // Clamps the count: $19 starts as the limit and is replaced by size minus start only when
        // that is unsigned-less than the limit. For example, size 10, start 3 and limit 20 give 7
        // < 20, so $19 = 7; a limit of 5 keeps $19 = 5.
        ctx->SetS32(2, ctx->GetS32(2) - (int)ctx->GetS32(20));
        ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(18)) ? 1ul : 0ul));
        bool skip_0 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));

        if (!skip_0) {
            ctx->SetU64(31, 0x0025e0d8ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002612F0(ctx, ram);
            ctx->SetS32(19, ctx->GetS32(2) - (int)ctx->GetS32(20));
        }
        ctx->SetU64(31, 0x0025e0e4ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002612F0(ctx, ram);
        // $18 becomes the second record's data word (the word at $17, then the word at that
        // address) only when its size is nonzero; otherwise it stays 0.
        bool skip_1 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));

        if (!skip_1) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x0025e0fcul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002612F0(ctx, ram);
        // $17 now holds the clamped count and $19 the second record's size; the conditional move
        // below makes $17 the smaller of the two.
        ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025e10cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002612F0(ctx, ram);
        ctx->SetU64(3, ((ctx->GetU64(19) < ctx->GetU64(17)) ? 1ul : 0ul));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025e11cul);

        if (ctx->GetU64(3) != 0) {
            ctx->SetU64(17, ctx->GetU64(19));
        }
        sub_002612F0(ctx, ram);
        // When the first record's size is 0, the comparison call is skipped. The result is 0 if
        // the second record had no data word, otherwise the negated sign-extended byte at that
        // address.
        bool skip_2 = ((ctx->GetU64(2) == ctx->GetU64(0)));

        if (skip_2) {
            skip_2 = ((ctx->GetU64(18) == ctx->GetU64(0)));

            if (skip_2) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            } else {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            }
            goto skip_3;
        }
        ctx->SetU64(31, 0x0025e140ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002612F0(ctx, ram);
        // The first record's data word is fetched the same two-step way, or is 0 when its size is
        // 0.
        bool skip_5 = ((ctx->GetU64(2) == ctx->GetU64(0)));

        if (skip_5) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // sub_0047C2F0 gets first data plus start, second data word and the smaller count in
        // $4-$6. A nonzero $2 is returned as is, so $16 is restored here because the jump lands
        // past the shared $16 reload.
        ctx->SetS32(4, (int)ctx->GetS32(2) + ctx->GetS32(20));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025e160ul);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C2F0(ctx, ram);

        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            goto skip_7;
        }
        ctx->SetU64(31, 0x0025e170ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // With a zero answer, $2 = first size - start - second size; for example, size 10, start 3
        // and second size 4 give 3.
        sub_002612F0(ctx, ram);
        ctx->SetS32(2, (int)ctx->GetS32(2) - (int)ctx->GetS32(20));
        ctx->SetS32(2, (int)ctx->GetS32(2) - (int)ctx->GetS32(19));
    skip_3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    // The shared epilogue reloads $17-$20 and $31 from the frame, releases the 96 bytes and
    // returns to the saved address.
    skip_7:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
