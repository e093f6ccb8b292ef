/*
 * Runs a fixed sequence of calls over a guest object whose address arrives in A0, with a flags
 * value in A1 of which only bit 0 is used. It saves S0–S4 and RA in a 96-byte frame, writes a
 * pointer value into the object's word at +132, and makes two calls on the object and one on a
 * global word. When the object's first word is nonzero, each nonzero pointer in its words +16
 * through +36 is passed to its own routine. It then visits the word slots from +456 down to +436,
 * overwrites +132 with a second value, and, if bit 0 was set, passes the object to sub_003C0480.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and outputs go through the guest registers in ctx and the guest memory at ram;
    /// the C# method returns nothing.
    /// </summary>
    public static unsafe void sub_002D8DC8(CpuContext* ctx, byte* ram)
    {
        // -- 0x002d8dc8 --
        if (RuntimeDispatcher.CheckEntry(0x002D8DC8, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -96);
        ctx->SetS32(V0, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 64, ctx->GetVec(S1));
        ctx->SetS32(V0, ctx->GetS32(V0) + 13256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 80, ctx->GetVec(S0));
        // S1 keeps the object pointer and S0 the flags, so both survive the calls below.
        ctx->SetU64(S1, ctx->GetU64(A0) + ctx->GetU64(ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 48, ctx->GetVec(S2));
        ctx->SetU64(S0, ctx->GetU64(A1) + ctx->GetU64(ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 32, ctx->GetVec(S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 16, ctx->GetVec(S4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        // Before each call, RA is loaded with the guest address just past the call site, which is
        // where the callee returns.
        ctx->SetU64(RA, 0x002D8DFCUL);
        // The object's word at +132 receives 0x4D0000 + 13256 = 0x4D33C8 before any call runs; it
        // is overwritten later.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 132, ctx->GetU32(V0));
        sub_002E7BF0(ctx, ram);
        ctx->SetU64(RA, 0x002D8E04UL);
        ctx->SetU64(A0, ctx->GetU64(S1) + ctx->GetU64(ZERO));
        sub_002E7A70(ctx, ram);
        ctx->SetS32(V0, 5308416);
        ctx->SetS32(A1, 76);
        ctx->SetU64(RA, 0x002D8E14UL);
        // Passes the word stored at 0x510000 + 20256 = 0x514F20, with 76 in A1.
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0) + 20256));
        sub_00277398(ctx, ram);
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1)));
        bool b000D9 = ctx->GetU64(V1) == ctx->GetU64(ZERO);
        // Only bit 0 of the flags is kept; it later decides whether sub_003C0480 runs.
        ctx->SetU64(S4, ctx->GetU64(S0) & 0x00000001UL);
        // A zero first word skips every sub-object call below, and control goes straight to the
        // slot walk.
        if (!b000D9)
        {
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 4));
            ctx->SetU64(RA, 0x002D8E2CUL);
            ctx->SetS32(A1, ctx->GetS32(S1) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 8));
            ctx->SetU64(RA, 0x002D8E38UL);
            ctx->SetS32(A1, ctx->GetS32(S1) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 12));
            ctx->SetU64(RA, 0x002D8E44UL);
            ctx->SetS32(A1, ctx->GetS32(S1) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(V1, ctx->GetS32(S1) + 88);
            ctx->SetU64(A0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 8));
            // The block at +88 counts as set when its word at +8 (object +96) is nonzero, or else
            // when its first word (object +88) is nonzero.
            bool b000DB = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
            // A1 still holds object +88 when sub_002807D8 is called with the word at +16.
            ctx->SetU64(A1, ctx->GetU64(V1) + ctx->GetU64(ZERO));
            if (!b000DB)
            {
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 88));
            }
            if (ctx->GetU64(V0) != ctx->GetU64(ZERO))
            {
                ctx->SetS32(A0, 1);
            }
            bool b000DC = ctx->GetU64(A0) == ctx->GetU64(ZERO);
            ctx->SetS32(V1, ctx->GetS32(S1) + 104);
            if (!b000DC)
            {
                ctx->SetU64(RA, 0x002D8E78UL);
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 16));
                sub_002807D8(ctx, ram);
                ctx->SetS32(V1, ctx->GetS32(S1) + 104);
            }
            ctx->SetU64(A0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 8));
            bool b000DF = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
            // The same test is applied to the block at +104; if it is set, sub_0027C518 gets the
            // word at +20 with A1 = object +104.
            ctx->SetU64(A1, ctx->GetU64(V1) + ctx->GetU64(ZERO));
            if (!b000DF)
            {
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 104));
            }
            if (ctx->GetU64(V0) != ctx->GetU64(ZERO))
            {
                ctx->SetS32(A0, 1);
            }
            // Each of these four steps loads the next pointer (+24, +28, +32, +36) on both paths,
            // so A0 always holds it for the following zero test.
            if (ctx->GetU64(A0) == ctx->GetU64(ZERO))
            {
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 24));
            }
            else
            {
                ctx->SetU64(RA, 0x002D8EACUL);
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 24));
            }
            if (ctx->GetU64(A0) == ctx->GetU64(ZERO))
            {
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 28));
            }
            else
            {
                ctx->SetU64(RA, 0x002D8EC0UL);
                // The word at +124 is the second argument for every call on +28, +32 and +36.
                ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 28));
            }
            if (ctx->GetU64(A0) == ctx->GetU64(ZERO))
            {
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 32));
            }
            else
            {
                ctx->SetU64(RA, 0x002D8ED4UL);
                ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 32));
            }
            if (ctx->GetU64(A0) == ctx->GetU64(ZERO))
            {
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 36));
            }
            else
            {
                ctx->SetU64(RA, 0x002D8EE8UL);
                ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 36));
            }
            bool b000E3 = ctx->GetU64(A0) == ctx->GetU64(ZERO);
            ctx->SetU64(S4, ctx->GetU64(S0) & 0x00000001UL);
            if (!b000E3)
            {
                ctx->SetU64(RA, 0x002D8EFCUL);
                ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S1) + 124));
                sub_0027B058(ctx, ram);
                ctx->SetU64(S4, ctx->GetU64(S0) & 0x00000001UL);
            }
        }
        ctx->SetS32(S2, ctx->GetS32(S1) + 436);
        bool b000E6 = ctx->GetU64(S2) == ctx->GetU64(ZERO);
        ctx->SetS32(S3, 4980736);
        if (!b000E6)
        {
            ctx->SetS32(S0, ctx->GetS32(S1) + 460);
            // Object +436 and +460 are always 24 bytes apart, so in practice this inequality test
            // is true and the loop runs.
            bool b000E7 = ctx->GetU64(S2) == ctx->GetU64(S0);
            ctx->SetS32(V0, ctx->GetS32(S3) + -2192);
            if (!b000E7)
            {
                // The walk starts at +456, the last 4-byte slot below +460.
                ctx->SetS32(S0, ctx->GetS32(S0) + -4);
                bool b000E8;
                do
                {
                    ctx->SetU64(A1, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
                    ctx->SetU64(RA, 0x002D8F2CUL);
                    ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(ZERO));
                    sub_00261698(ctx, ram);
                    // The test is taken before the decrement, so the loop ends right after the
                    // call for +436. Trace: 456, 452, 448, 444, 440, 436 gives six calls, from the
                    // highest slot to the lowest. A0 is the slot's address, not its contents.
                    b000E8 = !(ctx->GetU64(S2) == ctx->GetU64(S0));
                    ctx->SetS32(S0, ctx->GetS32(S0) + -4);
                } while (b000E8);
            }
        }
        ctx->SetS32(V0, ctx->GetS32(S3) + -2192);
        bool b000EA = ctx->GetU64(S4) == ctx->GetU64(ZERO);
        // Replaces the value stored at +132 at the start with 0x4C0000 − 2192 = 0x4BF770.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 132, ctx->GetU32(V0));
        if (!b000EA)
        {
            ctx->SetU64(RA, 0x002D8F4CUL);
            ctx->SetU64(A0, ctx->GetU64(S1) + ctx->GetU64(ZERO));
            sub_003C0480(ctx, ram);
        }
        // Each saved register is restored from the offset it was written to. The frame is released
        // only after RA is reloaded.
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 80));
        ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 64));
        ctx->SetVec(S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 48));
        ctx->SetVec(S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 32));
        ctx->SetVec(S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 16));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
}
