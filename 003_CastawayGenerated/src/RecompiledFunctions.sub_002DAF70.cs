// C function: sub_002DAF70 (0x002DAF70 - 0x002DB0F0)

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// C function: sub_002DAF70
    /// Address: 0x002DAF70 - 0x002DB0F0
    /// </summary>
    public static unsafe void sub_002DAF70(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry address, the method returns at once and none of
        // the field updates below happen.
        if (RuntimeDispatcher.CheckEntry(0x002DAF70u, ctx, ram)) return;
        // Reserves a 96-byte frame on the stack held in register 29; the +96 just before OnReturn
        // must stay in step with it.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        // Registers 16, 18 and 17 are saved as full 128-bit values at sp+80, sp+48 and sp+64
        // because the body overwrites them and restores them before return; register 31 is kept at
        // sp+32 for the same reason.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Register 16 keeps the incoming object pointer from register 4 for the whole method,
        // since register 4 is reused as the first argument of each call; adding register 0 (always
        // zero here) is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 5308416 + 19760 = 5328176 stays in register 18 and is passed as the first argument of
        // every lookup call.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(5) + 10840);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Register 31 is set to the address just after the call, the value OnReturn at the end of
        // a method hands back to the dispatcher.
        ctx->SetU64(31, 0x002DAFA4UL);
        // Field address r16+204 is held in register 17, which survives the lookup, and becomes the
        // first argument of sub_00261738.
        ctx->SetS32(17, ctx->GetS32(16) + 204);
        sub_0034A8F8(ctx, ram);
        // The value defaults to zero, and only a nonzero lookup result is read through, so a
        // failed lookup stores 0 instead of reading address zero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DAFB8UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // The same lookup-then-store step repeats for fields +200, +208, +212 and +216, each with
        // its own second argument built on 5046272 and a third argument of zero.
        ctx->SetS32(17, ctx->GetS32(16) + 200);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 10792);
        ctx->SetU64(31, 0x002DAFD0UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DAFE4UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 208);
        // Writes 3 into the word at r16+156 between the +200 and +208 updates.
        ctx->SetS32(2, 3);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + 10864);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002DB004UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB018UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 212);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 10816);
        ctx->SetU64(31, 0x002DB030UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB044UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 216);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 10880);
        ctx->SetU64(31, 0x002DB05CUL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 0x002DB070UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3080192);
        // 5046272 + 10904 = 5057176; the left/right load pair reads 8 bytes from there regardless
        // of alignment, and the store pair copies them to sp+16..sp+23.
        ctx->SetS32(8, ctx->GetS32(2) + 10904);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // 3080192 - 32584 = 3047608 is placed in register 17 and stored at sp+12 on both branches.
        ctx->SetS32(17, ctx->GetS32(3) + -32584);
        // Builds a 16-byte record at sp: bytes 0..7 set by sub_00463750 or cleared, the object
        // pointer at sp+8, and register 17 at sp+12.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002DB0A8UL);
            ctx->SetS32(6, 8);
            // Called with register 4 = sp, register 5 = sp+16 and register 6 = 8.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            // With a zero object pointer the call is skipped and only the first word at sp is
            // cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        // Register 17 can be restored here because its temporary value is already stored at sp+12.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // Two unaligned 8-byte loads take the 16-byte record at sp into registers 2 and 3; the
        // stores write it to r16+248 through r16+263.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 255);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 248);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 263);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 256);
        // Restores register 16, register 18 and the return address, then releases the frame before
        // handing control back through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
