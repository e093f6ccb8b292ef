/*
 * Inserts one 8-byte element, copied from the address in register 6, before the position in
 * register 5 of a growable array. The array's header, at register 4, holds three words: start at
 * +0, end at +4 and capacity end at +8. When end differs from capacity end, the tail is shifted up
 * one slot in place. Otherwise a doubled buffer is obtained from sub_003C0748 and filled with the
 * front part, the new element and the back part. sub_003C0540 is then called with the old start if
 * it is nonzero, and all three header words are replaced.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001D11A8(CpuContext* ctx, byte* ram)
        {
            // 1905064 is 0x1D11A8, the address in the method name. When CheckEntry returns true,
            // the whole body, including the frame setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(1905064, ctx, ram)) return;
            // Registers 16 to 20 are overwritten below, so they and the return address are saved
            // in a 96-byte frame, which the epilogue reads back before it is released.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // For the rest of the call, register 16 keeps the insert position, 17 the header and
            // 18 the source pointer.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Registers 3 and 2 get the end and capacity-end words. When they are equal there is
            // no spare slot, and the growth path in the else branch runs.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            var cond_t0 = (ctx->GetU64(3)) == (ctx->GetU64(2));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (!cond_t0)
            {
                // A source inside [position, end) moves up 8 bytes during the shift, so the copy
                // source in register 4 becomes source+8. For example, with position 0x100, end
                // 0x118 and source 0x108, the value is read from 0x110 after the shift.
                ctx->SetU64(2, (((ctx->GetU64(18)) < (ctx->GetU64(16))) ? 1UL : 0UL));
                var cond_t1 = (ctx->GetU64(2)) == (ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (cond_t1)
                {
                    ctx->SetU64(2, (((ctx->GetU64(18)) < (ctx->GetU64(3))) ? 1UL : 0UL));
                    ctx->SetS32(4, ctx->GetS32(18) + 8);
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(4, ctx->GetU64(18));
                    }
                }
                // The left/right pair at end-1 and end-8 reads the last element at end-8 without
                // needing alignment. The store pair writes it to end, forming the new last slot.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 2 starts at end-8. If that equals the position, the insert lands just
                // before the old last element, which has already been moved, so no loop runs.
                ctx->SetS32(2, ctx->GetS32(2) + -8);
                var cond_t2 = (ctx->GetU64(2)) == (ctx->GetU64(16));
                if (!cond_t2)
                {
                    bool cond_t5;
                    do
                    {
                        // Copying runs backwards so that each overlapping slot is read before it
                        // is overwritten. The final pass copies position to position+8.
                        ctx->SetS32(3, ctx->GetS32(3) + -8);
                        ctx->SetS32(2, ctx->GetS32(2) + -8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                        cond_t5 = (ctx->GetU64(2)) != (ctx->GetU64(16));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                    } while (cond_t5);
                }
                // The value is written into the opened slot at the position, then end grows by 8
                // bytes.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
            }
            else
            {
                // The element count is (end - start) >> 3, and the new count is double that, or 1
                // when the array is empty. For example, 24 bytes gives 3 elements and a new count
                // of 6.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(3, (int)(ctx->GetU32(2)) << 1);
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(4, ctx->GetU64(3));
                }
                var cond_t11 = (ctx->GetU64(4)) == (ctx->GetU64(0));
                ctx->SetS32(5, 4915200);
                if (!cond_t11)
                {
                    // The byte size is count << 3. It is kept in register 20 so the capacity end
                    // can be formed after the call, and the call's result in register 2 becomes
                    // the new start in register 19.
                    ctx->SetS32(2, (int)(ctx->GetU32(4)) << 3);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, ctx->GetS32(5) + 19088);
                    ctx->SetS32(8, ctx->GetS32(8) + 19096);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 1905308); // Return Address
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // A zero count leaves the new start and the byte size both zero.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // The elements from the old start up to the position are copied 8 bytes at a time
                // into the new buffer. Register 2 serves as the write cursor and keeps advancing
                // afterwards.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                var cond_t20 = (ctx->GetU64(3)) == (ctx->GetU64(16));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!cond_t20)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    bool cond_t24;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        cond_t24 = (ctx->GetU64(3)) != (ctx->GetU64(4));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                    } while (cond_t24);
                }
                // The new value is copied from register 18 before sub_003C0540 receives the old
                // start. A source lying inside the old array is therefore read first.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                // The elements from the position up to the old end are copied after the new one,
                // and the loop is skipped when the position equals the old end.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                var cond_t28 = (ctx->GetU64(5)) == (ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                if (!cond_t28)
                {
                    bool cond_t32;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        cond_t32 = (ctx->GetU64(5)) != (ctx->GetU64(3));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                    } while (cond_t32);
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                // Register 16 now holds the new end. Register 4 keeps the old start for the test
                // below.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                ctx->SetU64(2, (((ctx->GetU64(3)) < (ctx->GetU64(5))) ? 1UL : 0UL));
                var cond_t37 = (ctx->GetU64(2)) == (ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!cond_t37)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, (((ctx->GetU64(3)) < (ctx->GetU64(5))) ? 1UL : 0UL));
                        if ((ctx->GetU64(2)) == (ctx->GetU64(0))) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                }
                // sub_003C0540 is called only when the old start is nonzero. Register 2 is
                // recomputed after the call because the callee may change it.
                var cond_t47 = (ctx->GetU64(4)) == (ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
                if (!cond_t47)
                {
                    ctx->SetU64(31, 1905504); // Return Address
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
                }
                // Header rewrite: end becomes the new end, capacity end becomes the new start plus
                // the byte size, and start becomes the new buffer.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
            }
            // Saved registers are restored from the same offsets the prologue used, and then the
            // frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // Control goes back through the dispatcher to the return address restored into
            // register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
