/*
 * Sets up an 8192-byte block and passes it to sub_002524F0, whose result this function returns in
 * register 2. The block comes from sub_003BFC60, seeded with the value of sub_003BF780. Its first
 * two words receive the results of sub_003D9878 and sub_00252598, and its remaining 8184 bytes
 * start at +8. A lookup through sub_00351218, using the incoming register 4 and 13, feeds
 * sub_00463750 and is passed to sub_003BFF60 when nonzero. After an indirect call through a fixed
 * global object, the block itself goes to sub_003BFF60.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>EE 0x00339898</summary>
    public static unsafe void sub_00339898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00339898, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003398B4);
        // Register 16 holds the incoming register-4 value until sub_00351218 needs it, then that
        // call's result, and finally the value returned.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BF780(ctx, ram);
        // Registers 7 and 8 are zeroed and registers 5 and 6 set to 8192 and 32 as the remaining
        // arguments of sub_003BFC60, whose first argument is the result of sub_003BF780.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 8192);
        ctx->SetU64(31, 0x003398CC);
        ctx->SetS32(6, 32);
        sub_003BFC60(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 18 points 8 bytes into the block, and 8184 is the 8192 total minus those 8
        // header bytes, which are written later at +0 and +4.
        ctx->SetS32(18, ctx->GetS32(17) + 8);
        ctx->SetS32(6, 8184);
        ctx->SetU64(31, 0x003398E4);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003398F4);
        ctx->SetS32(6, 13);
        sub_00351218(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 6 defaults to 0 and takes the word at offset 0 of the lookup result only when
        // that result is nonzero.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetU64(31, 0x00339910);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            // A nonzero word at +8 of the result sends its +4 word to sub_003BFF60 first; the
            // result itself always follows, each time with the value of sub_003BD250 as the first
            // argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x0033992C);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(31, 0x00339938);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            ctx->SetU64(31, 0x00339940);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033994C);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(17) + 8);
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(17) + 8);
        }
        // Both branches leave register 4 at block +8; the sub_003D9878 value over those 8184 bytes
        // fills the first word, and sub_00252598 called with 66, 8, 9 and 0 fills the second.
        ctx->SetU64(31, 0x00339958);
        ctx->SetS32(5, 8184);
        sub_003D9878(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 8);
        ctx->SetS32(6, 9);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        ctx->SetU64(31, 0x00339970);
        ctx->SetS32(4, 66);
        sub_00252598(ctx, ram);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetU64(31, 0x00339980);
        // The global word at 4784128 + 9400 is the argument to sub_0020E748, whose result goes
        // with the block and 8192 to sub_002524F0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9400));
        sub_0020E748(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, 8192);
        ctx->SetU64(31, 0x00339990);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_002524F0(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // For the indirect call on the global object at 4849664 + 1664, the word at its +8 leads
        // to a table: its signed halfword at +40 is added to the object address for register 4,
        // and its word at +44 is the target.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1664));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        ctx->SetU64(31, 0x003399B0);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // The block is handed to sub_003BFF60 with a fresh sub_003BF780 value, and then the saved
        // sub_002524F0 result is moved into register 2.
        ctx->SetU64(31, 0x003399B8);
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003399C4);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
