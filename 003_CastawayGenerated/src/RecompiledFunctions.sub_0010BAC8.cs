/*
 * Walks a two-level linked structure whose root address arrives in register 5, emulating a guest
 * routine on the shared CpuContext and guest RAM. Each outer node (next link at offset 16) holds
 * at offset 28 a group whose first word heads an inner list of nodes, each pointing at offset 28
 * to an object. If none of a group's objects has a nonzero word at offset 116, each object is
 * passed to sub_003453A0 with argument 3 and then the group to sub_003DD8C0. Register 20 records
 * whether every group qualified. Only then does a second pass hand each group to sub_003DD8C0 and
 * sub_003C0480, and finally the root to sub_003DD8C0.
 */
using Castaway.Core;
using System.Buffers;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0010BAC8(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports it handled this entry address, return at once without
            // touching the frame or any register.
            if (RuntimeDispatcher.CheckEntry(0x0010BAC8u, ctx, ram)) return;
            // Reserve a 96-byte frame below the stack pointer (register 29). Registers 16 to 20
            // are saved at offsets 80, 64, 48, 32 and 16, and the return address at offset 0,
            // matching the restores at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            // Register 19 keeps the root address for the whole call, because register 5 is reused
            // below as a per-group flag.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            // Register 17 walks the outer list starting from the word at the root. A zero root
            // skips straight to the final check with register 20 still equal to 1.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
            bool b2 = (ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(20, 1);
            if (!b2) {
                // Register 18 holds the current outer node's group, read from offset 28.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                while (true) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                    bool b3 = (ctx->GetU64(4) == ctx->GetU64(0));
                    // Register 5 starts at 1 for each group. When an object with a nonzero word at
                    // offset 116 is seen, both it and register 20 are cleared, and register 20 is
                    // never set again.
                    ctx->SetS32(5, 1);
                    if (!b3) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
                        while (true) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
                            bool b4 = (ctx->GetU64(3) == ctx->GetU64(0));
                            // The next inner link is read before the test, so the scan stops after
                            // the node whose link is zero; a three-node list checks three objects.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                            if (!b4) {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            if (!(ctx->GetU64(4) != ctx->GetU64(0))) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
                        }
                    }
                    // A group with a nonzero field is left untouched, and only the outer pointer
                    // advances.
                    if ((ctx->GetU64(5) == ctx->GetU64(0))) {
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    }
                    else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                        if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                            while (true) {
                                bool b5 = (ctx->GetU64(4) == ctx->GetU64(0));
                                // The link is kept in register 16 because the call below may
                                // overwrite registers 2 and 4 but must preserve 16.
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                                if (!b5) {
                                    // Register 31 is set to the guest return address before each
                                    // call, so the callee returns through the dispatcher to the
                                    // right place.
                                    ctx->SetU64(31, 0x0010BB50u);
                                    ctx->SetS32(5, 3);
                                    sub_003453A0(ctx, ram);
                                }
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                if (!(ctx->GetU64(2) != ctx->GetU64(0))) break;
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                            }
                        }
                        // After its objects are passed on, the group itself goes to sub_003DD8C0
                        // in register 4.
                        ctx->SetU64(31, 0x0010BB64u);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003DD8C0(ctx, ram);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    }
                    if (!(ctx->GetU64(17) != ctx->GetU64(0))) break;
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                }
            }
            bool b6 = (ctx->GetU64(20) == ctx->GetU64(0));
            // Register 16 is restored before the branch, so the path that skips the second pass
            // still returns it intact.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            if (!b6) {
                // Second pass, reached only when register 20 survived as 1. It walks the outer
                // list again from the root word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    while (true) {
                        bool b7 = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                        if (!b7) {
                            ctx->SetU64(31, 0x0010BB98u);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003DD8C0(ctx, ram);
                            ctx->SetU64(31, 0x0010BBA0u);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003C0480(ctx, ram);
                        }
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!(ctx->GetU64(2) != ctx->GetU64(0))) break;
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    }
                }
                ctx->SetU64(31, 0x0010BBB4u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DD8C0(ctx, ram);
                // Register 16 is restored a second time because the second pass used it as its
                // work register.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            // Free the frame and hand the restored return address to OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
