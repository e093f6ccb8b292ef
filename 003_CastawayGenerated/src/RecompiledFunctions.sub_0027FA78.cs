/*
 * Runs a fixed sequence of calls on the object at register 4 and ends with an optional call on the
 * object itself. It first stores one address constant into the word at +132. If the word at +0 is
 * non-zero, it calls three routines unconditionally and up to six more, each only when the field
 * or block it is given holds a non-zero word. It then stores a second constant at +132 and, when
 * bit 0 of the second argument is set, passes the object to sub_003C0480. Registers 16 and 17
 * carry the object and that argument across the calls and are saved as full 128-bit values.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027FA78.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027FA78(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027FA78, ctx, ram)) return;

        // Variable type: v128
        var saved_S0 = ctx->GetVec(16);
        // Variable type: v128
        var saved_S1 = ctx->GetVec(17);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 76 << 16);
        // Store v128 to sp + 32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, saved_S0);
        // Register 2 is now 0x004C5370 (0x004C0000 + 21360); it is stored at +132 before any call,
        // so every callee below sees it.
        ctx->SetS32(2, ctx->GetS32(2) + 21360);
        // Store v128 to sp + 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, saved_S1);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty)
        {
            // These three calls take the fields at +4, +8 and +12 as first argument and the
            // object's addresses +40, +56 and +72 as second. They run whenever the word at +0 is
            // non-zero, whatever those fields hold.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, 0x0027FAB0);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(31, 0x0027FABC);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetU64(31, 0x0027FAC8);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);

            // Register 4 becomes 1 if either the word at +96 or the word at +88 is non-zero, and
            // register 5 keeps the address +88 as the second argument for sub_002807D8.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hasEntry)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (hasEntry)
            {
                ctx->SetS32(4, 1);
            }

            bool skipUpdate = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!skipUpdate)
            {
                ctx->SetU64(31, 0x0027FAFC);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                sub_002807D8(ctx, ram);
                // Register 3 is caller-saved under the MIPS convention, so it is set again after
                // the call.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }

            // The same two-word test is applied to the block at +104; if either word is non-zero,
            // sub_0027C518 gets the field at +20 and the block address.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hasEntry)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (hasEntry)
            {
                ctx->SetS32(4, 1);
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            else
            {
                ctx->SetU64(31, 0x0027FB30);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }

            // From here, each field at +24, +28, +32 and +36 is its own condition: a non-zero
            // field is passed with the word at +124 as second argument, and a zero field skips its
            // call.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            else
            {
                ctx->SetU64(31, 0x0027FB44);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            else
            {
                ctx->SetU64(31, 0x0027FB58);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            else
            {
                ctx->SetU64(31, 0x0027FB6C);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }

            bool skipLast = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 76 << 16);
            if (!skipLast)
            {
                ctx->SetU64(31, 0x0027FB80);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027B058(ctx, ram);
            }
        }
        ctx->SetS32(2, 76 << 16);

        // Register 17 still holds the caller's second argument, and only bit 0 is tested, so a
        // value of 2 skips the final call and 3 makes it.
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        // 0x004C0000 - 2192 gives 0x004BF770, which replaces the earlier +132 value once all the
        // calls above have finished.
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x0027FB9C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The object itself, not one of its fields, goes to sub_003C0480, and only after the
            // new +132 value is stored.
            sub_003C0480(ctx, ram);
        }

        // Restore v128 from sp + 32
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // Restore v128 from sp + 16
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Registers 16, 17 and 31 come back from the 48-byte frame, so the caller's values survive
        // all the calls above.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
