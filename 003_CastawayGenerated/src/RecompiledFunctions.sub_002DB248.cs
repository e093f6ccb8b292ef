// C function: sub_002DB248 (0x002DB248 - 0x002DB3E8)

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// C function: sub_002DB248
    /// Address: 0x002DB248 - 0x002DB3E8
    /// </summary>
    public static unsafe void sub_002DB248(CpuContext* ctx, byte* ram)
    {
        // An early return happens when the dispatcher claims this entry address, skipping every
        // write below.
        if (RuntimeDispatcher.CheckEntry(0x002DB248u, ctx, ram)) return;
        // Allocates 96 bytes of stack via register 29, undone by the +96 right before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        // Registers 16, 17 and 18 are saved as 128-bit values at sp+80, sp+64 and sp+48, plus
        // register 31 at sp+32, because the body reuses them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Register 16 holds the object pointer from register 4 throughout, as register 4 is
        // overwritten with each call's first argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetS32(5, ctx->GetS32(5) + 10816);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // 5308416 + 19760 = 5328176 is kept in register 18 and passed first to all four lookups.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        // Clears the word at r16+144 before any field is looked up.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 31 is set to the address just after the call, the value later handed to
        // OnReturn.
        ctx->SetU64(31, 0x002DB284UL);
        ctx->SetS32(17, ctx->GetS32(16) + 204);
        // Unlike the other lookups here, this one for field +204 gets 5046272 + 10816 = 5057088 as
        // its second argument; register 6 is zero for all four.
        sub_0034A810(ctx, ram);
        // Falls back to zero, and the word at the lookup result is read only when that result is
        // nonzero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB298UL);
        // Register 17, preserved across the call, holds r16+204 as the first argument of
        // sub_00261738.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Field +200 is next, with 5046272 + 10968 = 5057240.
        ctx->SetS32(17, ctx->GetS32(16) + 200);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 10968);
        ctx->SetU64(31, 0x002DB2B0UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB2C4UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 208);
        // Writes 2 into r16+156 ahead of the +208 lookup, whose second argument is 5046272 - 576 =
        // 5045696.
        ctx->SetS32(2, 2);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -576);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002DB2E4UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB2F8UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 212);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The last field, +212, uses 5046272 - 584 = 5045688.
        ctx->SetS32(5, ctx->GetS32(5) + -584);
        ctx->SetU64(31, 0x002DB310UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB324UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3080192);
        // 5046272 + 10984 = 5057256; 8 bytes are copied from there to sp+16..sp+23 with unaligned
        // load and store pairs.
        ctx->SetS32(8, ctx->GetS32(2) + 10984);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // 3080192 - 32584 = 3047608 is written to sp+12 on both paths.
        ctx->SetS32(17, ctx->GetS32(3) + -32584);
        // The object pointer goes to sp+8 unconditionally; whether it is zero only decides how
        // sp+0..sp+7 are filled.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002DB35CUL);
            ctx->SetS32(6, 8);
            // Gets register 4 = sp, register 5 = sp+16 and register 6 = 8.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            // With a zero pointer the call is skipped and just the first word at sp is zeroed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        // Register 17 is restored because its last use was the store at sp+12.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // The 16-byte record at sp is loaded in two unaligned halves and written to
        // r16+248..r16+263.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 255);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 248);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 263);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 256);
        // Restores the remaining saved registers and the return address, drops the frame, then
        // returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
