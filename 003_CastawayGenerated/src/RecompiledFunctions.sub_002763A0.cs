/*
 * Splits its $5 argument into the bits above the low byte and the low byte. It then runs, for four
 * sources, the record update that sub_00276218 also performs, and finally calls sub_00276218
 * itself. The record pointer arrives in $4 and stays in $16. The sources, in order, are 0x4C0000 +
 * 1264, 0x4C0000 + 1272, a 128-byte stack buffer that sub_003D6990 fills from the address 0x4C0000
 * + 1280 and the upper bits, and 0x4C0000 + 1288. Each update needs nonzero words at +0 and +4 of
 * the record, and sub_00276218 then adds its own three sources to the same record using the low
 * byte.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>dispatch sub_002763A0 [MipsMnemonic] addiu $29,$29,0xFF20</summary>
    public static unsafe void sub_002763A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this guest address, the whole body is skipped.
        var __dispatcherStatus = RuntimeDispatcher.CheckEntry(0x002763A0u, ctx, ram);
        if (__dispatcherStatus)
        {
            return;
        }
        // Opens a 224-byte frame. Bytes 0–127 are the stack buffer, and bytes 128–223 keep $31 and
        // the saved registers $16 through $20 until the end.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -224));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));  // sq $16,0x00d0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));  // sq $18,0x00b0($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));  // sq $19,0x00a0($29)
        // $18 holds the current fixed source address. It is reloaded before each fixed-address
        // block with 1264 here, and later 1272 and 1288, each added to 0x4C0000 in $2.
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1264));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));  // sq $20,0x0090($29)
        // The logical shift keeps everything above the low byte. For $5 = 0x1280, this gives $19 =
        // 0x12, which is later passed to sub_003D6990 in $6.
        ctx->SetS32(19, (int)(ctx->GetU32(5) >> 8));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));  // sq $17,0x00c0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));  // sd $31,0x0080($29)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool firstEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // The low byte goes to $20, a saved register, so it survives the four blocks. For $5 =
        // 0x1280 it is 0x80, which sub_00276218 scales to 50.
        ctx->SetU64(20, unchecked(ctx->GetU64(5) & 255ul));
        if (!firstEmpty)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            bool firstNoCursor = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!firstNoCursor)
            {
                // The sub_0047CA6C result from $2 is added to the word at +16, and sub_0027D0F8
                // gets the record once that sum is no longer below +12 (compared unsigned).
                // sub_0047C954 then receives the word at +4 and the source, and +4 advances by the
                // result.
                ctx->SetU64(31, 2581484ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2581520ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 2581532ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
        }
        // Reloads the base and the word at +0, because the first block may have skipped or changed
        // them. $3 then decides whether the second block runs.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool secondEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1272));
        if (!secondEmpty)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            bool secondNoCursor = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 4980736);
            if (!secondNoCursor)
            {
                ctx->SetU64(31, 2581580ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2581616ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 2581628ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
        }
        // Sets up the arguments for sub_003D6990: $4 is the stack buffer, $5 is the address
        // 0x4C0000 + 1280, and $6 holds the bits above the low byte.
        ctx->SetS32(5, 4980736);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1280));
        ctx->SetU64(31, 2581660ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool thirdEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!thirdEmpty)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            bool thirdNoCursor = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!thirdNoCursor)
            {
                ctx->SetU64(31, 2581692ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2581728ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 2581740ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                // $2 and $3 are reloaded so that, on every path into the fourth check, they hold
                // the base and the current word at +0.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        bool fourthEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1288));
        if (!fourthEmpty)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            bool fourthNoCursor = ctx->GetU64(2) == ctx->GetU64(0);
            // When the fourth update is skipped, $4 already holds the record; the call setup below
            // sets it again either way.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!fourthNoCursor)
            {
                ctx->SetU64(31, 2581788ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2581824ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 2581836ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
        }
        // Passes the record and the low byte from $20, so sub_00276218 continues the same record
        // with its own three sources.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2581860ul);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00276218(ctx, ram);
        // The epilogue restores $16 through $20 and $31 and frees the 224-byte frame before the
        // dispatcher gets the return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));  // lq $16,0x00d0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));  // lq $17,0x00c0($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $18,0x00b0($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));  // lq $19,0x00a0($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));  // lq $20,0x0090($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));  // ld $31,0x0080($29)
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
