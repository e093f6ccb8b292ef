/*
 * Emulates a PS2 routine that reads the word at offset 180 of the structure in register 4. If that
 * word is below 10, it is used as an index into a ten-entry table of code addresses in emulated
 * RAM. Each of the ten listed targets calls sub_0034A8F8 with 5308416 + 19760 as first argument
 * and 5046272 plus its own offset as second, then reloads the return address. An index of 10 or
 * more sets register 2 to 0 instead. Unknown targets go to RuntimeDispatcher; other paths release
 * the 16-byte frame and report through OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 address: 0x00297A18
    /// </summary>
    public static unsafe void sub_00297A18(CpuContext* ctx, byte* ram)
    {
        // CheckEntry runs before any state change; a true result skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x00297A18, ctx, ram)) return;

        // Only the return address is saved, at the stack pointer, and every path reloads it from
        // there.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180));
        // The compare is unsigned, so negative stored values sign-extend to huge numbers and count
        // as out of range.
        ctx->SetU64(2, ctx->GetU64(3) < (ulong)10 ? 1UL : 0UL);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 gets 5046272 on both branches. In range it becomes the table base; out of
        // range it is overwritten with zero.
        ctx->SetS32(2, 5046272);
        if (!outOfRange)
        {
            // Entries are four bytes at 5046272 - 25568 = 5020704, so index 3 reads the word at
            // 5020716.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -25568);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            switch (target)
            {
                // Cases differ only in return address and in the offset added to register 5, from
                // -25784 up to -25592. Register 2 is not set after the call, so it keeps whatever
                // sub_0034A8F8 leaves there.
                case 0x00297A48:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297A5C);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25784);
                    sub_0034A8F8(ctx, ram);
                    // Register 31 is reloaded because the return address written before the call
                    // replaced the caller's value.
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297A64:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297A78);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25768);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297A80:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297A94);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25744);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297A9C:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297AB0);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25728);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297AB8:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297ACC);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25712);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297AD4:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297AE8);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25696);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297AF0:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297B04);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25672);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297B0C:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297B20);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25648);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297B28:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297B3C);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25624);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                case 0x00297B44:
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 0x00297B58);// jal
                    ctx->SetS32(5, ctx->GetS32(5) + -25592);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    break;
                // Table words that match no case go to the dispatcher, and the method returns
                // without releasing the frame.
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
        }
        else
        {
            // An index of 10 or more returns 0 in register 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        // Releases the 16-byte frame; OnReturn receives the reloaded return address.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
