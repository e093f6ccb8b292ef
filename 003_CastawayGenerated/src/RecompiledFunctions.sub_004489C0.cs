/*
 * Walks a linked list of items found through a fixed address, between calls to sub_003DCA98 and
 * sub_003DCB78 that get the same address, with slot 29 as the stack pointer and slot 31 as the
 * return address. Each item whose signed 16-bit field at +12 is positive is either passed to
 * sub_004128D0, when its word at +4 is nonzero, or has that field incremented. Its pointer is then
 * added to a three-word record at sp+0 (start, end, limit), which sub_0044DCC8 first receives
 * along with the node count. Every collected item then gets this function's arguments through its
 * type table, and a last pass undoes the first step: sub_0040DFA0, or a decrement that calls the
 * table's +12 entry at zero. Calls through a shared object's table at +16/+20 and +24/+28 come
 * before and after the collection.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_004489C0(CpuContext* ctx, byte* ram)
    {
        // A true result returns before slot 29 is lowered, so no frame is built and none is torn
        // down.
        if (RuntimeDispatcher.CheckEntry(0x004489C0, ctx, ram)) return;
        // Reserves a 160-byte frame. Words at sp+0, sp+4 and sp+8 are locals, and sp+32 to sp+144
        // hold the saved slots that the final block restores from the same offsets.
        ctx->SetS32(29, (ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        // Adding slot 0 acts as a plain copy. Arguments in slots 4, 5 and 6 move to slots 18, 19
        // and 17, and the float in slot 12 moves to slot 20, so they survive the calls below.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        ctx->SetS32(4, 5832704);
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetFpuBits(20));
        ctx->SetS32(5, -65536);
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        ctx->SetS32(4, (ctx->GetS32(4) + -6384));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(4491788ul));
        // -65536 sign-extends to all ones in the upper 48 bits, and OR-ing 65535 fills the low 16,
        // giving -1 in slot 5.
        ctx->SetU64(5, (ctx->GetU64(5) | 65535ul));
        sub_003DCA98(ctx, ram);
        ctx->SetS32(16, 5963776);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294935312u))));
        ctx->SetU64(20, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(16, (ctx->GetS32(16) + -31984));
        ctx->SetS32(5, -65536);
        // A signed 16-bit value at +16 of the object's table is added to the object address. The
        // adjusted pointer becomes the first argument of the function whose address is at +20.
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)))));
        ctx->SetU64(5, (ctx->GetU64(5) | 65535ul));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u))));
        uint tmp0 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4491828ul));
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(16)));
        RuntimeDispatcher.CallIndirect(tmp0, ctx, ram);
        ctx->SetS32(3, 5963776);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 4294935304 wraps to -31992. The word read is the head node, and each node keeps its next
        // pointer at +8.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294935304u))));
        ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The three record words are zeroed first, so an empty list leaves start, end and limit at
        // 0.
        bool cond0 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
        if (!cond0) {
            bool cond1;
            do {
                // Counts the nodes into slot 5. For example, three linked nodes give 3, and a null
                // head skips the loop and leaves 0.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u))));
                cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
            }
            while (cond1);
        }
        ctx->SetU64(31, (ulong)(4491896ul));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        // Receives the record address in slot 4 and the node count in slot 5.
        sub_0044DCC8(ctx, ram);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294935304u))));
        bool cond2 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294935312u))));
        if (!cond2) {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true) {
                ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 12u)))));
                // Items whose +12 field is zero or negative are skipped. They are not added to the
                // record.
                if (ctx->GetS64(2) <= 0L) {
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                }
                else {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u))));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                        ctx->SetU64(31, (ulong)(4491944ul));
                        sub_004128D0(ctx, ram);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                    }
                    else {
                        // The field is read unsigned, incremented and written back as 16 bits, so
                        // 65535 would wrap to 0.
                        ctx->SetZ32(2, ((uint)((ushort)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 12u))))));
                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 12u), (ushort)(ctx->GetU32(2)));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
                    // Unsigned test of end against limit. For example, end 0x1000 and limit 0x1008
                    // gives 1, so the item is stored at 0x1000 and end becomes 0x1004.
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul));
                    bool cond3 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(5) + 4));
                    if (!cond3) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                    }
                    else {
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(4492012ul));
                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // When end has reached limit, receives the record, the current end and the
                        // node address, rather than the item itself.
                        sub_0044DDE8(ctx, ram);
                    }
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                }
                // A null next pointer ends the walk. Otherwise the next node's item is loaded
                // before the loop top reads its +12 field.
                if (ctx->GetU64(16) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294935312u))));
        }
        ctx->SetS32(5, (ctx->GetS32(20) + -31984));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u))));
        uint tmp3 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4492048ul));
        // The second table call uses offsets +24 and +28 on the same object and the same
        // adjusted-self scheme.
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
        RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
        ctx->SetU64(31, (ulong)(4492056ul));
        ctx->SetS32(4, (ctx->GetS32(21) + -6384));
        sub_003DCB78(ctx, ram);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
        // start equal to end means nothing was collected, and the forwarding loop is skipped.
        bool cond4 = (ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
        if (!cond4) {
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true) {
                // The saved arguments are reloaded on every pass because each indirect call may
                // change slots 4 to 7 and float slot 12. They shift up by one register, so the
                // item's adjusted pointer can lead.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
                ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                // Each item's first word points to its table. The signed 16-bit value at +136
                // adjusts the item pointer, and +140 holds the function called.
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 136u)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 140u))));
                uint tmp4 = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)(4492120ul));
                ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp4, ctx, ram);
                // End is reread from sp+4 after each call rather than kept in a slot.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                if (ctx->GetU64(16) == ctx->GetU64(2)) {
                    break;
                }
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
        }
        bool cond5 = (ctx->GetU64(16) == ctx->GetU64(5));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
        if (!cond5) {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true) {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u))));
                // Mirrors the first walk. Items given to sub_004128D0 go to sub_0040DFA0, with the
                // item in slot 5 and 1 in slot 6.
                if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    ctx->SetU64(31, (ulong)(4492172ul));
                    ctx->SetS32(6, 1);
                    sub_0040DFA0(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                }
                else {
                    ctx->SetZ32(2, ((uint)((ushort)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 12u))))));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 12u), (ushort)(ctx->GetU32(2)));
                    // The decremented field is reread signed. Only when it reaches exactly zero is
                    // the table's +12 function called, with the pointer adjusted by the value at
                    // +8.
                    ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 12u)))));
                    if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                    }
                    else {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u))));
                        uint tmp6 = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)(4492224ul));
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tmp6, ctx, ram);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                    }
                }
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                // This pass visits the same start-to-end range in the same order as the forwarding
                // loop.
                if (ctx->GetU64(16) == ctx->GetU64(5)) {
                    break;
                }
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
        }
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul));
        bool cond6 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!cond6) {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            while (true) {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
        }
        // A nonzero start word is passed to sub_003C0540. A record left at zero skips the call.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        bool cond7 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        if (!cond7) {
            ctx->SetU64(31, (ulong)(4492308ul));
            sub_003C0540(ctx, ram);
            // Slot 16 is reloaded after the call as well, so both paths leave the saved value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 160));
        // Slot 31 was restored from sp+32 two lines earlier, so control returns to the caller's
        // saved address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
