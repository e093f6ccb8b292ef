/*
 * Takes an object address in register 4 and a flag word in register 5, and writes one pointer
 * value to the object's offset 132. When the object's first word is nonzero, it passes the words
 * at offsets 4 to 36 to helper routines: some are called unconditionally and the rest only when a
 * word or sub-block is nonzero. The second argument is a sub-block at offsets 40 to 104 or the
 * word at offset 124. It then writes a second value to offset 132 and, if bit 0 of the flags is
 * set, calls sub_003C0480 with the object. Registers 16, 17 and 31 are saved in a 48-byte stack
 * frame first and restored before the return hand-off, so the callees may change them.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002F8A00(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped
        // before any frame is built or register saved.
        if (RuntimeDispatcher.CheckEntry(0x002F8A00u, ctx, ram)) return;
        // Opens a 48-byte frame: register 17 goes to sp+16, register 16 to sp+32 (both as 128-bit
        // values), and register 31 to sp.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 5046272 + 24824 = 5071096 is the first value written to offset 132, and a second value
        // replaces it near the end.
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 24824);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 16 holds the object address and register 17 the flags for the rest of the
        // function, because registers 4 and 5 are overwritten before each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // A nonzero word at 5308416 + 19460 triggers sub_002A0268 with a zero argument before the
        // object is examined.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19460u));
        var b0a0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b0a0)
        {
            // Register 31 is set to the address after the call, as a MIPS jump-and-link would, so
            // that callees and OnReturn see a return address.
            ctx->SetU64(31, 0x002F8A38ul);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002A0268(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // A zero first word skips the whole handle sequence and goes straight to the flag test.
        var b0b8 = ctx->GetU64(2) == ctx->GetU64(0);
        // This is loaded before the branch so that register 2 holds this value on both paths when
        // the final pointer is built.
        ctx->SetS32(2, 4980736);
        if (!b0b8)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x002F8A50ul);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 0x002F8A5Cul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x002F8A68ul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // The sub-block at offset 88 counts as set when its word at +8 is nonzero, or failing
            // that its word at +0. For example, +8 = 0 and +0 = 5 makes register 4 equal 1; if
            // both words are zero it stays 0.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            var b02f8 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 5 carries the sub-block address as the second argument to sub_002807D8.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (b02f8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            }
            if (!b02f8 || ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            var b032c = ctx->GetU64(4) == ctx->GetU64(0);
            // This is prepared before the call and reloaded after it, because the callee may
            // change register 3.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!b032c)
            {
                ctx->SetU64(31, 0x002F8A9Cul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // The same two-word test is applied to the sub-block at offset 104, which goes with
            // the word at offset 20 to sub_0027C518.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            var b03a8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (b03a8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
            }
            if (!b03a8 || ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 0x002F8AD0ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            // Each of the words at offsets 24, 28, 32 and 36 is tested in turn. A nonzero one is
            // passed with the word at offset 124 to its own routine, and the next word is loaded
            // only after that call returns.
            var b0404 = ctx->GetU64(4) == ctx->GetU64(0);
            if (b0404)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            else
            {
                ctx->SetU64(31, 0x002F8AE4ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            var b0430 = ctx->GetU64(4) == ctx->GetU64(0);
            if (b0430)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            else
            {
                ctx->SetU64(31, 0x002F8AF8ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            var b045c = ctx->GetU64(4) == ctx->GetU64(0);
            if (b045c)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            else
            {
                ctx->SetU64(31, 0x002F8B0Cul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            var b0484 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!b0484)
            {
                ctx->SetU64(31, 0x002F8B20ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027B058(ctx, ram);
                // Register 2 is reloaded because the callee may overwrite it.
                ctx->SetS32(2, 4980736);
            }
        }
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        // 4980736 - 2192 = 4978544 is written to offset 132 whether or not the handle sequence
        // ran.
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        var b0a88 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        if (!b0a88)
        {
            ctx->SetU64(31, 0x002F8B3Cul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16, 17 and 31 from the frame and releases the frame before register
        // 31 is handed to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
