/*
 * Calls sub_00159B48 and, if it returns a nonzero pointer, passes that pointer with a different
 * constant to sub_001510C8 once and to sub_00151660 four times. It then builds a 60-byte record on
 * the stack from the second incoming argument and appends it to a buffer whose cursor and limit
 * words sit at offsets 112 and 116 of that pointer. The append either copies the record inline or,
 * when the cursor has reached the limit, calls sub_00172DC8. All state lives in the context's
 * registers and emulated RAM: register 29 is the stack pointer, register 31 holds return
 * addresses, and register 2 ends as 1 when the append ran and 0 otherwise.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00158380 at 0x00158380
    public static unsafe void sub_00158380(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x00158380, ctx, ram)) return;

        // Reserves a 112-byte frame; saves go at offsets 64 to 111 and the record is built at
        // offsets 0 to 59.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
        // Registers 16, 17 and 31 are restored from these same slots before returning, so the
        // calls below may overwrite them.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(31));
        // Each value put in register 31 before a call lies a little past this routine's entry
        // address; 1409944 is 0x00158380 (1409920) plus 24.
        ctx->SetU64(31, 1409944UL);
        // Keeps the second argument (register 5) in register 17 so it survives the call to
        // sub_00159B48.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_00159B48(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // A zero result from sub_00159B48 skips all the work and makes this routine return 0 from
        // the else branch.
        bool flag = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        if (!flag)
        {
            // Register 5 is set to a 32-bit constant from an upper half and an ORed lower half,
            // and register 4 is reloaded from register 16 before each call, since a called routine
            // may change either one.
            ctx->SetS32(5, -1950023680);
            ctx->SetU64(31, 1409968UL);
            ctx->SetU64(5, (ctx->GetU64(5) | 5330UL));
            sub_001510C8(ctx, ram);
            ctx->SetS32(5, -690880512);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1409984UL);
            ctx->SetU64(5, (ctx->GetU64(5) | 40330UL));
            sub_00151660(ctx, ram);
            ctx->SetS32(5, 39845888);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1410000UL);
            ctx->SetU64(5, (ctx->GetU64(5) | 41586UL));
            sub_00151660(ctx, ram);
            ctx->SetS32(5, -1687158784);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1410016UL);
            ctx->SetU64(5, (ctx->GetU64(5) | 6569UL));
            sub_00151660(ctx, ram);
            ctx->SetS32(5, 1921777664);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1410032UL);
            ctx->SetU64(5, (ctx->GetU64(5) | 35904UL));
            sub_00151660(ctx, ram);
            ctx->SetS32(5, 1021116416);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1410048UL);
            ctx->SetU64(5, (ctx->GetU64(5) | 32326UL));
            sub_00151660(ctx, ram);
            // Starts the record fields: the word at the saved argument goes to offset 44, and the
            // argument's address plus 8 goes to offset 20.
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            ctx->SetS32(2, 1441792);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            // 1441792 - 27632 = 1414160, which is stored at record offset 40.
            ctx->SetS32(2, (ctx->GetS32(2) + -27632));
            ctx->SetS32(6, (ctx->GetS32(17) + 8));
            ctx->SetS32(5, 1);
            ctx->SetS32(3, 4096);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), (ctx->GetU32(3)));
            ctx->SetS32(4, (ctx->GetS32(16) + 108));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), (ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 44), (ctx->GetU32(7)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), (ctx->GetU32(6)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetU32(5)));
            // Offsets 0, 8, 12, 16, 24, 28, 32, 52 and 56 are set to zero, so the record has all
            // 60 bytes set before it is copied.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56), (ctx->GetU32(0)));
            // Register 4 holds the pointer plus 108, so these reads fetch the cursor (pointer plus
            // 112) and the limit (pointer plus 116).
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4)) + 4))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4)) + 8))));
            // The comparison is unsigned. The inline copy runs only while the cursor is below the
            // limit.
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
            bool flag2 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 17 now holds the pointer plus 108, replacing the saved argument, and the
            // code after both branches reads through it.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            if (!flag2)
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)) + 112))));
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                // Advances the cursor by the record size of 60 before copying. Register 3 keeps
                // the old cursor as the destination.
                ctx->SetS32(2, (ctx->GetS32(2) + 60));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 112), (ctx->GetU32(2)));
                // Moves the record in 8-byte left/right pairs, which do not need aligned
                // addresses: seven pairs cover offsets 0 to 55, and a single word covers 56 to 59.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 7)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ((ctx->GetU32(29)) + 15));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ((ctx->GetU32(29)) + 8));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ((ctx->GetU32(29)) + 23));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ((ctx->GetU32(29)) + 16));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((ctx->GetU32(29)) + 31));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((ctx->GetU32(29)) + 24));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(3)) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ((ctx->GetU32(3)) + 15));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ((ctx->GetU32(3)) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ((ctx->GetU32(3)) + 23));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ((ctx->GetU32(3)) + 16));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((ctx->GetU32(3)) + 31));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((ctx->GetU32(3)) + 24));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29)) + 39));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(29)) + 32));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ((ctx->GetU32(29)) + 47));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ((ctx->GetU32(29)) + 40));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ((ctx->GetU32(29)) + 55));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ((ctx->GetU32(29)) + 48));
                ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)) + 56))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(3)) + 39));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(3)) + 32));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ((ctx->GetU32(3)) + 47));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ((ctx->GetU32(3)) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ((ctx->GetU32(3)) + 55));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ((ctx->GetU32(3)) + 48));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3)) + 56), (ctx->GetU32(6)));
            }
            else
            {
                // When the buffer is full, sub_00172DC8 gets the pointer plus 108 in register 4
                // and the stack record's address in register 6.
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 1410316UL);
                ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00172DC8(ctx, ram);
            }
            // Reloads the cursor and writes zero 60 bytes below it (4294967236u wraps to -60);
            // after the inline path this is the first word of the record just appended.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4))));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3)) + 4294967236u), (ctx->GetU32(0)));
        }
        else
        {
            // Returns 0 in register 2 when sub_00159B48 returned zero.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 80)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 64)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // Hands control to the dispatcher with the return address restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
