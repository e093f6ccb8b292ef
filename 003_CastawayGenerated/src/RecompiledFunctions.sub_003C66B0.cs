/*
 * Resolves a handler for the object in a0, calls it, and returns 1 in v0 when that call yields
 * non-zero, otherwise 0. When the object's word +20 is zero, a function taken from the table at
 * the object's first word runs first. A non-zero result from sub_003DA298, which writes sp+816, is
 * needed before three areas at sp, sp+272 and sp+544 are set up through sub_003DA328 and passed
 * through sub_003DA360 and sub_003C6A18. sub_003C6518 then selects the handler using the masked
 * word from sp+816 and the first word of the sp+272 area. Each area set up here is passed to
 * sub_003DA338 with 2 before returning.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x003C66B0
    /// </summary>
    public static void sub_003C66B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C66B0u, ctx, ram)) return;
        // Opens a 960-byte frame: 272-byte areas at sp, sp+272 and sp+544, an out-slot at sp+816,
        // a result slot at sp+820, and saved registers from sp+832 up.
        ctx->SetS32(29, ctx->GetS32(29) + -960);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 912, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 896, ctx->GetVec(19));
        // Registers 18, 19, 20 and 21 keep a0, a3, a2 and a1 across the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 880, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 864, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 944, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 928, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 848, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 832, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
        // The table call runs only when word +20 of the object is zero.
        bool cond_005C77C = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond_005C77C)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(5, unchecked((int)0x80000000));
            // The table supplies a signed 16-bit offset at +48 and a function at +52. The offset
            // is added to the object address to form a0, and a1 is 0x80000000.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint _jtgt = ctx->GetU32(2);
            ctx->SetU64(31, 0x003C6704UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jtgt, ctx, ram);
        }
        // The result defaults to 0; register 22 becomes 1 only after the handler returns non-zero.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003C6718UL);
        ctx->SetS32(6, ctx->GetS32(29) + 816);
        sub_003DA298(ctx, ram);
        // A zero result from sub_003DA298 returns 0 at once, with no areas set up.
        bool cond_005C9F0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        if (!cond_005C9F0)
        {
            ctx->SetS32(2, unchecked((int)0x80000000));
            // An a3 of 0x80000000 is replaced by the object's word +16; any other value is kept as
            // passed.
            bool cond_005C7D0 = !(ctx->GetU64(19) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 820, ctx->GetU32(0));
            if (!cond_005C7D0)
            {
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 816));
            ctx->SetS32(3, -5);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) | 8UL);
            // Clears bit 2 of the word at sp+816; for example, 0x0F becomes 0x0B. This word is
            // later passed to sub_003C6518 as a2, where only its low byte is used.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(6, 260);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 816, ctx->GetU32(2));
            ctx->SetU64(31, 0x003C6754UL);
            ctx->SetS32(7, 1);
            // Sets up the area at sp with storage at sp+8, size 260 and flag 1, then passes it
            // with the caller's a1 to sub_003DA360.
            sub_003DA328(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003C6760UL);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            sub_003DA360(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 816));
            ctx->SetS32(4, ctx->GetS32(29) + 544);
            ctx->SetS32(5, ctx->GetS32(29) + 552);
            ctx->SetS32(6, 260);
            ctx->SetU64(31, 0x003C6778UL);
            ctx->SetS32(7, 1);
            sub_003DA328(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003C6784UL);
            ctx->SetS32(5, ctx->GetS32(29) + 544);
            // sub_003C6A18 takes the area at sp and the one at sp+544. The first word of sp+544 is
            // then passed with the sp+272 area to sub_003DA360, and sp+544 is released right away.
            sub_003C6A18(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544));
            ctx->SetS32(4, ctx->GetS32(29) + 272);
            ctx->SetS32(5, ctx->GetS32(29) + 280);
            ctx->SetS32(6, 260);
            ctx->SetU64(31, 0x003C679CUL);
            ctx->SetS32(7, 1);
            sub_003DA328(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 272);
            ctx->SetU64(31, 0x003C67A8UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DA360(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 544);
            ctx->SetU64(31, 0x003C67B4UL);
            ctx->SetS32(5, 2);
            sub_003DA338(ctx, ram);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003C67CCUL);
            ctx->SetS32(7, 2);
            // Arguments: a0 the object, a1 the resolved a3, a2 the masked word, a3 2, and register
            // 8 the first word of the sp+272 area. A return of 0 means no handler.
            sub_003C6518(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 272);
            ctx->SetU64(31, 0x003C67DCUL);
            ctx->SetS32(5, 2);
            sub_003DA338(ctx, ram);
            // With no handler the call is skipped and the result stays 0.
            bool cond_005C8A0 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 820, ctx->GetU32(0));
            if (!cond_005C8A0)
            {
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 2);
                uint _jtgt = ctx->GetU32(16);
                ctx->SetU64(31, 0x003C6800UL);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                // The handler gets a0 0, a1 the caller's a1, a2 the caller's a2, a3 the resolved
                // value, register 8 2 and register 9 0.
                RuntimeDispatcher.CallIndirect(_jtgt, ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 820, ctx->GetU32(2));
                bool cond_005C8DC = ctx->GetU64(3) == ctx->GetU64(0);
                // Any non-zero return, tested unsigned, makes the method's result 1.
                ctx->SetU64(22, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0));
                if (!cond_005C8DC)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003C681CUL);
                    ctx->SetS32(5, ctx->GetS32(29) + 820);
                    // The non-zero return, stored at sp+820, is passed by address together with
                    // the object.
                    sub_003DA0A8(ctx, ram);
                }
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003C6828UL);
            ctx->SetS32(5, 2);
            // The area at sp is released last, whatever the handler returned.
            sub_003DA338(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        }
        // Restores the saved registers and the frame, then hands the return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 928));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 912));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 896));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 880));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 864));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 848));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 832));
        ctx->SetS32(29, ctx->GetS32(29) + 960);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
