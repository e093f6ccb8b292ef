/*
 * Takes a selector in $5 and values in $6 and $7. For selectors below 14 it makes a fixed series
 * of sub_0027BD98 calls, each passing a global address in $4 and a value in $5, and returns 1. Any
 * other selector returns 0 at once. The four addresses sit 16 bytes apart below one base.
 * Selectors 12 and 13 also pass $7 to sub_002BC1D0 and store 27 into the global word that
 * sub_0034A0A8 writes. $16 to $18 carry the three arguments across the calls; their old contents
 * are saved in the 64-byte frame and restored before return.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00349FC0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(3448768u, ctx, ram)) return;
        // $29 = (uint)((int)$29 + -0x40);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // $16 = (ulong)((long)(((long)$5) + (long)$0));
        ctx->SetU64(16, (ulong)((long)(((long)ctx->GetU64(5)) + (long)ctx->GetU64(0))));
        // Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // $17 = (ulong)((long)(((long)$6) + (long)$0));
        ctx->SetU64(17, (ulong)((long)(((long)ctx->GetU64(6)) + (long)ctx->GetU64(0))));
        // Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $2 = (ulong)(((ulong)((long)$16) < (ulong)((long)(int)14)) ? 1UL : 0UL);
        ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetU64(16)) < (ulong)((long)(int)(14u)) ? 1UL : 0UL));
        // $2 comes from an unsigned compare, so a negative selector looks huge and also fails. For
        // example, -1 takes the return-0 path while 13 passes.
        bool b = ((long)ctx->GetU64(2)) != ((long)ctx->GetU64(0));
        // $18 = (ulong)((long)(((long)$7) + (long)$0));
        ctx->SetU64(18, (ulong)((long)(((long)ctx->GetU64(7)) + (long)ctx->GetU64(0))));
        // Out of range: the result is 0, with no calls and no stores.
        if (!b) {
            // $2 = (ulong)(((long)$0) + (long)$0);
            ctx->SetU64(2, (ulong)(((long)ctx->GetU64(0)) + (long)ctx->GetU64(0)));
        } else {
            // $2 = (uint)((int)11);
            ctx->SetS32(2, (int)(int)(11));
            // Selector 11 gets calls at the first two addresses, with values 1 and the $6
            // argument. Every other in-range selector gets only the first call, with value 0.
            bool d = ((long)ctx->GetU64(16)) != ((long)ctx->GetU64(2));
            // $4 = (uint)((int)5111808);
            ctx->SetS32(4, (int)(int)(5111808));
            // Both branches end by setting $2 to 12, which the next test reuses as its compare
            // value.
            if (!d) {
                // $5 = (uint)((int)1);
                ctx->SetS32(5, (int)(int)(1));
                // $31 = (ulong)((long)(int)3448840);
                ctx->SetU64(31, (ulong)(long)(int)(3448840u));
                // $4 = (uint)((int)$4 + -26976);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -26976));
                // sub_0027BD98(ctx, ram);
                sub_0027BD98(ctx, ram);
                // $4 = (uint)((int)5111808);
                ctx->SetS32(4, (int)(int)(5111808));
                // $5 = (ulong)(((long)$17) + (long)$0);
                ctx->SetU64(5, (ulong)(((long)ctx->GetU64(17)) + (long)ctx->GetU64(0)));
                // $31 = (ulong)((long)(int)3448856);
                ctx->SetU64(31, (ulong)(long)(int)(3448856u));
                // $4 = (uint)((int)$4 + -26960);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -26960));
                // sub_0027BD98(ctx, ram);
                sub_0027BD98(ctx, ram);
                // $2 = (uint)((int)12);
                ctx->SetS32(2, (int)(int)(12));
            } else {
                // $5 = (ulong)(((long)$0) + (long)$0);
                ctx->SetU64(5, (ulong)(((long)ctx->GetU64(0)) + (long)ctx->GetU64(0)));
                // $31 = (ulong)((long)(int)3448876);
                ctx->SetU64(31, (ulong)(long)(int)(3448876u));
                // $4 = (uint)((int)$4 + -26976);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -26976));
                // sub_0027BD98(ctx, ram);
                sub_0027BD98(ctx, ram);
                // $2 = (uint)((int)12);
                ctx->SetS32(2, (int)(int)(12));
            }
            // Chooses the value for the third address: selector 12 gives 1, 13 gives 2, and
            // anything else gives 0.
            bool e = ((long)ctx->GetU64(16)) != ((long)ctx->GetU64(2));
            // $5 = (uint)((int)2);
            ctx->SetS32(5, (int)(int)(2));
            if (!e) {
                // $5 = (uint)((int)1);
                ctx->SetS32(5, (int)(int)(1));
            } else {
                // $2 = (ulong)((long)(((ulong)$16) ^ (ulong)((long)(int)13)));
                ctx->SetU64(2, (ulong)((long)(((ulong)ctx->GetU64(16)) ^ (ulong)((long)(int)(13u)))));
                // XOR with 13 is zero only when the selector equals 13, which keeps the preset 2
                // in $5; otherwise $5 is overwritten with 0.
                if (((ulong)ctx->GetU64(2)) != ((ulong)(long)0)) {
                    // $5 = $0;
                    ctx->SetU64(5, ctx->GetU64(0));
                }
            }
            // $4 = (uint)((int)5111808);
            ctx->SetS32(4, (int)(int)(5111808));
            // $31 = (ulong)((long)(int)3448916);
            ctx->SetU64(31, (ulong)(long)(int)(3448916u));
            // $4 = (uint)((int)$4 + -26944);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -26944));
            // sub_0027BD98(ctx, ram);
            sub_0027BD98(ctx, ram);
            // $4 = (uint)((int)5111808);
            ctx->SetS32(4, (int)(int)(5111808));
            // $5 = (ulong)(((long)$17) + (long)$0);
            ctx->SetU64(5, (ulong)(((long)ctx->GetU64(17)) + (long)ctx->GetU64(0)));
            // $31 = (ulong)((long)(int)3448932);
            ctx->SetU64(31, (ulong)(long)(int)(3448932u));
            // $4 = (uint)((int)$4 + -26928);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -26928));
            // sub_0027BD98(ctx, ram);
            sub_0027BD98(ctx, ram);
            // $3 = (ulong)((long)$16 < 14 ? 1UL : 0UL);
            ctx->SetU64(3, (ulong)(ctx->GetS64(16) < 14L ? 1UL : 0UL));
            // The fourth call above always sends the original $6 argument. The selector is now
            // split at 12: 12 and 13 take the extra work below, and lower selectors only set the
            // result to 1.
            bool g = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0));
            // $2 = (ulong)((long)$16 < 12 ? 1UL : 0UL);
            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 12L ? 1UL : 0UL));
            if (!g) {
                bool h = ((long)ctx->GetU64(2)) != ((long)ctx->GetU64(0));
                // $2 = (uint)((int)1);
                ctx->SetS32(2, (int)(int)(1));
                // For 12 and 13, passes the $7 argument to sub_002BC1D0 and writes 27 into the
                // word at 4784128 + 10504, where sub_0034A0A8 stores 25, 11 or 12. $2 is reset to
                // 1 afterwards because it was reused as the store's base address.
                if (!h) {
                    // $31 = (ulong)((long)(int)3448960);
                    ctx->SetU64(31, (ulong)(long)(int)(3448960u));
                    // $4 = (ulong)(((long)$18) + (long)$0);
                    ctx->SetU64(4, (ulong)(((long)ctx->GetU64(18)) + (long)ctx->GetU64(0)));
                    // sub_002BC1D0(ctx, ram);
                    sub_002BC1D0(ctx, ram);
                    // $3 = (uint)((int)27);
                    ctx->SetS32(3, (int)(int)(27));
                    // $2 = (uint)((int)4784128);
                    ctx->SetS32(2, (int)(int)(4784128));
                    // Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
                    // $2 = (uint)((int)1);
                    ctx->SetS32(2, (int)(int)(1));
                }
            } else {
                // $2 = (uint)((int)1);
                ctx->SetS32(2, (int)(int)(1));
            }
        }
        // $16 = Read128(ctx, ram, ctx->GetU32(29) + 48u);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // $17 = Read128(ctx, ram, ctx->GetU32(29) + 32u);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // $18 = Read128(ctx, ram, ctx->GetU32(29) + 16u);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // $29 = (uint)((int)$29 + 64);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        // Returns to the $31 reloaded from the frame, since each call above overwrote it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
