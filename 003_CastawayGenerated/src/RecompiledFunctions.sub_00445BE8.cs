/*
 * Releases state held by the object whose address arrives in register 4. First it frees the entry
 * at offset 28, either through sub_0040DFA0 or through a 16-bit count. Then bits 2 and 3 of the
 * flags word at offset 96 decide which further cleanup runs on offsets 100 and 112. Offsets 28,
 * 104 and 112 all end zeroed.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00445BE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(4479976, ctx, ram)) return;
        // Reserves a 48-byte frame with the return address at offset 0 and 128-bit registers 17
        // and 16 at offsets 16 and 32; the epilogue reads them back from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 17 keeps the object address across every call below, while registers 4 to 6 are
        // overwritten as arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        // With no entry at offset 28 there is nothing to release, so only the flags word is loaded
        // for the tests further down.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 4480028UL);
                ctx->SetS32(6, 1);
                sub_0040DFA0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
            }
            else
            {
                // The count is stored back as 16 bits and reread sign-extended. A count of 1
                // becomes 0 and takes the call branch, while 0 wraps to 0xFFFF, reads as -1 and
                // counts as non-zero.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12u, (ushort)ctx->GetU32(2));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // The signed 16-bit value at table offset 8 is added to the entry address to
                    // form the argument, and the word at table offset 12 is the call target.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint _ic0 = ctx->GetU32(3);
                    ctx->SetU64(31, 4480080UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_ic0, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
                }
            }
            // Rereads the flags word after the release, so the tests below use its current value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
        }
        // Shifting right by 2 and masking with 1 isolates bit 2; for example, flags 0x0C give 1.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        {bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5832704);
        if (!b)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            ctx->SetU64(31, 4480120UL);
            ctx->SetS32(6, 1);
            sub_0040DE70(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
            ctx->SetS32(2, -65536);
            // -65536 sign-extends to 0xFFFF0000 in the low 32 bits, and OR 65531 (0xFFFB) gives
            // the mask 0xFFFFFFFB, so the AND below clears only bit 2.
            ctx->SetU64(2, ctx->GetU64(2) | 65531UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(3));
        }}
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
        ctx->SetS32(2, -65536);
        // The same construction with 65527 gives 0xFFFFFFF7, which clears bit 3 whether or not a
        // pointer sits at offset 112.
        ctx->SetU64(2, ctx->GetU64(2) | 65527UL);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 112u));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        {bool b = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(3));
        if (!b)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 24);
            ctx->SetU64(31, 4480184UL);
            ctx->SetS32(5, 2);
            sub_004573B0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 12);
            ctx->SetU64(31, 4480196UL);
            ctx->SetS32(5, 2);
            sub_00457310(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4480208UL);
            ctx->SetS32(5, 2);
            sub_00457310(ctx, ram);
            // sub_00412CE0 gets the same first argument as sub_0040DE70 above, with the pointer
            // from offset 112 as its second.
            ctx->SetS32(4, 5832704);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4480224UL);
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            sub_00412CE0(ctx, ram);
        }}
        // Offsets 104 and 112 are zeroed on every path, including when offset 112 already held
        // zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Passes the restored return address from register 31 to OnReturn before leaving.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
