/*
 * Walks the array of element pointers running from the word at object+236 to the word at
 * object+240. For each element it calls a handler on each filled slot and on the element itself,
 * then calls sub_00463750 on the range and lowers the stored end by the range's original byte
 * length. r20 keeps the object and r21 the address of the begin/end pair, so the end word is read
 * again on every loop pass. Each indirect call finds its target through a table: the word at
 * table+12 is the address, and the signed halfword at table+8 is added to the pointer passed in
 * r4, with r5 = 3. Registers r16–r21 and r31 live in a 112-byte frame until OnReturn.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002F0AC8(CpuContext* ctx, System.Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3082952u, ctx, ram)) { return; }
        // Frame layout: r16 at +96, r17 at +80, r18 at +64, r19 at +48, r20 at +32 and r21 at +16,
        // all 128-bit, with r31 as 64 bits at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(4, ctx->GetS32(20) + 236);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r3 holds the begin word and r2 the end word; equal words mean an empty range, and the
        // element loop is skipped.
        ctx->SetS32(3, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 236u)));
        ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        System.Boolean listIsEmpty = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(16, ctx->GetS32(20) + 236);
        if (!listIsEmpty)
        {
            // r21 holds object+236 so the end word can be read again at the bottom of each pass.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(18, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            while (true)
            {
                // r19 holds the next cursor (cursor + 4), computed before the slot calls so that
                // it survives them.
                ctx->SetS32(19, ctx->GetS32(3) + 4);
                // Five slots at element+0 through +16: the counter starts at 4, and the loop
                // continues while it is still ≥ 0 after the decrement (3, 2, 1, 0; −1 stops).
                ctx->SetS32(17, 4);
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                System.Boolean moreSlots;
                do
                {
                    ctx->SetS32(6, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    System.Boolean slotIsNull = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!slotIsNull)
                    {
                        // For a nonzero slot p, the table is read from p+16 and its target is
                        // called with r4 = p plus the signed halfword. Register 0 is then stored
                        // into the slot.
                        ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u)));
                        ctx->SetS32(4, unchecked((System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                        ctx->SetS32(3, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                        System.UInt32 slotTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 3083064ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(slotTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    moreSlots = ctx->GetS64(17) >= 0L;
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                } while(moreSlots);
                // Three more slots at element+20, +24 and +28 follow the same pattern, but each
                // slot's table is read from p+12 instead of p+16.
                ctx->SetS32(16, ctx->GetS32(18) + 20);
                ctx->SetS32(17, 2);
                System.Boolean moreExtraSlots;
                do
                {
                    ctx->SetS32(6, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    System.Boolean extraSlotIsNull = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!extraSlotIsNull)
                    {
                        ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u)));
                        ctx->SetS32(4, unchecked((System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                        ctx->SetS32(3, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                        System.UInt32 extraTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 3083120ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(extraTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    moreExtraSlots = ctx->GetS64(17) >= 0L;
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                } while(moreExtraSlots);
                // Only the element's own call, through the table at element+84, is guarded by a
                // nonzero element pointer.
                System.Boolean entryIsNull = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!entryIsNull)
                {
                    ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u)));
                    ctx->SetS32(4, unchecked((System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                    ctx->SetS32(3, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                    System.UInt32 entryTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 3083164ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(entryTarget, ctx, ram);
                }
                // The loop stops when the next cursor equals the freshly read end word; otherwise
                // r18 loads the next element.
                ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u)));
                ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(2)) { break; }
                ctx->SetS32(18, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            }
            // r16 is set back to object+236 because the loop used it as the slot address.
            ctx->SetS32(16, ctx->GetS32(20) + 236);
        }
        // sub_00463750 is called with r4 = begin, r5 = end and r6 from register 0; begin and end
        // stay in r18 and r17 for the length computation.
        ctx->SetS32(18, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 236u)));
        ctx->SetS32(17, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3083208ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        // r3 starts at the call's result and steps by 4 bytes while it is below the current end,
        // the same stepping as the scan in sub_002F07B8; the end word is then read again.
        ctx->SetS32(4, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            System.Boolean scanNext;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                scanNext = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while(scanNext);
            ctx->SetS32(2, unchecked((System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        }
        // The new end is the re-read end minus (original end − original begin). With begin 4096
        // and end 4112 and the end word unchanged, the new end is 4096, equal to begin. This step
        // must come before the restores of r17 and r18.
        ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(18));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        // The remaining registers are restored from their frame slots, and the frame is released
        // before OnReturn receives r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    }

}
