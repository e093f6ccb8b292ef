/*
 * Aligns a cursor word up to a multiple of 4 and reserves a 4-byte slot after it. It then passes
 * the last entry of a counted array to sub_003A88E8, and if that returns zero, adds the word in
 * the reserved slot to the cursor. When the count is positive, it calls through a function pointer
 * reached from the last entry and then decrements the count. It may finally call sub_003B35D8 when
 * a global object's field is nonzero and the count is zero. Registers 4 and 5 bring in the two
 * structure addresses, and r16–r18 and r31 are saved in a 64-byte stack frame.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00379DB8(CpuContext* ctx, byte* ram)
    {
        // Returns at once when the dispatcher handles this entry address itself, before any frame
        // is built.
        if (RuntimeDispatcher.CheckEntry(0x00379DB8u, ctx, ram)) return;

        // Register 29 serves as the stack pointer; the same 64 bytes are released just before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // These two steps build the mask 0xFFFFFFFC; adding 3 and then masking rounds up to a
        // multiple of 4, e.g. 5 → 8 → 8 and 8 → 11 → 8.
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65532UL);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        ctx->SetU64(18, ctx->GetU64(2) & ctx->GetU64(5));
        // The cursor is moved past a 4-byte slot at the aligned address kept in r18, e.g. 8
        // becomes 12.
        ctx->SetS32(3, ctx->GetS32(18) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // Last element address: base (word at +8) plus count*4, minus 4 on the next read; count 3
        // at base 0x1000 reads 0x1008.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 0x00379E08UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294967292u));
        sub_003A88E8(ctx, ram);
        // Only a zero result from sub_003A88E8 adds the word in the reserved slot to the cursor.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        // The positive test uses the count before it is scaled by 4.
        var tmp_0 = ctx->GetS64(2) <= 0L;
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        if (!tmp_0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294967292u));
            ctx->SetS32(6, ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)+8u));
            // A signed 16-bit offset at +16 adjusts the element pointer passed as the first
            // argument, and the word at +20 is the call target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)+16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+20u));
            var tmp_1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00379E60UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_1, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The count is reread after the indirect call, because the callee may change it, and
            // is reduced by one.
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }

        ctx->SetS32(2, 4849664);
        // A zero field at +4 of the global object read here skips the final call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294958964u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var tmp_2 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48u));
            // sub_003B35D8 runs only when the count is zero; r16 is reloaded afterwards because
            // the call may change that register.
            if (!tmp_2)
            {
                ctx->SetU64(31, 0x00379E94UL);
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48u));
            }
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16u));
        // The r31 restored from the frame becomes the return address handed to the dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
