/*
 * Processes a guest object whose address arrives in register 4, with a flag word in register 5. It
 * saves registers 16, 17 and 31 in a 48-byte stack frame and writes a constant into the object's
 * word at offset 132. It then passes the handle at offset 136 to a routine and clears that word.
 * When the word at offset 0 is nonzero, it passes the handles at offsets 4 through 36, together
 * with the embedded blocks at 40, 56, 72, 88 and 104, to their own routines. Finally it writes a
 * second constant at offset 132, calls sub_003C0480 on the object if bit 0 of the flag is set, and
 * restores the saved registers before returning through RuntimeDispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public unsafe static void sub_002F7EA0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the whole body is skipped,
            // including the stack adjustment.
            if (RuntimeDispatcher.CheckEntry(0x2F7EA0, ctx, ram)) return;
            // Register 29 is the stack pointer. The frame holds register 16 at +32, register 17 at
            // +16 and register 31 at +0, and each is reloaded from the same slot before return.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
            // The constant stored at offset 132 is built in two steps: an upper value, then an
            // added offset.
            ctx->SetS32(2, ctx->GetS32(2) + 24952);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
            // Register 16 keeps the object address across every call below, because the callees
            // may change argument registers 4 and 5. Register 17 likewise keeps the flag word for
            // the final test.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132), ctx->GetU32(2));
            // The word at offset 136 is loaded into register 4, so when it is nonzero it is
            // already the first argument to sub_002C4618, which gets 3 as its second argument.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136)));
            var field136IsZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!field136IsZero)
            {
                ctx->SetU64(31, (0x2F7ED4));
                ctx->SetS32(5, 3);
                sub_002C4618(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            var field0IsZero = ctx->GetU64(2) == ctx->GetU64(0);
            // Offset 136 is cleared whether or not the call ran, so a later pass over the same
            // object finds zero there and skips the call.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 136), ctx->GetU32(0));
            // A zero word at offset 0 skips every per-field call and goes straight to the final
            // write at offset 132.
            if (!field0IsZero)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                ctx->SetU64(31, (0x2F7EEC));
                // Each of these three calls gets a handle (offsets 4, 8 and 12) and the address of
                // an embedded block (offsets 40, 56 and 72).
                ctx->SetS32(5, ctx->GetS32(16) + 40);
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
                ctx->SetU64(31, (0x2F7EF8));
                ctx->SetS32(5, ctx->GetS32(16) + 56);
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12)));
                ctx->SetU64(31, (0x2F7F04));
                ctx->SetS32(5, ctx->GetS32(16) + 72);
                sub_0027BB08(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 88);
                // Register 4 becomes a flag. It is set to 1 when the word at offset 96 is nonzero,
                // or failing that the word at offset 88; for example, 0 at 96 and 5 at 88 gives 1.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                var field96NonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!field96NonZero)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 88)));
                }
                if (field96NonZero || ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
                var firstFlagIsZero = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 3 gets the next block address before the call and again after it,
                // because the call may overwrite register 3.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
                if (!firstFlagIsZero)
                {
                    ctx->SetU64(31, (0x2F7F38));
                    // Register 5 still holds the block address set earlier, so sub_002807D8
                    // receives the handle at offset 16 and the block at offset 88.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16)));
                    sub_002807D8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + 104);
                }
                // This repeats the same two-word test for the block at offset 104, checking offset
                // 112 first.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                var field112NonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!field112NonZero)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104)));
                }
                if (field112NonZero || ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    // From here on, each test looks at the handle just loaded into register 4.
                    // When it is nonzero it stays as the first argument, and the word at offset
                    // 124 is passed as the second.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24)));
                }
                else
                {
                    ctx->SetU64(31, (0x2F7F6C));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20)));
                    // sub_0027C518 receives the handle at offset 20 and the block at offset 104
                    // left in register 5.
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24)));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28)));
                }
                else
                {
                    ctx->SetU64(31, (0x2F7F80));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)));
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28)));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                }
                else
                {
                    ctx->SetU64(31, (0x2F7F94));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)));
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36)));
                }
                else
                {
                    ctx->SetU64(31, (0x2F7FA8));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)));
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36)));
                }
                var field36IsZero = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!field36IsZero)
                {
                    ctx->SetU64(31, (0x2F7FBC));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)));
                    sub_0027B058(ctx, ram);
                }
            }
            ctx->SetS32(2, 4980736);
            // Bit 0 of the flag word decides whether the object goes to sub_003C0480 after the
            // write. For example, a flag of 3 calls it and a flag of 2 does not.
            ctx->SetU64(3, ctx->GetU64(17) & 1);
            // Offset 132 receives a second constant, built the same two-step way, before the
            // optional call.
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            var lowBitClear = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132), ctx->GetU32(2));
            if (!lowBitClear)
            {
                ctx->SetU64(31, (0x2F7FD8));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Registers 16, 17 and 31 are reloaded from the frame, and the stack pointer is moved
            // back by 48 before control passes to the saved return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
