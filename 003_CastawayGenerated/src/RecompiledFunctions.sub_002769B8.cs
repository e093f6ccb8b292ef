/*
 * Runs a guest routine on the shared CpuContext and ram. It reserves a 144-byte stack frame, saves
 * registers 16–19 and 31, and asks sub_0047CA6C for a count based on the second argument. A
 * nonzero count, capped at 63, sizes a copy of that argument into the frame's first 64 bytes; two
 * sub_0047CBB0 checks against fixed addresses decide whether sub_0047C954 also runs before a list
 * is read from the word at offset 136 of the first argument. The list is walked with sub_0047C808,
 * and on a zero result the matching node is moved to the front and the handler word at offset 12
 * of its entry is called indirectly; otherwise sub_0047E0A8 runs and register 2 is zeroed. Every
 * path past the entry check restores the saved registers and frame before OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002769B8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry, return before any frame or register is touched,
        // so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x002769B8u, ctx, ram))
            return;
        // Frame layout: bytes 0–63 hold the copy buffer, 64 holds register 31, and 80/96/112/128
        // hold registers 19/18/17/16 as full 128-bit values.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // Each register 31 value is this routine's start plus the call-site offset (0x2769B8 +
        // 0x28 = 2583008), as a real call would set it.
        ctx->SetU64(31, 2583008UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // Register 2 from sub_0047CA6C becomes the count in register 17, and register 2 stays 0 if
        // the count is zero.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool dispatched = false;
        bool hasLength = !(ctx->GetU64(17) == ctx->GetU64(0));
        // 63 is the clamp used when the count is 64 or more, and the later check for that case
        // compares against it.
        ctx->SetS32(16, 63);
        if (!hasLength)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Example: a count of 100 gives register 2 = 0, so register 17 becomes 63 and 64 bytes
            // are copied; a count of 10 copies 11 bytes.
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 64L ? 1 : 0));
            if ((ctx->GetU64(2) == 0UL)) { ctx->SetU64(17, ctx->GetU64(16)); }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2583052UL);
            ctx->SetS32(6, ctx->GetS32(17) + 1);
            sub_0047CD78(ctx, ram);
            // If the count ends up as 63, write a zero byte into the last buffer slot at offset
            // 63.
            if ((ctx->GetU64(17) == ctx->GetU64(16))) { Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 63, (byte)(ctx->GetU32(0))); }
            // Register 16 is reused here as a fixed address (0x4C0000 + 256), passed with a count
            // of 3 to sub_0047CBB0.
            ctx->SetS32(2, 4980736);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(2) + 256);
            ctx->SetS32(6, 3);
            ctx->SetU64(31, 2583084UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CBB0(ctx, ram);
            // A zero result sends the buffer and that address to sub_0047C954; a nonzero one leads
            // to a second check, with 5 against 0x4C0000 − 40.
            bool differs = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4980736);
            if (!differs)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2583104UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                // Every branch ends with register 17 holding the word at offset 136 of the first
                // argument, used as a list header: word 0 is the head and word 4 is the tail.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+136)));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(2) + -40);
                ctx->SetS32(6, 5);
                ctx->SetU64(31, 2583132UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047CBB0(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+136)));
                } else {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2583152UL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+136)));
                }
            }
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            {
                bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 18 now points at the stack buffer, not the first argument; it is the
                // second argument to each sub_0047C808 call and the first to sub_0047E0A8.
                ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                if (!listEmpty) {
                    // Nodes link back at offset 0 and forward at offset 4; offset 8 is passed for
                    // matching and offset 12 names an entry.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8)));
                    while (true) {
                        ctx->SetU64(31, 2583184UL);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0047C808(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            // A nonzero match result advances to the next node; the loop ends when
                            // that link is zero.
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4)));
                        } else {
                            // A zero result means a match: a node already at the head is used in
                            // place, and any other node is unlinked and moved to the front.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            if (ctx->GetU64(16) == ctx->GetU64(2)) {
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+12)));
                            } else {
                                // A node that is not the tail has its successor's back link
                                // bypassed; the tail instead makes its predecessor the new tail.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4)));
                                if (!(ctx->GetU64(16) == ctx->GetU64(2))) {
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4)));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                } else {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                                }
                                // Reattach the node ahead of the old head, with a zero back link,
                                // and record it as the new head.
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(16));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+12)));
                            }
                            // The entry's word at offset 12 is the handler, called with the entry
                            // in register 4 and the original second argument in register 5.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+12)));
                            {
                                uint handler = ctx->GetU32(2);
                                ctx->SetU64(31, 2583288UL);
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                            }
                            // Register 2 is left as the handler set it, and register 16 is
                            // restored here, so the shared restore below skips it.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                            dispatched = true;
                            break;
                        }
                        if ((ctx->GetU64(16) == ctx->GetU64(0))) { break; }
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8)));
                    }
                }
            }
            // When no node matches or the list is empty, the buffer and a fixed address are passed
            // to sub_0047E0A8, and register 2 is set to 0.
            if (!dispatched)
            {
                ctx->SetS32(5, 4980736);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2583320UL);
                ctx->SetS32(5, ctx->GetS32(5) + -1216);
                sub_0047E0A8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        if (!dispatched)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        }
        // Reload the remaining saved registers and return address, then free the 144-byte frame,
        // in the reverse of the prologue.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
