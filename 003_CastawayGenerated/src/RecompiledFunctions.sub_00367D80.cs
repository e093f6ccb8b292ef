/*
 * Examines the memory at the pointer passed in register 6 and may write one word to the address
 * passed in register 7: either that pointer itself or the result of sub_003651E0. Registers 16 to
 * 19 and 31 are saved in an 80-byte stack frame and hold the incoming arguments across both calls.
 * The first word at the pointer is tested on its top seven bits and bit 4, and a handler found
 * through the word at offset 8 is called indirectly; its result decides whether sub_003651E0 runs.
 * Register 0 reads as zero, so adding it is a plain copy.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function at 0x00367D80.</summary>
    public static unsafe void sub_00367D80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup and
        // the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x00367D80u, ctx, ram)) return;

        // 0xFFFFFFB0 is -80. Slots 0x10 to 0x40 hold the 128-bit r16 to r19 and slot 0 holds r31,
        // at the same offsets the epilogue reads back.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFB0)));
        Ps2Memory.Write128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x40), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x30), ctx->GetVec(17));
        // The arguments are copied into saved registers (r16 from r6, r17 from r7, r18 from r5,
        // r19 from r4) so they survive the calls below.
        ctx->SetU64(16, ((ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x20), ctx->GetVec(18));
        ctx->SetU64(17, ((ctx->GetU64(7) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x10), ctx->GetVec(19));
        ctx->SetU64(18, ((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x0), ctx->GetU64(31));
        ctx->SetU64(19, ((ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ulong)((uint)ctx->GetS32(16) + 0x0))));
        // Subtracting 12 and comparing unsigned against 8 yields 1 only when the top seven bits
        // are 12 through 19. For example, 15 gives 3, which yields 1, while 5 gives -7, which is
        // huge as an unsigned value and yields 0.
        ctx->SetS32(2, ((int)(ctx->GetU32(3) >> 25)));
        ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)0xFFFFFFF4)));
        ctx->SetU64(2, (ctx->GetU64(2) < 0x8UL ? 1UL : 0UL));
        var _b_8 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        // r4 defaults to 0 and becomes bit 4 of the first word only when the range test passed. A
        // nonzero r4 takes the short path, which stores the pointer itself.
        ctx->SetU64(4, ((ctx->GetU64(0) + ctx->GetU64(0))));
        if (!(_b_8))
        {
            ctx->SetS32(2, ((int)(ctx->GetS32(3) >> 0x4)));
            ctx->SetU64(4, ctx->GetU64(2) & 0x1UL);
        }
        if (!((ctx->GetU64(4) == (ctx->GetU64(0)))))
        {
            Ps2Memory.Write32(ctx, ram, (ulong)((uint)ctx->GetS32(17) + 0x0), ((uint)ctx->GetS32(16)));
        }
        else
        {
            // The word at offset 8 points to a table. Its signed halfword at 0x28 is added to the
            // pointer to form the first argument, and its word at 0x2C is the call target.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ulong)((uint)ctx->GetS32(16) + 0x8))));
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((uint)ctx->GetS32(3) + 0x28))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ulong)((uint)ctx->GetS32(3) + 0x2C))));
            var _target_X_14 = ((uint)ctx->GetS32(2));
            // r31 is set to the address after the call, and r4 is still adjusted before the call
            // is made.
            ctx->SetU64(31, 0x367DE4UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_target_X_14, ctx, ram);
            // Only a zero result from the handler leads to the second test. Any other result
            // stores the pointer, as the short path does.
            if ((ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ulong)((uint)ctx->GetS32(16) + 0x0))));
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(6, (int)(0x1));
                ctx->SetS32(4, ((int)(ctx->GetU32(2) >> 25)));
                // r5 becomes 1 only when the top seven bits equal 1 or 42 and bit 4 is set.
                // Otherwise nothing is written to the output address.
                var _b_31 = (ctx->GetU64(4) == (ctx->GetU64(6)));
                ctx->SetU64(3, ((ctx->GetU64(2) + ctx->GetU64(0))));
                if (!(_b_31))
                {
                    ctx->SetS32(2, (int)(0x2A));
                    _b_31 = (ctx->GetU64(4) == (ctx->GetU64(2)));
                }
                if (_b_31)
                {
                    ctx->SetS32(2, ((int)(ctx->GetS32(3) >> 0x4)));
                    ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
                    if ((ctx->GetU64(2) != 0x0UL))
                    {
                        ctx->SetU64(5, ctx->GetU64(6));
                    }
                }
                var _b_52 = (ctx->GetU64(5) == (ctx->GetU64(0)));
                ctx->SetS32(3, ((int)(ctx->GetU32(3) >> 25)));
                if (!(_b_52))
                {
                    ctx->SetS32(2, ((int)0x1));
                    var _b_54 = (ctx->GetU64(3) == (ctx->GetU64(2)));
                    // For a top-bit value of 1 the pointer itself is the base. Any other value
                    // uses the word at offset 0x24 instead, and 12 is added in either case to form
                    // the third argument.
                    ctx->SetU64(6, ((ctx->GetU64(16) + ctx->GetU64(0))));
                    if (!(_b_54))
                    {
                        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ulong)((uint)ctx->GetS32(6) + 0x24))));
                    }
                    ctx->SetU64(4, ((ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(5, ((ctx->GetU64(18) + ctx->GetU64(0))));
                    ctx->SetU64(31, 0x367E4CUL);
                    ctx->SetS32(6, (ctx->GetS32(6) + (int)(0xC)));
                    sub_003651E0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ulong)((uint)ctx->GetS32(17) + 0x0), ((uint)ctx->GetS32(2)));
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ulong)((uint)ctx->GetS32(17) + 0x0), ((uint)ctx->GetS32(16)));
            }
        }
        // The saved registers are reloaded from their frame slots and the 80 bytes are released
        // before OnReturn receives the restored r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x40)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x30)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x20)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ulong)((uint)ctx->GetS32(29) + 0x0)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(80)));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31)));
    }

}
