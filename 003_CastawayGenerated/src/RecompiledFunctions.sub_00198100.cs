/*
 * Calls sub_0018F2C0 on the object in register 4. When that returns nonzero, it works on the
 * 64-byte block at +576 inside the slot chosen by the index at object+532 from the pointer array
 * at object+524. The block goes to sub_003DB680, then to sub_003DBDE0 with one of two addresses 16
 * bytes apart. Last, the block's four quadwords are copied into the +576 block of whatever slot
 * the index selects after those calls. Registers 16, 17 and 18 hold the object, the block pointer
 * and the array base across the calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00198100(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198100, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 5 is not set here, so sub_0018F2C0 receives whatever the caller left in it.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, 1671452);
        sub_0018F2C0(ctx, ram);
        var isZero = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (ctx->GetS32(16) + 524));
        if (!isZero)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 532)));
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The index times 4 selects the slot pointer, so index 1 reads object+528.
            ctx->SetS32(3, ((int)(((uint)ctx->GetU32(3)) << 2)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            ctx->SetS32(17, (ctx->GetS32(4) + 576));
            ctx->SetU64(31, 1671492);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DB680(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
            ctx->SetS32(2, 2);
            var notState = !((ctx->GetU64(3) == ctx->GetU64(2)));
            ctx->SetS32(2, 0x510000);
            var matched = false;
            if (!notState)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
                var differs = !((ctx->GetU64(2) == ctx->GetU64(3)));
                ctx->SetS32(2, 0x510000);
                if (!differs)
                {
                    ctx->SetS32(2, 0x510000);
                    matched = true;
                }
            }
            // 0x510000-17600 and 0x510000-17616 are 16 bytes apart.
            if (matched)
                ctx->SetS32(5, (ctx->GetS32(2) + -17600));
            else
                ctx->SetS32(5, (ctx->GetS32(2) + -17616));
            ctx->SetU64(31, 1671544);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DBDE0(ctx, ram);
            // The index and slot are read again rather than reused, so the destination follows any
            // change the callees made to object+532 or to the array. Register 17 still points at
            // the source block.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 532)));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(17) + 0)));
            ctx->SetS32(3, ((int)(((uint)ctx->GetU32(3)) << 2)));
            ctx->SetS32(3, (ctx->GetS32(18) + ctx->GetS32(3)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
            // Copies 64 bytes as four 16-byte moves. Register 4 is moved to the block start after
            // the first store, so the later stores use offsets 16, 32 and 48.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(4) + 576), ctx->GetVec(2));
            ctx->SetS32(4, (ctx->GetS32(4) + 576));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(17) + 16)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(4) + 16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(17) + 32)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(4) + 32), ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(17) + 48)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(4) + 48), ctx->GetVec(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
