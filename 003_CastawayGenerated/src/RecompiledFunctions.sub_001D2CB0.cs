/*
 * Resizes an array of 12-byte records, whose begin and end pointers sit at offsets 0 and 4 of the
 * object in register 4, and then visits every record. The second argument is passed to
 * sub_001B7348 together with a pointer to the current record count, and that call may overwrite
 * the count. A larger count grows the array through sub_001D28F8. A smaller count moves the end
 * pointer back. Each record, and its fields at +4 and +8, then goes to three calls along with the
 * second argument. Registers 16–19 and the return address are kept in a 112-byte frame.
 */
#region Auto-generated
#pragma warning disable CS1591, CS0219
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 001d2cb0
    public static unsafe void sub_001D2CB0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, nothing runs, so no frame is pushed and
        // no register changes.
        if (RuntimeDispatcher.CheckEntry(0x001D2CB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 16 is built as 0xAAAAAAAB, with its low half ORed in later. That value is the
        // inverse of 3 modulo 2^32.
        ctx->SetS32(16, -1431699456);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(16) | 43691);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // The byte span times the inverse of 3 gives span/3 exactly when the span is a multiple of
        // 12. The arithmetic shift by 2 then yields the record count. Example: a span of 36 gives
        // 12, then 3 records.
        long _mul0def0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
        // LO and HI get the sign-extended 32-bit halves of the product, as MIPS mult leaves them.
        ctx->LO = unchecked((ulong)(int)_mul0def0);
        ctx->HI = unchecked((ulong)(int)(_mul0def0 >> 32));
        ctx->SetS32(2, (int)_mul0def0);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(31, 0x001d2d00u);
        // The count is stored at sp+16, and register 5 already points there for the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        sub_001B7348(ctx, ram);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The count is reloaded from the stack because the callee received its address.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(2));
        long _mul1def1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
        ctx->LO = unchecked((ulong)(int)_mul1def1);
        ctx->HI = unchecked((ulong)(int)(_mul1def1 >> 32));
        ctx->SetS32(2, (int)_mul1def1);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // Register 3 is the current count minus the wanted count, and register 16 is the wanted
        // count minus the current one.
        ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(4));
        var _b2def2 = ctx->GetS64(3) >= 0;
        var _b3def2 = ctx->GetS64(3) <= 0;
        ctx->SetS32(16, ctx->GetS32(4) - ctx->GetS32(2));
        if (!_b2def2)
        {
            // For growth, sub_0047C480 is called with sp, 0 and 12. sub_001D28F8 then gets the
            // array, its old end, the shortfall and that 12-byte stack value.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001d2d34u);
            ctx->SetS32(6, 12);
            sub_0047C480(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001d2d48u);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001D28F8(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 12);
            // This branch is reached only when there are more records than wanted.
            if (!_b3def2)
            {
                // Excess bytes are the excess records times 12. Example: 5 current and 3 wanted
                // give 24, so the new end is the old end minus 24.
                long _mul2def3 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)_mul2def3);
                ctx->HI = unchecked((ulong)(int)(_mul2def3 >> 32));
                ctx->SetS32(2, (int)_mul2def3);
                ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(2));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(2, ((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5)) ? 1UL : 0UL);
                var _b4def3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(3));
                if (!_b4def3)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                    // A 12-byte cursor is stepped up to the old end without touching memory.
                    while (true)
                    {
                        ctx->SetU64(2, ((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 12);
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                // Lowering the end pointer by the excess bytes drops the trailing records.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
            }
        }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
        var _b5def4 = ctx->GetU64(16) == ctx->GetU64(2);
        // Register 18 holds the base 0x510000. The word 22908 bytes below it is the first argument
        // for sub_00254DE0 and is reread on each pass.
        ctx->SetS32(18, 5308416);
        // An empty array skips the loop entirely.
        if (!_b5def4)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)-22908)));
            while (true)
            {
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001d2dbcu);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00254DE0(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(16) + 4);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001d2dccu);
                ctx->SetS32(6, 1);
                sub_001DF0D0(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetU64(31, 0x001d2dd8u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001B7058(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 12);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
                // The end pointer is reread on each pass. The loop stops only when the cursor
                // equals it.
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)-22908)));
            }
        }
        // The saved registers are restored in the reverse layout of the prologue before the frame
        // is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control returns through the dispatcher to the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
#endregion
