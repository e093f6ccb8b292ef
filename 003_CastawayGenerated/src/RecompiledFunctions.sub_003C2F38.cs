/*
 * Obtains a block for the structure in register 4 and, when the block is larger than the size in
 * register 5, splits off the surplus, returning the block address or 0 in register 2. A block is
 * only obtained when the word at offset 1216 is zero. In that case sub_003C3028 is called with the
 * structure and size, its result replaces the block recorded at offset 1092, and the block
 * displaced from there is linked before the ring head at offset 52 unless it is that head. After a
 * split, the surplus becomes the block recorded at offset 1092.
 */
using Castaway.Core;

#pragma warning disable CS0162
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003C2F38(CpuContext* ctx, byte* ram)
        {
            // The constant 3944248 is 0x3C2F38, the address in this method's name.
            if (RuntimeDispatcher.CheckEntry(3944248u, ctx, ram)) return;
            // 48 bytes of stack hold registers 16, 17 and 31; registers 6 and 3 start at zero, so
            // a skipped allocation yields a zero result and size.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // A non-zero word at offset 1216 skips all work and returns 0, because register 6
            // stays zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1216u));
            var cond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if(!cond0) {
                ctx->SetU64(31, (ulong)3944300);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003C3028 receives the structure and the unchanged size from register 5; a
                // zero result goes straight to L0 and is returned.
                sub_003C3028(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                var cond1 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(16) + 52);
                if(cond1) {
                    goto L0;
                }
                // The new block replaces the one recorded at offset 1092, with both links pointing
                // to itself; the old one, unless it is the head at offset 52, is inserted before
                // that head through its +8 and +12 links.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1092u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1092u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetU32(6));
                var cond2 = ctx->GetU64(4) == ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(6));
                if(!cond2) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
                }
                // The block size is its word at +4 masked with 0x7FFFFFF8, which drops the top bit
                // and the low three bits; register 4 is set to 1 to mark that a block was
                // obtained.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, 2147418112);
                ctx->SetU64(2, ctx->GetU64(2) | 65528u);
                ctx->SetS32(4, 1);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            }
            var cond3 = ctx->GetU64(6) == ctx->GetU64(0);
            // Splitting happens only when the requested size is strictly below the block size,
            // compared unsigned; otherwise the whole block is returned unchanged.
            ctx->SetU64(2, ((ctx->GetU64(17) < ctx->GetU64(3) ? 1u : 0u)));
            if(!cond3) {
                var cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(17) | 1u);
                if(!cond4) {
                    // The first part's size word becomes the request with bit 0 set, and the
                    // remainder at block + request gets the request in its first word and its own
                    // length in its second, with that length also written at block + old size;
                    // size 0x100 split at 0x40 writes 0x41, then 0x40 and 0xC0, then 0xC0 at block
                    // + 0x100.
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(17));
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(3));
                    var cond5 = ctx->GetU64(4) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                    if(!cond5) {
                        // The remainder becomes the block recorded at offset 1092, as a
                        // one-element ring, and the method returns the first part.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1092u, ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(5));
                        var condTail6 = ctx->GetU64(0) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(5));
                        if(condTail6) {
                            goto L0;
                        }
                    }
                    ctx->SetS32(2, ctx->GetS32(16) + 52);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
                }
            }
            L0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // The result in register 6 is copied to register 2 before the saved registers are
            // restored and control returns through the dispatcher.
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162
