/*
 * Maps a small integer code, read from offset 156 of the object passed in register 4, to a second
 * code through a 31-entry jump table, and writes that second code to the word that register 5
 * points to. Stored codes 12 to 42 are looked up. Register 2 returns 1 when a code was written and
 * 0 when the code is out of range or lands on the entry that maps to nothing. One case first
 * checks a pointer at offset 136 and calls two helpers before deciding. When the table yields an
 * address not in the switch, control goes to the dispatcher instead. Registers 16, 17 and 31 go in
 * a 48-byte stack frame and are restored before the normal return.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002910A0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the function returns at once, touching
        // neither the stack nor the output word.
        if (RuntimeDispatcher.CheckEntry(0x002910A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 0 always reads zero on this MIPS CPU, so adding it is a plain copy; the object
        // pointer moves to register 6 because register 4 is reused for the table entry.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // Register 16 is callee-saved, so the output pointer survives the helper calls in the
        // pointer case; this is why it was spilled above.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Subtracting 12 and then doing an unsigned compare against 31 accepts only stored values
        // 12 through 42; a smaller value such as 10 becomes -2, reads as a huge unsigned number,
        // and fails.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156U));
        ctx->SetS32(3, ctx->GetS32(3) + -12);
        ctx->SetU64(2, ctx->GetU64(3) < 31UL ? 1UL : 0UL);
        var t0 = ctx->GetU64(2) == ctx->GetU64(0);
        // The default result is 1; only the out-of-range path and the paths into L14 clear it.
        ctx->SetS32(17, 1);
        if (!t0)
        {
            // The table base is 0x4C0000 + 0x7840 = 0x4C7840, and the index is scaled by 4 bytes
            // per entry: stored value 15 gives index 3, offset 12, entry 0x4C784C.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(2 & 31)));
            ctx->SetS32(2, ctx->GetS32(2) + 30784);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The loaded entry is a code address; each known address becomes a local label, and
            // any other address is passed to the dispatcher as an indirect jump.
            switch (ctx->GetU32(4))
            {
                case 0x002910E8U: goto L1;
                case 0x002910F4U: goto L2;
                case 0x00291100U: goto L3;
                case 0x00291130U: goto L4;
                case 0x0029113CU: goto L5;
                case 0x00291148U: goto L6;
                case 0x00291150U: goto L9;
                case 0x0029115CU: goto L10;
                case 0x00291168U: goto L11;
                case 0x00291174U: goto L12;
                case 0x00291180U: goto L13;
                case 0x0029118CU: goto L14;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            L1:
            ctx->SetS32(2, 13);
            var b1 = true;
            // Each case stores its code through the output pointer and then jumps to the common
            // exit; the store comes before the jump, so it always happens.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b1) goto L16;
            L2:
            ctx->SetS32(2, 26);
            var b2 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b2) goto L16;
            L3:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 136U));
            var t1 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!t1)
            {
                ctx->SetU64(31, 0x00291114UL);
                // sub_00142EE8 receives the pointer in register 4. Its result plus 136, with
                // register 5 zero, feeds sub_001249A0, and the second call's register 2 decides
                // the outcome.
                sub_00142EE8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(2) + 136);
                ctx->SetU64(31, 0x00291120UL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249A0(ctx, ram);
            }
            var t2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 19);
            // 19 is loaded before the test, but L14 replaces the result with 0, so 19 is stored
            // only when the helper returned nonzero.
            if (t2) goto L14;
            var b3 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b3) goto L16;
            L4:
            ctx->SetS32(2, 27);
            var b4 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b4) goto L16;
            L5:
            ctx->SetS32(2, 30);
            var b5 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b5) goto L16;
            L6:
            var b6 = true;
            // This case stores zero from register 0 as the code, yet still returns 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            if (b6) goto L16;
            L9:
            ctx->SetS32(2, 6);
            var b7 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b7) goto L16;
            L10:
            ctx->SetS32(2, 10);
            var b8 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b8) goto L16;
            L11:
            ctx->SetS32(2, 32);
            var b9 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b9) goto L16;
            L12:
            ctx->SetS32(2, 37);
            var b10 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b10) goto L16;
            L13:
            ctx->SetS32(2, 35);
            var b11 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (b11) goto L16;
        }
        // Reached by out-of-range codes, the null or zero-result pointer case, and the table entry
        // for this label; the result is cleared.
        L14:
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        L16:
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
