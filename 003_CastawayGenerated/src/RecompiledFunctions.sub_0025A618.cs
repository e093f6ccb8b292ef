/*
 * Returns the pointer in one slot of a 4-byte array held by the structure in register 4. The array
 * spans the words at offsets 8 and 12. An empty slot is filled through a chain of helper calls.
 * The result is 0 when the word at offset 4 is null, when the index is negative or past the count,
 * or when the first helper returns null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using CpuContext = Castaway.Core.CpuContext;

namespace Castaway.Generated;

#pragma warning disable CS8981
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Function sub_0025A618 at 0x0025A618
    /// </summary>
    public static void sub_0025A618(CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0025A618, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        bool branchCondition0 = (ctx->GetU64(4) == ctx->GetU64(0));
        // Register 2 is zeroed first, so each early exit returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCondition0) {
        // A negative index returns 0; register 16 is reloaded first because L2 skips its restore.
        bool branchCondition1 = (ctx->GetS64(5) < 0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (branchCondition1) {
            goto L2;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // Count = (end - begin) >> 2; for example, begin 1000 and end 1012 gives 3, so only
        // indexes 0 to 2 pass.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0));
        bool branchCondition3 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 18 keeps the index * 4 byte offset for the store after the calls.
        ctx->SetS32(18, unchecked((int)(uint)ctx->GetU32(5) << 2));
        if (!branchCondition3) {
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // An occupied slot is returned as it is.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            goto L2;
        }
        ctx->SetU64(31, 2467440 + 8);
        // Gets the offset-4 word and the index; a null result returns 0 via L1, and a non-null one
        // continues at L0.
        sub_001E3C08(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool branchCondition5 = (ctx->GetU64(16) == ctx->GetU64(0));

            if (!branchCondition5) {
                goto L0;
            }
        }
        {
            var sameAddress1 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (sameAddress1 != 0) {
                goto L1;
            }
        }
        L0: ;
        ctx->SetU64(31, 2467468 + 8);
        ctx->SetS32(4, 28);
        // Its result and the earlier pointer are the arguments to sub_00259EE8, whose result is
        // the value to install.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2467480 + 8);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00259EE8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // The slot address is rebuilt from the current begin word after the calls.
        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(18));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // A slot that already holds this pointer is returned without table calls.
        bool branchCondition6 = (ctx->GetU64(16) == ctx->GetU64(3));

        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!branchCondition6) {
        bool branchCondition7 = (ctx->GetU64(16) == ctx->GetU64(0));
        if (!branchCondition7) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // A non-null new object first gets its own +16 adjustment and +20 target call.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint targetAddr2 = ctx->GetU32(2);
        ctx->SetU64(31, 2467532 + 8);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(targetAddr2, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        
        } else {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        
        }
        bool branchCondition8 = (ctx->GetU64(5) == ctx->GetU64(0));

        if (branchCondition8) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        } else {
        // A non-null previous occupant gets its +24/+28 table call before being overwritten.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint targetAddr9 = ctx->GetU32(2);
        ctx->SetU64(31, 2467564 + 8);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(targetAddr9, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        }
        L1: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // Register 2 already holds the result here; registers 17, 18 and 31 are restored and the
        // 64-byte frame is released.
        L2: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
