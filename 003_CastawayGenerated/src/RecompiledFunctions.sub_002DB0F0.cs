// C function: sub_002DB0F0 (0x002DB0F0 - 0x002DB248)

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// C function: sub_002DB0F0
    /// Address: 0x002DB0F0 - 0x002DB248
    /// </summary>
    public static unsafe void sub_002DB0F0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address, the method returns immediately and
        // leaves memory and registers untouched.
        if (RuntimeDispatcher.CheckEntry(0x002DB0F0u, ctx, ram)) return;
        // Opens a 96-byte stack frame; the +96 before OnReturn has to match it.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        // Registers 16, 18 and 17 are saved whole (128 bits) at sp+80, sp+48 and sp+64 and
        // register 31 at sp+32, since the calls below would otherwise clobber them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // The object pointer arriving in register 4 is kept in register 16, because register 4 is
        // reloaded before every call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 5308416 + 19760 = 5328176 is held in register 18 as the first argument of all four
        // lookups.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // The first lookup, sub_0034A8F8, gets 5046272 + 10912 = 5057184 as its second argument.
        ctx->SetS32(5, ctx->GetS32(5) + 10912);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Register 31 receives the address following the call, which is the value OnReturn passes
        // back to the dispatcher.
        ctx->SetU64(31, 0x002DB124UL);
        ctx->SetS32(17, ctx->GetS32(16) + 204);
        sub_0034A8F8(ctx, ram);
        // Zero is the fallback; the word at the returned address is read only when the lookup
        // result is nonzero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB138UL);
        // Stores the value into field r16+204, whose address was parked in register 17 across the
        // lookup.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Fields +200, +208 and +212 follow the same pattern with sub_0034A810 and a zero third
        // argument in register 6.
        ctx->SetS32(17, ctx->GetS32(16) + 200);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 10936);
        ctx->SetU64(31, 0x002DB150UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB164UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 208);
        // Puts 2 into the word at r16+156 before the +208 lookup; the second argument there is
        // 5046272 - 576 = 5045696.
        ctx->SetS32(2, 2);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -576);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002DB184UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB198UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 212);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The +212 lookup uses 5046272 - 584 = 5045688.
        ctx->SetS32(5, ctx->GetS32(5) + -584);
        ctx->SetU64(31, 0x002DB1B0UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB1C4UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3080192);
        // 5046272 + 10960 = 5057232; the unaligned load and store pairs copy 8 bytes from there to
        // sp+16..sp+23.
        ctx->SetS32(8, ctx->GetS32(2) + 10960);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // 3080192 - 32584 = 3047608 ends up at sp+12 on either branch.
        ctx->SetS32(17, ctx->GetS32(3) + -32584);
        // The object pointer is stored at sp+8 in both cases; only the first 8 bytes of the record
        // depend on whether it is zero.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002DB1FCUL);
            ctx->SetS32(6, 8);
            // Receives register 4 = sp, register 5 = sp+16 and register 6 = 8.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            // With a zero object pointer the call is skipped and just the word at sp is set to
            // zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        // Register 17 is restored early, as its last use was the store at sp+12.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // The 16 bytes at sp are read in two unaligned halves into registers 2 and 3 and written
        // to r16+248..r16+263.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 255);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 248);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 263);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 256);
        // Restores register 16, register 18 and the return address and pops the frame, then
        // continues at the restored register 31 via OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
