/*
 * Updates the pair of words at object+1144 and +1148 for the object in argument register 4, using
 * a float from a lazily cached pointer at object+1140. On the first call, while that word is zero,
 * it fills object+1200, 1140 and 1136 through two calls to sub_001E3138. It then adds the scaled,
 * truncated sum of that float and object+1088 through sub_001E3158, mirroring sub_00355C90's
 * update of 1096/1100. Finally it copies a second float from the cached target to object+1184.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// start: 0x00355EB8
    /// </summary>
    public static void sub_00355EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00355EB8u, ctx, ram)) return;
        // Reserves a 128-byte frame. Register 16 is saved at 112 and registers 17 to 20 at 96 down
        // to 48, the return address at 32, and bytes 0 to 31 serve as scratch words for the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Sign-extends the low halfwords of arguments 5, 6 and 7 into registers 17, 19 and 20.
        // Register 18 keeps the object pointer.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetS32(17, ctx->GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetS32(19, ctx->GetS32(6) >> 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The word at object+1140 is a lazily filled pointer. Only while it is zero does the block
        // run, and it leaves that word holding whatever object+100 held.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1140u)));
        var branchCond0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(20, ctx->GetS32(7) >> 16);
        if (!branchCond0)
        {
            // The first call takes sp+16 and object+80. The word then written at sp+16 gets the
            // word at 0x530000 + 4294939920 added; that address sum is 32-bit unsigned, so it
            // wraps to 0x530000 - 27376.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, unchecked((int)0x00355F04ul));
            ctx->SetS32(5, ctx->GetS32(18) + 80);
            sub_001E3138(ctx, ram);
            ctx->SetS32(3, unchecked((int)5439488ul));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939920u)));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
            ctx->SetU64(31, unchecked((int)0x00355F24ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            // The second call reads sp+16 and fills sp+0, whose word goes to object+1200.
            // Object+1136 receives the word at offset 16 of the new cached target.
            sub_001E3138(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1200u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1140u, ctx->GetU32(4));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1136u, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1140u)));
        ctx->SetS32(2, unchecked((int)4915200ul));
        // Register 16 holds the integer at base+26388, used both as a float scale and, after the
        // call, multiplied by 12.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 26388u)));
        ctx->SetS32(5, unchecked((int)4915200ul));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1088u));
        ctx->SetS32(2, unchecked((int)4915200ul));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetFpuBits(2, ctx->GetU32(16));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetS32(9, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 26412u));
        ctx->SetS32(4, unchecked((int)4915200ul));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->SetS32(10, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 26414u));
        ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26410u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        // The truncated product of (first float of the cached target + object+1088 float) and that
        // scale goes to register 17.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(17, unchecked((int)ctx->GetFpuBits(1)));
        ctx->SetU64(31, unchecked((int)0x00355F98ul));
        ctx->SetS32(4, ctx->GetS32(18) + 1144);
        // Same argument layout as in sub_00355C90: object+1144, the sign-extended arguments, and
        // the three global halfwords.
        sub_001E3158(ctx, ram);
        ctx->SetS32(3, 12);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1144u)));
        {
            var product190 = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)product190;
            ctx->HI = (ulong)(int)(product190 >> 32);
            ctx->SetS32(5, (int)product190);
        }
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1140u)));
        // Object+1144 becomes its post-call value plus that product, and object+1148 that new
        // value plus scale*12. For example, 100, 7 and 16 give 107 and 299.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        // Restores are interleaved with the final stores, each after the last read of its
        // register. Moving one earlier would feed a stale value into a store.
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1144u, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1148u, ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // The float at offset 4 of the cached target is copied unchanged to object+1184.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1184u, ctx->GetFpuBits(0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
