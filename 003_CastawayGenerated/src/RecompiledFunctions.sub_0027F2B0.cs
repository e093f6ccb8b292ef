/*
 * Calls a function through a descriptor addressed by register 4. The descriptor holds a signed
 * 16-bit adjustment at +0, a signed 16-bit index at +2, a word at +4 and an object pointer at +8.
 * With a nonnegative index, the halfword at +4 says where in the object a table address is stored,
 * and an 8-byte table entry supplies the function address and a second adjustment. With a negative
 * index, the word at +4 is the function address itself. The callee receives the adjusted object
 * pointer in register 4, and register 5 passes through unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F2B0 @ 0x0027F2B0
    public static unsafe void sub_0027F2B0(CpuContext* ctx, byte* ram)
    {
        // The 32-byte frame keeps the return address at +16 and uses +0 to +7 as scratch space for
        // the copied table entry.
        if (RuntimeDispatcher.CheckEntry(0x27F2B0, ctx, ram)) return; ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000010u), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(6) + 0x00000002u))));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 0x00000008u)));
        if (!(ctx->GetS64(7) < 0L))
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(6) + 0x00000004u))));
            ctx->SetS32(3, (int)(uint)(ctx->GetS32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x00000000u)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The unaligned left/right pair loads the 8 bytes ending at entry address - 1, so
            // index n reads table + (n - 1) * 8. Index 1 therefore reads the first entry.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)ctx->GetS32(3) + 0xffffffffu));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)ctx->GetS32(3) + 0xfffffff8u));
            // Copying the entry to the stack lets its halfword at +0 and its word at +4 be read
            // back separately.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)ctx->GetS32(29) + 0x00000007u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)ctx->GetS32(29) + 0x00000000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000004u)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 0x00000004u)));
        }
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(6) + 0x00000000u))));
        if (!(ctx->GetS64(7) < 0L))
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000u))));
            // The entry's halfword plus the descriptor's halfword at +0 give the total adjustment.
            // For example, 8 and -4 add 4 to the object pointer.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, 0x0027F318UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // Jumps through the dispatcher to the chosen address. Afterwards, the saved return address
        // is reloaded and the frame is popped.
        RuntimeDispatcher.CallIndirect(((uint)ctx->GetS32(3)), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000010u)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
