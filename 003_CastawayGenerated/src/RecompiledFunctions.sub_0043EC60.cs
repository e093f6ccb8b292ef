/*
 * Initializes a guest object whose address arrives in r4. It saves r16–r18 and the return address
 * r31 in a 64-byte stack frame and keeps the object pointer in r18. It then runs helper routines
 * on embedded fields at +4, +60, +84, +108, +128 and +196 and zeroes a series of scalar words.
 * Finally it records the object's address in a global word and returns that pointer in r2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0043EC60(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has taken over this entry, so the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0043EC60, ctx, ram)) return;
        // The frame holds r31 at sp+0 and the 128-bit r18, r17 and r16 at sp+16, +32 and +48; all
        // are reloaded before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 0x00500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + 22000);
        // r18 = r4, since r0 always reads zero; r18 stays the object pointer through every call
        // below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r16 and r17 are preloaded with the field addresses object+84 and object+196 so they can
        // serve as base registers after the calls.
        ctx->SetS32(4, ctx->GetS32(18) + 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(18) + 84);
        // Offset 0 gets 0x00500000 + 22000 before sub_003E2100 runs on object+4, and is
        // overwritten with 0x00500000 + 21408 right after it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        // Before each call, r31 is set to the continuation just past the call site, which is why
        // the caller's r31 was saved on entry.
        ctx->SetU64(31, 0x0043EC94);
        ctx->SetS32(17, ctx->GetS32(18) + 196);
        sub_003E2100(ctx, ram);
        ctx->SetS32(2, 0x00500000);
        ctx->SetS32(3, 0x00500000);
        ctx->SetS32(3, ctx->GetS32(3) + 21408);
        ctx->SetS32(2, ctx->GetS32(2) + 21376);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(18) + 60);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetU64(31, 0x0043ECBC);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(2));
        // sub_003DC8B0 runs first on object+60 and then, through r16, on object+84.
        sub_003DC8B0(ctx, ram);
        ctx->SetU64(31, 0x0043ECC4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DC8B0(ctx, ram);
        ctx->SetU64(31, 0x0043ECCC);
        ctx->SetS32(4, ctx->GetS32(18) + 108);
        sub_003E1D90(ctx, ram);
        ctx->SetU64(31, 0x0043ECD4);
        ctx->SetS32(4, ctx->GetS32(18) + 128);
        sub_003E1D90(ctx, ram);
        // Nine words of the +84 field, its offsets 64 through 96 (object+148 to +180), are zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0043ED00);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
        sub_003E1D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x0043ED10);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003E1E38(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetU32(0));
        // The loop runs twice. With r3 = 1 it clears +56 and continues with r3 = 0, then clears
        // +52 and stops at r3 = -1, so only words +52 and +56 are zeroed.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, ctx->GetS32(18) + 56);
        bool more;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            more = ctx->GetS64(3) >= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + -4);
        }
        while (more);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184u, ctx->GetU32(0));
        ctx->SetS32(3, 0x005B0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 188u, ctx->GetU32(0));
        // 0x005B0000 + 0xFFFF8674 wraps in 32-bit arithmetic to 0x005A8674, the global word that
        // receives the object's address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFF8674u, ctx->GetU32(18));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
