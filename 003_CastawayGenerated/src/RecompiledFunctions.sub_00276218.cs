/*
 * Runs the same update of a record, addressed by $4, for three sources in turn: the address
 * 0x4C0000 + 1232, a 128-byte stack buffer filled by sub_003D6990, and 0x4C0000 + 1240. Each
 * update is skipped unless the record's words at +0 and +4 are both nonzero. Inside it,
 * sub_0047CA6C takes the source and its $2 result is added to the word at +16. sub_0027D0F8 gets
 * the record once that sum is no longer below the word at +12. sub_0047C954 then gets the word at
 * +4 and the source, and +4 advances by the result, while the stack buffer is built from the $5
 * argument scaled by 100/255.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>dispatch sub_00276218 [MipsMnemonic] addiu $29,$29,0xFF30</summary>
    public static unsafe void sub_00276218(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this guest address, the body is skipped, so no
        // register or memory below is touched.
        var __dispatcherStatus = RuntimeDispatcher.CheckEntry(0x00276218u, ctx, ram);
        if (__dispatcherStatus)
        {
            return;
        }
        // Opens a 208-byte frame. Bytes 0–127 hold the buffer built for the second source, and
        // bytes 128–207 keep $31 and the four saved registers until the epilogue restores them.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -208));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));  // sq $16,0x00c0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));  // sq $18,0x00a0($29)
        // $16 keeps the record pointer from $4 for the whole function, because $4 is reused as a
        // call argument. $18 likewise keeps the $5 argument for the scaling step.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));  // sq $19,0x0090($29)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));  // sq $17,0x00b0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));  // sd $31,0x0080($29)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool firstEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // $2 was loaded with 0x4C0000 above, so $19 becomes the first source address 0x4C04D0. It
        // is set before the branch and held in a saved register across the calls.
        ctx->SetS32(19, unchecked(ctx->GetS32(2) + 1232));
        if (!firstEmpty)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            bool firstNoCursor = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, 100);
            if (!firstNoCursor)
            {
                // Before each call, $31 is loaded with a guest return address inside this
                // function, as the jal it stands for would leave it.
                ctx->SetU64(31, 2581084ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                // The sub_0047CA6C result is copied from $2 into $17 so it is still there for both
                // the +16 sum and the later advance of the word at +4.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                // $3 becomes 1 only when the new sum is below the word at +12, compared unsigned.
                // For example, a sum of 40 against 64 gives 1 and skips sub_0027D0F8, while 64
                // against 64 gives 0 and calls it.
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                // The sum is stored before the branch, so sub_0027D0F8 sees the updated +16 value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2581120ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                // The word at +4 is reread after the possible sub_0027D0F8 call, so any change
                // that call makes to it is what sub_0047C954 receives.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 2581132ul);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                // Advances the word at +4 by the same $17 value that was added to +16.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
        }
        ctx->SetS32(6, 100);
        ctx->SetS32(2, 255);
        // Multiplies the $5 argument by 100. LO and HI take the sign-extended low and high 32-bit
        // halves, as mult would leave them, and $6 keeps the low half.
        long product = (long)ctx->GetS32(18) * (long)ctx->GetS32(6);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(6, (int)product);
        ctx->SetS32(5, 4980736);
        // $2 was set to 255 just above, so this divide-by-zero break does not fire here.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + -1664));
        {
            uint lhsW = ctx->GetU32(6);
            uint rhsW = ctx->GetU32(2);
            // Unsigned 32-bit divide of the product by 255. A zero divisor would give all-ones in
            // LO and the dividend in HI instead of throwing.
            if (rhsW == 0)
            {
                ctx->LO = 0xFFFFFFFFFFFFFFFFuL;
                ctx->HI = (ulong)(int)lhsW;
            }
            else
            {
                ctx->LO = (ulong)(int)(lhsW / rhsW);
                ctx->HI = (ulong)(int)(lhsW % rhsW);
            }
        }
        // $6 takes the quotient, which maps the argument from 0–255 onto 0–100. For example, 128
        // gives 12800 / 255 = 50, and 255 gives 100.
        ctx->SetU64(6, ctx->LO);
        ctx->SetU64(31, 2581188ul);
        // sub_003D6990 receives the stack buffer at $29 in $4, the address 0x4C0000 − 1664 in $5
        // and the scaled value in $6, and fills the buffer used as the second source.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool secondEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!secondEmpty)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            bool secondNoCursor = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!secondNoCursor)
            {
                ctx->SetU64(31, 2581220ul);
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
                    ctx->SetU64(31, 2581256ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 2581268ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                // Reloads the base and the word at +0 so that, on every path into the third check,
                // $2 holds 0x4C0000 and $3 holds the current word at +0.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        bool thirdEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // The third source address is 0x4C0000 + 1240, kept in $18 now that the scaled argument is
        // no longer needed.
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1240));
        if (!thirdEmpty)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2581316ul);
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
                    ctx->SetU64(31, 2581352ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 2581364ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
        }
        // The epilogue restores the saved registers and $31 from the frame and pops 208 bytes
        // before handing the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));  // lq $16,0x00c0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $17,0x00b0($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));  // lq $18,0x00a0($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));  // lq $19,0x0090($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));  // ld $31,0x0080($29)
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
