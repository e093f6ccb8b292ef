/*
 * Walks a linked list of objects twice. It starts from the word at +40 of the first argument and
 * follows each node's word at +184, with the second argument as a filter on each node's word at
 * +224; a filter of zero matches every node. The first pass replaces a zero at +224 with 1 and
 * then calls sub_001CA2F8 and sub_00215D90 for each matching node. When the halfword at +18 of the
 * structure at +232 equals 2, it also makes a table-based call whose nonzero result goes to
 * sub_001DCCF0. The second pass rereads the head and, for each matching node, makes table-based
 * calls through sub_0019ECD0's result and through the node itself.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00222388(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry returns before the frame is built, so no registers are
        // saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00222388u, ctx, ram))
            return;
        // Opens a 112-byte frame: registers 16 through 21 go to offsets 96, 80, 64, 48, 32 and 16
        // and the return address goes to 0, matching the reads in the epilogue.
        ctx->SetS32(29, (ctx->GetS32(29) - 112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // Adding register 0, which reads zero under MIPS rules, copies the argument; register 18
        // keeps it so the list head can be reread after the first pass.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        // A zero head skips the first pass, and the check after it then skips the second pass as
        // well.
        bool condition_226 = ((ctx->GetU64(16) ^ 0u) == 0u);
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!condition_226)
        {
            // The constants sit in saved registers so they survive the calls: 1 is written into
            // empty +224 fields, 2 is compared with the halfword at +18, and register 20 is the
            // base for the load before sub_001CA2F8.
            ctx->SetS32(21, 1);
            ctx->SetS32(20, 5308416);
            ctx->SetS32(19, 2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
            while (true)
            {
                bool condition_227 = ((ctx->GetU64(2) ^ 0u) == 0u);
                if (condition_227)
                {
                    // A zero at +224 becomes 1 before the filter test, so a second argument of 1
                    // also selects nodes that started with zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 224u, ctx->GetU32(21));
                }
                bool condition_228 = ((ctx->GetU64(17) ^ 0u) == 0u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
                bool condition_229 = ((ctx->GetU64(6) ^ ctx->GetU64(17)) == 0u);
                // A node is handled when the filter is zero or equals its +224 word; otherwise the
                // walk moves to the next node.
                if (!condition_228 && !condition_229)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                }
                else
                {
                    // The offset 4294944416 wraps in 32-bit unsigned addition, so the word is read
                    // from below the address in register 20.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416u));
                    ctx->SetU64(31, 0x002223ECu);
                    ctx->SetS32(5, ctx->GetS32(16) + 196);
                    sub_001CA2F8(ctx, ram);
                    // Shifting left and then arithmetically right by 16 sign-extends the low
                    // halfword of the result, so 0xFFFF reaches sub_00215D90 as −1, together with
                    // node+132 and 29.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    ctx->SetS32(6, ctx->GetS32(2) >> 16);
                    ctx->SetU64(31, 0x00222400u);
                    ctx->SetS32(5, 29);
                    sub_00215D90(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u));
                    bool condition_231 = ((ctx->GetU64(2) ^ ctx->GetU64(19)) == 0u);
                    if (!condition_231)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                    }
                    else
                    {
                        // Table-based call: word +80 of the node points to a table whose signed
                        // halfword at +16 is added to the node to form the first argument and
                        // whose word at +20 is the target.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        uint local_16 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00222424u);
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(local_16, ctx, ram);
                        bool condition_232 = ((ctx->GetU64(2) ^ 0u) == 0u);
                        if (condition_232)
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00222434u);
                            // A nonzero return is passed to sub_001DCCF0 as the first argument
                            // before the walk advances.
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_001DCCF0(ctx, ram);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                        }
                    }
                }
                // The pass ends when the +184 link of the current node is zero.
                if ((ctx->GetU64(16) ^ 0u) == 0u)
                {
                    break;
                }
                // The next node's +224 word is loaded for the empty check at the top of the loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
            }
            // The head is reread through the argument because register 16 is zero once the first
            // pass ends.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        }
        bool condition_233 = ((ctx->GetU64(16) ^ 0u) == 0u);
        if (condition_233)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            do
            {
                // A continue inside this do-while goes to the loop condition, so a skipped node
                // still advances and a zero link ends the pass.
                if ((ctx->GetU64(17) ^ 0u) != 0u)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
                    if ((ctx->GetU64(2) ^ ctx->GetU64(17)) != 0u)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                        continue;
                    }
                }
                ctx->SetU64(31, 0x0022246Cu);
                // The object from sub_0019ECD0 is called through its own table: its first word
                // points to a table whose halfword at +112 adjusts the pointer and whose word at
                // +116 is the target, with 7 as the second argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(5, 7);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                uint local_18 = ctx->GetU32(6);
                ctx->SetU64(31, 0x00222484u);
                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(local_18, ctx, ram);
                bool condition_236 = ((ctx->GetU64(2) ^ 0u) == 0u);
                // The result is kept in register 7 as the fourth argument of the next call.
                ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!condition_236)
                {
                    // The second call goes through the node's +80 table, with the adjustment at
                    // +80 and the target at +84. It passes the word at +12 of the node's +236
                    // structure, zero in registers 6 and 8, and the previous result in register 7.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12u));
                    uint local_20 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002224B0u);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(local_20, ctx, ram);
                }
                // Advances along the +184 link whether or not the calls ran.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            } while ((ctx->GetU64(16) ^ 0u) != 0u);
            // Register 16 is restored on both exits from the second pass; the other registers
            // follow, then the frame is released and OnReturn receives the saved return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
