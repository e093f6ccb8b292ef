/*
 * Walks a linked list of nodes in emulated PS2 memory. It starts from a pointer word read at
 * 5308416 + 20132 and does nothing when that word is zero. It makes an indirect call through a
 * function word of that object and keeps the result in register 19. It then recurses into the
 * child list at offset 88 and scans the chain linked through offset 92 for a node whose word 0
 * equals that result. A matching node that has a successor is unlinked and reattached at the tail
 * of the chain. Registers 16–19 and 31 are saved in an 80-byte frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_002C3120 (0x2C3120)</summary>
    public static void sub_002C3120(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry reports true, before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x002C3120, ctx, ram)) return;
        // The 80-byte frame holds four 16-byte saves at offsets 64, 48, 32 and 16, and an 8-byte
        // save of register 31 at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
        // Adding register 0 (always zero) copies arguments 5, 6 and 4 into 16, 17 and 18 so they
        // survive the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20132));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(19));
        bool _cond02C31E8 = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        if (!_cond02C31E8)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)80));
            // This sign-extended halfword is added to the object pointer to form the call's
            // argument in register 4.
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));
            { uint _tgt = ctx->GetU32(2);
            // The target is captured before register 4 is overwritten, and register 31 receives
            // the resume address.
            ctx->SetU64(31, 0x002C3164UL);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram); }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)88));
            bool _cond02C3210 = ctx->GetU64(5) == ctx->GetU64(0);
            // The call's result stays in register 19 and is compared with each node's word 0.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            if (!_cond02C3210)
            {
                // The recursive call gets register 5 as the child read at offset 88 and register 6
                // as the current node, so it can rewrite this node's head slot.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002C317CUL);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002C3120(ctx, ram);
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 3 is the found flag and register 4 the predecessor, which stays zero when
            // the match is the first node.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)92));
            bool _cond02C3254 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond02C3254)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)0));
                while (true)
                {
                    // On a match, register 5 stays on the matching node. Example: for A→B→C with B
                    // matching, the first pass sets register 4 to A and register 5 to B, and the
                    // second pass sets the flag.
                    if (ctx->GetU64(2) == ctx->GetU64(19)) { ctx->SetS32(3, 1); goto EXIT_02C3274; }
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)92));
                    EXIT_02C3274:;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)92));
                    // The walk stops on a match or when the current node has no successor; a node
                    // reached with zero at offset 92 is not compared.
                    if (ctx->GetU64(2) == (ulong)0 || ctx->GetU64(3) != (ulong)0)
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)0));
                }
            }
            bool _cond02C327C = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 16 is restored here because the not-found jump skips the restore below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
            if (_cond02C327C)
            {
                goto _lbl02C32E8;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)92));
            // A match that is already last needs no move.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
                goto _lbl02C32EC;
            }
            bool _cond02C3290 = ctx->GetU64(4) == ctx->GetU64(0);
            // With a predecessor, the predecessor's link bypasses the match.
            if (!_cond02C3290)
            {
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)92, ctx->GetU32(3));  goto _lbl02C32B4; }
            }
            // If the match was the first node, whichever of offset 88 or 92 in the node from
            // register 6 points at it takes the successor; if neither does, nothing is written.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)88));
            bool _cond02C329C = ctx->GetU64(2) != ctx->GetU64(5);
            if (!_cond02C329C)
            {
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)88, ctx->GetU32(3));  goto _lbl02C32B4; }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)92));
            bool _cond02C32AC = ctx->GetU64(2) == ctx->GetU64(5);
            if (_cond02C32AC)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)92, ctx->GetU32(3));
            }
            _lbl02C32B4:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)92));
            bool _cond02C32C0 = ctx->GetU64(2) == ctx->GetU64(0);
            // The match's own link still holds its old successor, so this walk reaches the end of
            // the chain.
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
            if (!_cond02C32C0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)92));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)92));
                    if (ctx->GetU64(2) == (ulong)0)
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)92));
                }
            }
            // Appending the match and clearing its link turns the example into A→C→B.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)92, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)92, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        _lbl02C32E8:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        _lbl02C32EC:;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // Register 31 is reloaded, the frame is popped, and control returns through OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
