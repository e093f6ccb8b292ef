/*
 * Inserts one 8-byte element into a growable array whose header, at the address in register 4,
 * holds three 32-bit words: start, finish and end of storage at offsets 0, 4 and 8. Register 5
 * gives the insert position and register 6 points at the value to copy. If finish differs from end
 * of storage, the tail shifts up one slot in place. Otherwise a new buffer is taken from
 * sub_003C0748, the old elements are copied around the new value, and a non-null old start is
 * passed to sub_003C0540 before the header is rewritten.
 */
namespace Castaway.Generated;
using Castaway.Core;
public static unsafe partial class RecompiledFunctions
{
    // 0x001413F8
    public static void sub_001413F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function exits before touching the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x001413F8u, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16–20 are saved as 128-bit values at offsets 80 down to
        // 16 and the return address at offset 0, so the calls below cannot lose them.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Equal finish and end of storage means no spare slot, which selects the reallocating path
        // in the else branch.
        bool b = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b)
        {
            // If the value's address lies in [position, finish), the shift below moves it up one
            // slot. The source is then read from register 18 + 8, and from register 18 itself
            // otherwise.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(16) ? 1 : 0));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (c)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(18) + 8);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(4, ctx->GetU64(18));
                }
            }
            // The left/right pair reads 8 bytes at finish − 8 without needing alignment. Storing
            // them at finish fills the new last slot first.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -8);
            // With finish − 8 equal to the position, no further elements need moving and the loop
            // is skipped.
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                bool d;
                // Copies backward, one 8-byte slot per pass, from finish − 16 down to the
                // position. Moving the highest element first keeps each source intact until it has
                // been copied.
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                    d = ctx->GetU64(2) != ctx->GetU64(16);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                } while (d);
            }
            // Writes the value, read from the address chosen above, into the now-vacated slot at
            // the position. Finish then grows by 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            // Computes the element count: (finish − start) >> 3. For example, 24 bytes gives 3,
            // and the new capacity becomes 6; an empty array gets 1.
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetU64(4, ctx->GetU64(2) != ctx->GetU64(0) ? ctx->GetU64(3) : ctx->GetU64(4));
            bool f = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 4915200);
            if (!f)
            {
                // Byte size of the new buffer, capacity × 8, kept in register 20 for the
                // end-of-storage sum later. A capacity of 6 gives 48.
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 3));
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + -29072);
                ctx->SetS32(8, ctx->GetS32(8) + -29064);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                // The return address is set to a point inside this function's range before the
                // call. Register 2 then holds the new buffer base, kept in register 19.
                ctx->SetU64(31, 1316076);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // A zero capacity leaves both base and size at zero, so no call is made.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            bool g = ctx->GetU64(3) == ctx->GetU64(16);
            if (!g)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool h;
                // Copies the old elements before the position to the start of the new buffer,
                // advancing both pointers by 8.
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    h = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (h);
            }
            // Stores the inserted value right after the copied prefix. Register 5 then walks from
            // the old position to the old finish.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            bool i = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            if (!i)
            {
                bool j;
                // Copies the remaining old elements after the new value. Register 2 ends one slot
                // past the last copy, which becomes the new finish.
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    j = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (j);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool k = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!k)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
            }
            // Only a non-zero old start is handed to sub_003C0540.
            bool l = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if (!l)
            {
                ctx->SetU64(31, 1316272);
                sub_003C0540(ctx, ram);
                // Recomputed after the call because the callee may overwrite register 2. The new
                // end of storage is base + byte size.
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }
            // Rewrites finish, end of storage and start in the header only after all copying is
            // done.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
        }
        // Restores registers 16–20 and the return address from the frame and releases the 96 bytes
        // before returning through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
