/*
 * Updates guest state in RAM for the object whose address arrives in register 4; register 17 keeps
 * that address throughout. Register 29 serves as the stack pointer and 31 as the return address,
 * and registers 4 and 5 pass arguments to the helpers. A mode word at +140 of the block at 5308416
 * + 19376 picks one of two paths. When it is non-zero, a start-up sequence of helper calls runs.
 * When it is zero, a countdown runs, or a tag search over a pointer list whose match is handed to
 * sub_0026EE78. Past the entry check, every path restores registers 16–18 and 31 from a 64-byte
 * frame, and register 2 ends as 0 except on the one exit described at the +20 check.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00268970(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry as handled, the function returns before any
            // frame is built, so nothing needs unwinding.
            if (RuntimeDispatcher.CheckEntry(0x268970, ctx, ram)) { return; }
            // The frame slots at +48, +32, +16 and +0 hold registers 16, 17, 18 and 31, and the
            // epilogue reads them back after the nested calls.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetS32(16, ctx->GetS32(3) + 19376);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
            // Register 17 receives the incoming argument here, and a zero mode word skips the
            // start-up branch.
            bool stateIdle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (stateIdle) goto L_002689F4;
            // Before each call, register 31 is loaded with the address just past the call site, as
            // a call instruction would; the caller's value is already saved in the frame.
            ctx->SetU64(31, 2525600);
            sub_002704F8(ctx, ram);
            bool ready = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4784128);
            // A zero result from sub_002704F8 switches to the block at 5308416 + 19760. Its +1164
            // word is cleared, the object's +28 word gets the 1 held in register 2, and two
            // helpers run before 0 is returned.
            if (!ready)
            {
                ctx->SetS32(16, 5308416);
                ctx->SetS32(2, 1);
                ctx->SetS32(16, ctx->GetS32(16) + 19760);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1164, ctx->GetU32(0));
                ctx->SetU64(31, 2525636);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(2));
                sub_002704A8(ctx, ram);
                ctx->SetU64(31, 2525644);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456));
                sub_00463AF0(ctx, ram);
                // The flag is the constant 1, so the jump is always taken; the line before it
                // still runs first and leaves 0 in register 2.
                int b_27B3FC = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b_27B3FC != 0) goto L_00268A10;
            }
            ctx->SetU64(31, 2525660);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500));
            sub_00270428(ctx, ram);
            bool notFinished = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (notFinished) goto L_00268A10;
            // Once sub_00270428 reports success, the object goes to sub_00268898, +140 is reset to
            // 0 and +144 is set to 1, so a later entry skips this branch unless something else
            // changes +140.
            ctx->SetU64(31, 2525676);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00268898(ctx, ram);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
            int b_27B404 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));
            if (b_27B404 != 0) goto L_00268A68;
// Reached only on a match in the first search loop; the matched entry in register 4 becomes
// register 16.
L_002689E4:
            int b_27B408 = 1;
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (b_27B408 != 0) goto L_00268A3C;
L_002689F4:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(18, 1);
            if (flagSet) goto L_00268AA0;
            ctx->SetS32(2, 5308416);
            // 1397293056 supplies the upper bits and 19795 is ORed in below, forming the tag
            // compared with each entry's +28 word.
            ctx->SetS32(5, 1397293056);
            // Adding 4294944504 wraps in 32 bits, which acts as subtracting 22792. The word read
            // there points to a header with a begin pointer at +0 and an end pointer at +4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool listEmpty = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(5, ctx->GetU64(5) | 19795);
            // The loop walks 4-byte pointers from begin to end; if they are equal, nothing is
            // searched and register 16 becomes 0.
            if (!listEmpty)
            {
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
                    bool matched = ctx->GetU64(2) == ctx->GetU64(5);
                    // The cursor advances before the match test, but register 4 still holds the
                    // entry just compared.
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    if (matched) goto L_002689E4;
                    if (ctx->GetU64(3) == ctx->GetU64(6)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
            }
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
L_00268A3C:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2525792);
            ctx->SetS32(5, 18);
            // A non-zero result from sub_0026EE78, called with 18, is stored at +100 of the entry,
            // and the function then returns 0.
            sub_0026EE78(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(2));
                goto L_00268A68;
            }
            int b_27B440 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (b_27B440 != 0) goto L_00268A10;
L_00268AAC:
            int b_27B444 = 1;
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (b_27B444 != 0) goto L_00268BDC;
L_00268AA0:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
            bool timerIdle = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(18));
            if (!timerIdle)
            {
                // The counter at +164 is decremented and stored. A signed result of 3 becomes 2
                // and only +152 is written. A result of 1 becomes 0, which clears +160 and calls
                // sub_0030C698 with the word at +208.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool timeLeft = ctx->GetS64(2) > 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(2));
                if (!timeLeft)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208));
                    ctx->SetU64(31, 2525856);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetU32(0));
                    sub_0030C698(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(18));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            // A zero at +28 of the object goes straight to the +20 check. A zero word at 5308416 +
            // 20924 sends the object to sub_00268898 and returns 0.
            bool noOwner = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (noOwner) goto L_00268B8C;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20924));
            bool noEntry = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (noEntry) goto L_00268B94;
            ctx->SetS32(5, 1397293056);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool ownerListEmpty = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(5, ctx->GetU64(5) | 19795);
            if (!ownerListEmpty)
            {
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
                    bool ownerMatched = ctx->GetU64(2) == ctx->GetU64(5);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    if (ownerMatched) goto L_00268AAC;
                    if (ctx->GetU64(3) == ctx->GetU64(6)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
            }
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
L_00268BDC:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2525960);
            ctx->SetS32(5, 19);
            // The same search ends with a call using 19. Both a zero and a non-zero result reach
            // the +20 check, and only a non-zero result is stored at +100 first.
            sub_0026EE78(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(2));
                goto L_00268B8C;
            }
            int b_27B4EC = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            if (b_27B4EC != 0) goto L_00268BD4;
L_00268B94:
            ctx->SetU64(31, 2525984);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00268898(ctx, ram);
            int b_27B4F4 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (b_27B4F4 != 0) goto L_00268A10;
L_00268B8C:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
L_00268BD4:
            ctx->SetS32(2, 1);
            bool notPending = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (notPending) goto L_00268BF4;
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
            ctx->SetU64(31, 2526024);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
            sub_001E08F8(ctx, ram);
// Shared exits reload the saved registers, add 64 back to the stack pointer, and pass the restored
// return address to the dispatcher.
L_00268A68:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L_00268A10:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
L_00268BF4:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
