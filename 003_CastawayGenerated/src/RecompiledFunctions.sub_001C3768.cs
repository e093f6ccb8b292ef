/*
 * Transfers values from one object to another by calling functions reached through each object's
 * first word. Slot 5 (the source) is kept in slot 19 and slot 4 (the destination) in slot 20 for
 * the whole body. Each call reads a table address from the object's first word, then reads a
 * signed 16-bit adjustment at an even offset and a function address four bytes after it, and
 * passes object plus adjustment in slot 4. Results return in slot 2 or FPU register 0 and are
 * stored at fixed destination offsets. A loop in the middle copies per-index values, bounded by
 * the smaller of two counts.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x1c3768
    public static unsafe void sub_001C3768(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the body is skipped entirely, before any
        // stack or register change.
        if (RuntimeDispatcher.CheckEntry(0x001c3768, ctx, ram)) return;
        // Reserves a 112-byte frame on the slot-29 stack. Callee-saved slots 16–21 take 16 bytes
        // each, and slot 31 takes the lowest 8 bytes.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // Adding slot 0 copies the source pointer into slot 19, which the calls below do not
        // disturb.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428));
        uint target1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c37a4);
        // The first argument is the source plus the sign-extended halfword. For example, a stored
        // 0xFFF8 becomes -8, so slot 4 is the source minus 8.
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        // Before each call, slot 31 is set to the address just past the call site, so the called
        // function receives the resume address.
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        // Only the low 16 bits of the returned value are kept, at destination offset 4.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 4, (ushort)ctx->GetU32(2));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));
        uint target2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c37bc);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // Stores the result of the previous call (table offset 408) before slot 2 is reused.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 6, (ushort)ctx->GetU32(2));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356));
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c37d4);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // Slot 21 holds the destination's count from table offset 352. The next call asks the
        // source for the same entry.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356));
        uint target4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c37ec);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target4, ctx, ram);

        // This is a signed 64-bit compare. If the source count is smaller, the source entry is
        // called a second time and that result replaces slot 21. With a destination count of 5 and
        // a source count of 3, slot 21 ends as 3.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(21) ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356));
            uint target5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001c380c);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target5, ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // When the bound is zero or negative, the loop is skipped. The index in slot 18 is zeroed
        // either way.
        bool skipLoop = ctx->GetS64(21) <= 0L;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!skipLoop)
        {
            // Slot 3 must hold the source's table address at the top of each pass. Calls overwrite
            // it, so it is reloaded at the end of the loop.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            while (true)
            {
                // The first call receives the index i in slot 5 and reads an element from the
                // source through table offset 384.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384));
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 400));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 388));
                // Slot 16 now addresses the destination's table entry at offset 400. Its function
                // address is read four bytes further on, in the next call.
                ctx->SetS32(16, ctx->GetS32(16) + 400);
                ctx->SetS32(17, ctx->GetS32(20) + ctx->GetS32(17));
                uint loopTarget1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001c3844);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(loopTarget1, ctx, ram);

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // The value read from the source becomes the third argument. Slot 5 is set to i
                // again because the previous call may have changed it.
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                uint loopTarget2 = ctx->GetU32(3);
                ctx->SetU64(31, 0x001c3858);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(loopTarget2, ctx, ram);

                // With a bound of 3, passes run for i = 0, 1, 2. The loop exits when i is no
                // longer less than slot 21.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        uint target6 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c387c);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target6, ctx, ram);
        // The remaining calls each query the source once and store the result at fixed destination
        // offsets 264 to 278.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 274, (ushort)ctx->GetU32(2));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 440));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 444));
        uint target7 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c3894);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target7, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 264, ctx->GetU32(2));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 464));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 468));
        uint target8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001c38ac);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target8, ctx, ram);
        // The raw bits of FPU register 0 are stored, so a floating-point result is written
        // unchanged as a 32-bit word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 268, ctx->GetFpuBits(0));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 592));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 596));
        uint target9 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c38c4);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target9, ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 272, (ushort)ctx->GetU32(2));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284));
        uint target10 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001c38dc);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target10, ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 278, (ushort)ctx->GetU32(2));

        // Restores the saved slots from the same offsets used at entry, then releases the 112-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Hands control to the dispatcher with the restored return address from slot 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
