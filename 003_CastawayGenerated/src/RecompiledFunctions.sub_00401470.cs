/*
 * Takes an object address in slot 4 and a second argument in slot 5, then reads a run of 4-byte
 * values through a function pointer reached from the object's field at offset 40. The first value
 * goes to sub_003DB038, the second is a count, and each counted step reads two more values and
 * passes them to sub_003DABF8. Slots 16–18 and 31 are kept in an 80-byte frame and put back before
 * the object is returned in slot 2.
 */
using System;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        // sub_00401470 @ 0x00401470
        public static unsafe void sub_00401470(CpuContext* ctx, byte* ram) {
            // When the dispatcher's entry check reports true, the whole body is skipped, including
            // the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x00401470u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Slot 16 keeps the object and slot 17 keeps the second argument across every call
            // below, which is why their old values were saved first.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(31, 0x00401494u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DAF18(ctx, ram);
            // The field at offset 40 is re-read before each indirect call rather than cached. From
            // it come a signed 16-bit offset at +24 and a function address at +28.
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            UInt32 funcAddr_1 = ctx->GetU32(2);
            ctx->SetU64(31, 4199600ul);
            // The callee receives the object address adjusted by that offset, a destination in
            // slot 5 and the length 4 in slot 6.
            ctx->SetS32(4, ((ctx->GetS32(16) + ctx->GetS32(4))));
            // jalr $v0 — call indirect
            RuntimeDispatcher.CallIndirect(funcAddr_1, ctx, ram);
            // Frame offset 0 now holds the value the indirect call stored there.
            ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetU64(31, 0x004014bcu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DB038(ctx, ram);
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            // This OR targets frame offset 4, the count cell.
            ctx->SetU64(5, ctx->GetU64(29) | 4ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            UInt32 funcAddr_2 = ctx->GetU32(2);
            ctx->SetU64(31, 4199640ul);
            ctx->SetS32(4, ((ctx->GetS32(16) + ctx->GetS32(4))));
            // jalr $v0 — call indirect
            RuntimeDispatcher.CallIndirect(funcAddr_2, ctx, ram);
            // The count is decremented before the test, so a stored count of 0 becomes -1 and the
            // loop is skipped.
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            Boolean tmp_3 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
            if (!(tmp_3)) {
                // Slot 18 holds -1 as the loop's stop value. A count of 3 runs three times: 2, 1,
                // 0 continue, and -1 stops.
                ctx->SetS32(18, -1);
                Boolean tmp_4;
                do {
                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                    // Each step reads two 4-byte values into frame offsets 8 and 12 through the
                    // same lookup.
                    ctx->SetS32(5, ctx->GetS32(29) + 8);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    UInt32 funcAddr_3 = ctx->GetU32(2);
                    ctx->SetU64(31, 4199692ul);
                    ctx->SetS32(4, ((ctx->GetS32(16) + ctx->GetS32(4))));
                    // jalr $v0 — call indirect
                    RuntimeDispatcher.CallIndirect(funcAddr_3, ctx, ram);
                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                    ctx->SetS32(5, ctx->GetS32(29) + 12);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    UInt32 funcAddr_4 = ctx->GetU32(2);
                    ctx->SetU64(31, 4199720ul);
                    ctx->SetS32(4, ((ctx->GetS32(16) + ctx->GetS32(4))));
                    // jalr $v0 — call indirect
                    RuntimeDispatcher.CallIndirect(funcAddr_4, ctx, ram);
                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    ctx->SetU64(31, 0x0040153cu);
                    ctx->SetS32(7, 1);
                    // The pair goes to sub_003DABF8 as slots 5 and 6, with the second argument in
                    // slot 4 and 1 in slot 7.
                    sub_003DABF8(ctx, ram);
                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(3, (ctx->GetS32(3) + -1));
                    tmp_4 = ctx->GetU64(3) != ctx->GetU64(18);
                    // The decremented count is written back to the frame, so the next step
                    // re-reads it from there.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                } while (tmp_4);
            }
            // The function result in slot 2 is the original object address.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Control returns through the restored slot 31 after the frame is released.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
