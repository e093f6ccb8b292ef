/*
 * Acts on a state word at +112 of the record reached through the argument's +8 word, using an
 * array of entry pointers whose begin and end come from a header found through a global near
 * 5308416. Each scan walks the array and stops at the first entry whose +28 word equals one tag
 * constant. State 2 or 1 stores 1 or 2 into a neighbouring global, clears the found entry's +36
 * word and resets the state to 0. Any other state consumes a pending global value: a nonzero value
 * below 3 is copied to another global and the found entry's +36 word set to 1, and only for 1 or 2
 * is sub_0026EE10 then called with that value. The argument stays in register 7 throughout.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0026A490(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher returns before the 16-byte frame is made.
        if (RuntimeDispatcher.CheckEntry(0x0026A490U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 7 keeps the argument because registers 4 to 6 are reused as scan cursors and
        // call arguments below.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112U));
        {
            // State 0 clears the argument's +28 word and goes to the pending-value check; state 2
            // falls through; any other state goes to label_160 with 1 in register 2 for its next
            // compare.
            var cond = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(6, 2);
            if (!cond)
            {
                var cond97 = (1 != 0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 28U, ctx->GetU32(0)); // sw r0, 0x1c(r7)
                if (cond97) goto label_54;
            }
        }

        {
            var cond = !(ctx->GetU64(3) == ctx->GetU64(6));
            ctx->SetS32(2, 1);
            if (cond) goto label_160;
        }

        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, 5308416);
        // The large constant wraps the 32-bit addition, so this reads a word below the 5308416
        // base; it points to a header whose first two words are the array's begin and end. The
        // words 4, 8 and 12 bytes above it are the globals written further down.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504U));
        ctx->SetS32(3, 1);
        ctx->SetS32(6, 1397293056);
        // State 2 stores 1 into the word 4 bytes above the header pointer; the state 1 path stores
        // 2 there instead.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294944508U, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        {
            var cond200 = (ctx->GetU64(5) == ctx->GetU64(2));
            // ORing in the low half completes the 32-bit tag that each entry's +28 word is
            // compared against.
            ctx->SetU64(6, ctx->GetU64(6) | 19795UL);
            // An empty array, with begin equal to end, skips the scan.
            if (cond200) goto label_330;
        }

        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0U));
        // Register 5 walks the array and register 3 holds the current entry; the tag is tested
        // before the end check, so the last entry is still tested. Example: with three entries,
        // the cursor reaches end after the third test and the loop breaks with no match.
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
            {
                var cond208 = (ctx->GetU64(2) == ctx->GetU64(6));
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                if (cond208) goto label_5b0;
            }

            if (ctx->GetU64(5) == ctx->GetU64(4)) break;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0U));
        }

        {
            var cond186 = (1 != 0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (cond186) goto label_334;
        }

    label_5b0:
        {
            var cond126 = (1 != 0);
            // On a match, register 2 takes the matching entry, whose +36 word is cleared at
            // label_334.
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (cond126) goto label_334;
        }

    label_160:
        {
            // Only state 1 reaches the scan below; other states go to label_64, with register 8
            // already holding the base that check needs.
            var cond = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(8, 5308416);
            if (cond) goto label_64;
        }

        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504U));
        ctx->SetS32(5, 1397293056);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944508U, ctx->GetU32(6));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        {
            var cond130 = (ctx->GetU64(4) == ctx->GetU64(2));
            // This scan works like the state 2 one: a match goes to label_5b0, and no match falls
            // to label_330.
            ctx->SetU64(5, ctx->GetU64(5) | 19795UL);
            if (!cond130)
            {
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
                    {
                        var cond138 = (ctx->GetU64(2) == ctx->GetU64(5));
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                        if (cond138) goto label_5b0;
                    }

                    if (ctx->GetU64(4) == ctx->GetU64(6)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
                }
            }
        }

    label_330:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    label_334:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36U, ctx->GetU32(0)); // sw r0, 0x24(r2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8U));
        {
            var cond142 = (1 != 0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112U, ctx->GetU32(0)); // sw r0, 0x70(r2)
            if (cond142) goto return_epilogue;
        }

    label_40:
        {
            var cond118 = (1 != 0);
            // A match in the pending-value scan moves the entry into register 3 for the +36 store
            // at label_1a0.
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            if (cond118) goto label_1a0;
        }

    label_54:
        ctx->SetS32(8, 5308416);
    label_64:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294944512U));
        {
            var cond = (ctx->GetU64(6) == ctx->GetU64(0));
            // The compare is signed, so a nonzero value goes on only when it is below 3; for
            // example, 3 or 4 returns at once.
            ctx->SetU64(2, (ctx->GetS64(6) < 3L) ? 1UL : 0UL);
            if (cond) goto return_epilogue;
        }

        {
            var cond200 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (cond200) goto return_epilogue;
        }

        ctx->SetS32(4, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504U));
        ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 1397293056);
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
        ctx->SetU64(5, ctx->GetU64(5) | 19795UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The pending value is copied to the word 12 bytes above the header pointer and the
        // pending word is cleared, so each pending value is handled once.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294944516U, ctx->GetU32(6));
        {
            var cond116 = (ctx->GetU64(3) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294944512U, ctx->GetU32(0));
            if (!cond116)
            {
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28U));
                    {
                        var cond124 = (ctx->GetU64(2) == ctx->GetU64(5));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        if (cond124) goto label_40;
                    }

                    if (ctx->GetU64(3) == ctx->GetU64(6)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                }
            }
        }

        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));

    label_1a0:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4294944516U));
        ctx->SetS32(2, 1);
        {
            var cond = (ctx->GetU64(4) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36U, ctx->GetU32(2)); // sw r2, 0x24(r3)
            if (!cond)
            {
                ctx->SetS32(2, 2);
                var cond144 = (ctx->GetU64(4) == ctx->GetU64(2));
                // The saved return address is reloaded before the branch because label_1c8 pops
                // the frame without reloading it.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                if (cond144) goto label_284;
                goto label_1c8;
            }
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8U));
        ctx->SetU64(31, 0x0026A61CUL);
        ctx->SetS32(5, 1);
        sub_0026EE10(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        goto label_1c8;

    label_538:
        {
            var cond150 = (1 != 0);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (cond150) goto label_2b0;
        }

    label_284:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294944504U));
        ctx->SetS32(5, 1397293056);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
        {
            var cond130 = (ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetU64(5, ctx->GetU64(5) | 19795UL);
            if (!cond130)
            {
                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28U));
                    {
                        var cond138 = (ctx->GetU64(2) == ctx->GetU64(5));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        if (cond138) goto label_538;
                    }

                    if (ctx->GetU64(3) == ctx->GetU64(6)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                }
            }
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

    label_2b0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36U, ctx->GetU32(0));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x0026A67CUL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8U));
        sub_0026EE10(ctx, ram);

    return_epilogue:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

    label_1c8:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
