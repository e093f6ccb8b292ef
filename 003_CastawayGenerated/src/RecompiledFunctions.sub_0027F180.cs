/*
 * Walks up to eight 32-bit slots at offsets 520 to 548 of the object in register 4, passing each
 * slot value with the object to sub_0027EF40. When that call returns -1, the slot value goes to
 * sub_00277070, and sub_0027F238 then removes the slot by shifting later slots down. In that case
 * the index stays put, so the shifted-in entry is tested next. Any other result moves on to the
 * next slot. The walk stops at the first zero slot or at index 8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F180 @ 0x0027F180
    public static unsafe void sub_0027F180(CpuContext* ctx, byte* ram)
    {
        // Registers 16 to 19 are saved as 128-bit values, along with the return address, because
        // they hold state across the calls below.
        if (RuntimeDispatcher.CheckEntry(0x27F180, ctx, ram)) return; ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000030u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000020u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000040u), ctx->GetVec(16));
        // Register 18 is the slot index, starting at 0. Register 17 keeps the object pointer for
        // every call.
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000010u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000u), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + 0x00000208u)));
        bool _b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(17) + 520);
        // A zero first slot means the list is empty, so no call is made.
        if (!_b)
        {
            ctx->SetS32(19, 1);
            ctx->SetS32(2, (int)(uint)(ctx->GetS32(18)) << 2);
            while (true)
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // The slot address is base + 520 + index * 4. For example, index 3 gives offset
                // 532.
                ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(2));
                ctx->SetU64(31, 0x0027F1C8UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x00000000u)));
                sub_0027EF40(ctx, ram);
                // A NOR with zero inverts the result, so it is zero only when the call returned -1
                // (all bits set). That clears the advance flag in register 3.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    // The index advances only when the entry was kept. After a removal, the next
                    // entry has already moved into the current index.
                    ctx->SetS32(18, (ctx->GetS32(18) + 1));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x00000000u)));
                    ctx->SetU64(31, 0x0027F1E8UL);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00277070(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0027F1F4UL);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // Register 4 carries the object and register 5 the current index, which is the
                    // slot to remove.
                    sub_0027F238(ctx, ram);
                }
                ctx->SetS32(2, (int)(uint)(ctx->GetS32(18)) << 2);
                ctx->SetS32(5, ctx->GetS32(17) + 520);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                // The slot at the new index is read before the bound test. At index 8 this reads
                // offset 552, but the loop still ends there.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x00000000u)));
                bool _d = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ((ulong)((ctx->GetS64(18) < 8L) ? 1 : 0)));
                if (_d) break;
                bool _e = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(uint)(ctx->GetS32(18)) << 2);
                if (!(_e)) break;
            }
        }
        // Restores the saved registers and return address, then pops the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000040u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000030u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000020u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000010u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000u)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
