/*
 * Works through an object whose address arrives in register 4, with a flag word in register 5. It
 * first runs one to three helpers on a shared value read from a fixed address. Then, if the
 * object's first word is nonzero, it passes the object's fields at offsets 4 through 36 and its
 * blocks at 88 and 104 to their own helpers. Finally it rewrites the word at offset 132 and, when
 * flag bit 0 is set, passes the object to one last helper.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel only through ctx registers, with register 2 carrying each
    /// callee's result. Register 0 reads as zero, so adding it copies a value and comparing with it
    /// tests for zero.
    /// </summary>
    public static unsafe void sub_002F8440(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the method returns before building a frame, so
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(3114048, ctx, ram)) return;
        // Opens a 64-byte frame that holds every save slot used below; the add of 64 before
        // returning must match it.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5046272);
        // Registers 16 to 18 are overwritten below, so their full 128 bits are saved here and
        // reloaded from the same offsets at the end.
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        // 5046272 + 24888 = 5071160 is written to offset 132 of the object before any helper runs.
        ctx->SetS32(2, ctx->GetS32(2) + 24888);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        // Register 16 keeps the object address for the whole method, because register 4 is reused
        // as each call's argument.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(18));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 132)), ctx->GetU32(2));
        ctx->SetS32(5, 81);
        // Reads the value at 5308416 + 20256 = 5328672 into register 17; it goes to each of the
        // first helpers, with 81 in register 5.
        ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 20256))))));
        // Register 31 gets a resume address before each call; its entry value was saved and comes
        // back at the end.
        ctx->SetU64(31, 3114108);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0027EDB8(ctx, ram);
        // A zero result skips both follow-up calls; sub_00277398 runs only if this result is
        // nonzero and sub_0027F110 then returns zero.
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!b0)
        {
            ctx->SetU64(31, 3114124);
            ctx->SetS32(5, 81);
            sub_0027F110(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 3114144);
                ctx->SetS32(5, 81);
                sub_00277398(ctx, ram);
            }
        }
        // A zero word at offset 0 skips every field step and goes straight to the final store and
        // flag check.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
        bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!b1)
        {
            // Pairs the words at offsets 4, 8 and 12 with the addresses object+40, +56 and +72.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4))))));
            ctx->SetU64(31, 3114168);
            ctx->SetS32(5, (ctx->GetS32(16) + 40));
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8))))));
            ctx->SetU64(31, 3114180);
            ctx->SetS32(5, (ctx->GetS32(16) + 56));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12))))));
            ctx->SetU64(31, 3114192);
            ctx->SetS32(5, (ctx->GetS32(16) + 72));
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 if the block at object+88 has a nonzero word at its offset 8
            // or, failing that, at its offset 0.
            ctx->SetS32(3, (ctx->GetS32(16) + 88));
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8))))));
            bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (b2)
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 88))))));
                b2 = ctx->GetU64(2) == ctx->GetU64(0);
            }
            if (!b2) ctx->SetS32(4, 1);
            bool b3 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set to object+104 both here and after the call, so the next test gets
            // that address whether or not sub_002807D8 runs.
            ctx->SetS32(3, (ctx->GetS32(16) + 104));
            if (!b3)
            {
                ctx->SetU64(31, 3114244);
                // The call takes the word at object+16 in register 4 and the block address
                // object+88 in register 5.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 16))))));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, (ctx->GetS32(16) + 104));
            }
            // The same two-word test is repeated for the block at object+104; a hit calls
            // sub_0027C518 with the word at object+20.
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8))))));
            bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (b4)
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 104))))));
                b4 = ctx->GetU64(2) == ctx->GetU64(0);
            }
            if (!b4) ctx->SetS32(4, 1);
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // Both branches leave the word at object+24 in register 4 for the next test;
                // offsets 28, 32 and 36 chain the same way.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 24))))));
            }
            else
            {
                ctx->SetU64(31, 3114296);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 20))))));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 24))))));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28))))));
            }
            else
            {
                ctx->SetU64(31, 3114316);
                // Each field call takes the field in register 4 and the word at object+124 in
                // register 5, and it is skipped when the field is zero.
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124))))));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28))))));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32))))));
            }
            else
            {
                ctx->SetU64(31, 3114336);
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124))))));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32))))));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 36))))));
            }
            else
            {
                ctx->SetU64(31, 3114356);
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124))))));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 36))))));
            }
            bool b5 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is reset after the call, because the callee's result lands there.
            ctx->SetS32(2, 4980736);
            if (!b5)
            {
                ctx->SetU64(31, 3114376);
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124))))));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
        }
        ctx->SetU64(3, (ctx->GetU64(18) & 1ul));
        // 4980736 - 2192 = 4978544 replaces the value stored at offset 132 on entry, on every
        // path.
        ctx->SetS32(2, (ctx->GetS32(2) + -2192));
        bool b6 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 132)), ctx->GetU32(2));
        // sub_003C0480 runs only when bit 0 of the entry flag word is set, with the object address
        // as its argument.
        if (!b6)
        {
            ctx->SetU64(31, 3114404);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        // Restores the saved registers and frame; the return then goes through the dispatcher with
        // the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
