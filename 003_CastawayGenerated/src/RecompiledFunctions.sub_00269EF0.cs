/*
 * Builds four 28-byte records for the object passed in register 4, attaches each to it, then
 * refreshes a pointer at object offset 64. Each record comes from sub_003C03B0 called with 28 and
 * is filled with seven words: an index from 0 to 3 at offset 0, -1 at offsets 4 and 12, zeros at 8
 * and 16, 1 at 20, and a per-record constant at 24. The record is parked in a stack slot at sp+0,
 * 4, 8 or 12 and handed with the object to sub_0026EEB8. When that call returns zero, the record
 * is appended to a word array whose cursor and limit sit at object offsets 48 and 52, falling back
 * to sub_0026E538 when the cursor has reached the limit, and the object address is written into
 * the record's offset 8. Register 16 carries the object across every call and is saved and
 * restored around the body together with register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00269EF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the whole body is skipped,
        // including frame setup and OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x269EF0, ctx, ram)) goto ret;
        // Reserves a 48-byte frame on the stack addressed by register 29. Slots sp+0 to sp+12 hold
        // the four record pointers, sp+16 the saved register 31 and sp+32 the saved 128-bit
        // register 16, all undone at the end before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Register 16 keeps the object argument for the whole function, because register 4 is
        // reused as an argument for each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 2531080ul);
        ctx->SetS32(4, 28);
        // Returns in register 2 the address that is filled below; the 28 passed in register 4
        // matches the seven words written at offsets 0 through 24.
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(6, -1);
        ctx->SetS32(4, 1);
        // Offset 24 receives 4980736 - 3496 = 4977240. The later records use -3568, -3640 and
        // -3712, so the stored value steps down by 72 per record.
        ctx->SetS32(3, ctx->GetS32(3) + -3496);
        Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(6));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        ctx->SetU64(31, 2531140ul);
        // Keeps the record pointer in a stack slot because the calls below overwrite registers 2
        // through 6; it is reloaded at L1L0 and handed to sub_0026E538 by address.
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // Called with the object in register 4 and the record in register 5. A nonzero result
        // skips both the append and the back-link write, leaving the record held only in the stack
        // slot.
        sub_0026EEB8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L1;
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8));
        // Unsigned compare of the cursor at object+48 with the limit at object+52. For example,
        // cursor 0x1000 and limit 0x1008 leave room, so the record is stored at 0x1000 and the
        // cursor becomes 0x1004.
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        if (true) goto L1L0;
    L0:
        ctx->SetU64(31, 2531204ul);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // Taken only when the cursor has reached the limit. It receives object+44 in register 4,
        // the cursor in register 5 and the address of the stack slot holding the record in
        // register 6, so the record reaches it through the slot rather than a register.
        sub_0026E538(ctx, ram);
    L1L0:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
        // Both append paths meet here and link the record back to its owner by writing the object
        // address into the record's offset 8.
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
    L1:
        ctx->SetU64(31, 2531220ul);
        ctx->SetS32(4, 28);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(6, 1);
        ctx->SetS32(7, -1);
        ctx->SetS32(3, ctx->GetS32(3) + -3568);
        Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(6));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(7));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(7));
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        ctx->SetU64(31, 2531280ul);
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
        sub_0026EEB8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L2;
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
        // Unlike the first record, the slot address for sub_0026E538 is computed before the
        // branch, so it is ready on either path.
        ctx->SetS32(6, ctx->GetS32(29) + 4);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L3;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        if (true) goto L4L3;
    L3:
        ctx->SetU64(31, 2531344ul);
        sub_0026E538(ctx, ram);
    L4L3:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4));
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
    L2:
        ctx->SetU64(31, 2531360ul);
        ctx->SetS32(4, 28);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);
        ctx->SetS32(8, -1);
        ctx->SetS32(6, ctx->GetS32(6) + -3640);
        ctx->SetS32(3, 2);
        ctx->SetS32(7, 1);
        // The third and fourth records write 2 and 3 at offset 0, continuing the 0, 1 index
        // sequence of the first two.
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        ctx->SetU64(31, 2531424ul);
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        sub_0026EEB8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L5;
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
        ctx->SetS32(6, ctx->GetS32(29) + 8);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L6;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        if (true) goto L7L6;
    L6:
        ctx->SetU64(31, 2531488ul);
        sub_0026E538(ctx, ram);
    L7L6:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8));
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
    L5:
        ctx->SetU64(31, 2531504ul);
        ctx->SetS32(4, 28);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);
        ctx->SetS32(8, -1);
        ctx->SetS32(6, ctx->GetS32(6) + -3712);
        ctx->SetS32(3, 3);
        ctx->SetS32(7, 1);
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        ctx->SetU64(31, 2531568ul);
        Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
        sub_0026EEB8(ctx, ram);
        // For the last record, register 4 is set to the object before the test and again after the
        // back-link, so it holds the object on entry to L8 whichever path runs.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L8;
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
        ctx->SetS32(6, ctx->GetS32(29) + 12);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L9;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        if (true) goto L10L9;
    L9:
        ctx->SetU64(31, 2531636ul);
        sub_0026E538(ctx, ram);
    L10L9:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 12));
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    L8:
        ctx->SetU64(31, 2531656ul);
        // Calls sub_0026EE78 with the object and 0. A zero result leaves offsets 64 and 76
        // unchanged; otherwise the result goes to object+64 and offset 76 is cleared.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0026EE78(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 2 is object+60 here, so the writes below land at object offsets 64 and 76.
        ctx->SetS32(2, ctx->GetS32(16) + 60);
        if (ctx->GetU64(3) == ctx->GetU64(0)) goto L11;
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
    L11:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    ret:
        return;
    }
}
