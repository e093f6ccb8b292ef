/*
 * Processes the object in register 4 laid out by sub_00165260. It sets offset 104 back to 4918576,
 * calls sub_001E4948 when a global word is nonzero, calls sub_00279E18 on the region at 600 and
 * writes 4921048 to offset 540. It then walks the groups at 468, 452, 436 and 420, the reverse of
 * their setup order. For each group it advances a cursor from the +0 word towards the +4 word, and
 * passes a nonzero +0 word to sub_003C0540. It ends by calling sub_0016E5D8 with the object and
 * the caller's register 5. Registers 16 to 20 and 31 are saved in the 96-byte frame and restored
 * before OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00165348(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the function returns before touching the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x165348, ctx, ram)) return;
        // Registers 16 to 20 carry values across the calls below, so their 128-bit contents are
        // saved at offsets 80, 64, 48, 32 and 16, with register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + - (96));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Register 16 keeps the object pointer and register 20 the second argument, which is
        // handed back in register 5 to sub_0016E5D8 at the end.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(3) + 3376);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The 32-bit address addition wraps: 5308416 + 4294944416 modulo 2^32 = 5308416 - 22880 =
        // 5285536, so this loads the word at 5285536.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u)));
        // The test uses the loaded word, and the store to offset 104 runs before the branch,
        // whether or not sub_001E4948 is called.
        bool ifCond1 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(3));
        if (!ifCond1)
        {
            // The nonzero word is passed in register 4, with register 5 set to zero.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1463184UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E4948(ctx, ram);
        }
        ctx->SetS32(4, ctx->GetS32(16) + 600);
        ctx->SetU64(31, 1463196UL);
        // sub_00279E18 receives object+600 and the constant 2.
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 452);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(4, ctx->GetS32(16) + 468);
        // 4915200 + 5848 = 4921048 goes to offset 540, replacing the 4918800 that sub_00165260
        // stores there.
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 468u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 540u, ctx->GetU32(2));
        // Registers 17, 18 and 19 point at the groups at 452, 436 and 420 so these addresses
        // survive the sub_003C0540 calls; the group at 468 is reached through register 4.
        ctx->SetS32(18, ctx->GetS32(16) + 436);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        // The +0 word (register 3) and the +4 word (register 5) of the group at 468 are compared
        // unsigned; when start is below end the cursor advances in steps of 4.
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1ul : 0));
        bool ifCond2 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(19, ctx->GetS32(16) + 420);
        if (!ifCond2)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool whileCond1;
            do
            {
                // Each pass compares before adding, so the cursor ends one step past the first
                // value not below the end: start 100, end 108 gives 104, then 108, then 112 on
                // exit.
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1ul : 0));
                whileCond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (whileCond1);
        }
        // The +0 word is reloaded; zero skips sub_003C0540, otherwise it is passed in register 4.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 452u)));
        }
        else 
        {
            ctx->SetU64(31, 1463292UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 452u)));
        }
        // The groups at 452, 436 and 420 repeat the same compare, advance and call pattern with a
        // stride of 8, reading the +4 word through the saved group pointer.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        }
        else 
        {
            // The first step happens before the loop, so start 100, end 116 compares 108 and 116
            // and leaves register 3 at 124.
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            bool whileCond2;
            do
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0));
                whileCond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            } while (whileCond2);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u)));
        }
        else 
        {
            ctx->SetU64(31, 1463364UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u)));
        }
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        }
        else 
        {
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            bool whileCond3;
            do
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0));
                whileCond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            } while (whileCond3);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420u)));
        }
        else 
        {
            ctx->SetU64(31, 1463436UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420u)));
        }
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        }
        else 
        {
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            bool whileCond4;
            do
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0));
                whileCond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            } while (whileCond4);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        }
        // Both paths reset register 4 to the object pointer for sub_0016E5D8.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else 
        {
            ctx->SetU64(31, 1463508UL);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 1463520UL);
        // Register 5 is restored from register 20, the value the caller passed in register 5.
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0016E5D8(ctx, ram);
        // Registers 16 to 20 and 31 are restored and the frame popped, so OnReturn receives the
        // caller's register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
