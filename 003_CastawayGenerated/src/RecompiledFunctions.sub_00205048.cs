/*
 * Finds the lowest unused index for the object passed in register 4 and returns it in register 2.
 * The limit is one more than the word at 4784128 + 10176. A three-word record on the stack is
 * filled by sub_001702A8, or by sub_00463750 and an end-word adjustment, and its first word serves
 * as the base of an array of 32-bit slots. Each pointer stored between offsets 176 and 180 of the
 * object is asked, through a table call, for an index, and that slot is set to 1. Slots from index
 * 1 upward are then scanned for the first zero; -1 is returned if there is none.
 */
#pragma warning disable CS0219, CS0649, CS0103, CS0114, CS0162, CS0108
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00205048(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has handled entry at this guest address, so the body
        // is skipped; nothing has been pushed yet, so no frame needs undoing.
        if (RuntimeDispatcher.CheckEntry(2117704u, ctx, ram)) return;
        ctx->SetS32((int)2, (int)(4784128));
        // The 144-byte frame holds the record at offsets 0 to 8, an out-word at 32 and the saved
        // registers from 48 upward.
        ctx->SetS32((int)29, (int)(ctx->GetS32(29) + (-144)));
        ctx->SetS32((int)3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10176))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
        // Register 17 is the exclusive limit: a stored 4 gives 5, and a stored -1 wraps to 0,
        // which takes the else branch below.
        ctx->SetS32((int)17, (int)(ctx->GetS32(3) + 1));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
        // The incoming object is kept in register 19 because register 4 is reused for every call's
        // arguments.
        ctx->SetU64((int)19, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
        ctx->SetU64((int)20, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)ctx->GetU64(31));
        // All three record words are zeroed before a helper fills them; later code reads offset 0
        // as the slot base and offset 4 as the end bound.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), (uint)(uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(uint)(ctx->GetU64(0)));
        bool countIsZero = ((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(uint)(ctx->GetU64(0)));
        if (!countIsZero) {
            ctx->SetU64((int)6, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (uint)(uint)(ctx->GetU64(0)));
            ctx->SetU64((int)4, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetU64((int)5, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32((int)7, (int)(ctx->GetS32(29) + 32));
            ctx->SetU64((int)31, (ulong)(2117796ul));
            ctx->SetS32((int)18, (int)(ctx->GetS32(19) + 176));
            // Arguments are the record address, zero, the limit, and the address of the zeroed
            // word at frame offset 32.
            sub_001702A8(ctx, ram);
            ctx->SetS32((int)6, (int)((uint)(ctx->GetU32(17)) << 2));
        } else {
            // The limit is zero on this path, so the byte size, limit times four, is also zero; it
            // becomes the first argument of sub_00463750 with registers 5 and 6 zero.
            ctx->SetS32((int)16, (int)((uint)(ctx->GetU32(17)) << 2));
            ctx->SetU64((int)6, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64((int)4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64((int)31, (ulong)(2117824ul));
            ctx->SetU64((int)5, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00463750(ctx, ram);
            ctx->SetS32((int)18, (int)(ctx->GetS32(19) + 176));
            ctx->SetS32((int)4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4))));
            ctx->SetU64((int)3, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            // This walk steps register 3 by 4 from the returned address until it is no longer
            // below the end word; only registers change.
            ctx->SetU64((int)2, (ulong)((ulong)((ulong)(ctx->GetU64(3))) < (ulong)((ulong)(ctx->GetU64(4))) ? 1UL : 0UL));
            bool atEnd = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            ctx->SetU64((int)6, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            if (!atEnd) {
                ctx->SetS32((int)3, (int)(ctx->GetS32(3) + 4));
                bool more;
                do {
                    ctx->SetU64((int)2, (ulong)((ulong)((ulong)(ctx->GetU64(3))) < (ulong)((ulong)(ctx->GetU64(4))) ? 1UL : 0UL));
                    more = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32((int)3, (int)(ctx->GetS32(3) + 4));
                } while (more);
            }
            // Adds the byte size in register 16 to the record's end word; with a zero limit the
            // word is unchanged.
            ctx->SetS32((int)2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
            ctx->SetS32((int)2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4), (uint)ctx->GetU32(2));
        }
        ctx->SetS32((int)4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        ctx->SetU64((int)31, (ulong)(2117904ul));
        ctx->SetU64((int)5, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        // Both paths meet here and pass the record's base word, with zero in register 5, to
        // sub_0047C480.
        sub_0047C480(ctx, ram);
        // Registers 16 and 2 are the current and end pointers of the array at offsets 176 and 180;
        // when they are equal the marking loop is skipped.
        ctx->SetS32((int)16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 176))));
        ctx->SetS32((int)2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
        if ((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(2))) {
            ctx->SetS32((int)16, (int)(1));
        } else {
            // Register 18 already holds the object plus 176, so register 19 is reused as the
            // constant 1 written into marked slots.
            ctx->SetS32((int)19, (int)(1));
            ctx->SetS32((int)5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0))));
            while (true) {
                ctx->SetS32((int)3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0))));
                // The element's first word points to a table; its signed 16-bit value at 168 is
                // added to the element pointer to form the argument, and its word at 172 is the
                // call target.
                ctx->SetS32((int)4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 168)))));
                ctx->SetS32((int)2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 172))));
                uint target = (uint)(ctx->GetU32(2));
                ctx->SetU64((int)31, (ulong)(2117948ul));
                ctx->SetS32((int)4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64((int)3, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                // A result is kept only if 0 < index < limit (signed): with limit 5, a result of 3
                // writes 1 at base + 12, while 0, negatives and 5 or more change nothing.
                ctx->SetU64((int)2, (ulong)(ctx->GetS64(3) < ctx->GetS64(17) ? 1UL : 0UL));
                if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) {
                    // The end test uses the end word as read after each call, not a copy taken
                    // before the loop.
                    ctx->SetS32((int)2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
                } else {
                    bool notPositive = ((long)(ctx->GetS64(3)) <= 0L);
                    ctx->SetS32((int)2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
                    if (!notPositive) {
                        ctx->SetS32((int)3, (int)((uint)(ctx->GetU32(3)) << 2));
                        ctx->SetS32((int)2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), (uint)ctx->GetU32(19));
                    }
                    ctx->SetS32((int)2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
                }
                ctx->SetS32((int)16, (int)(ctx->GetS32(16) + 4));
                if ((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(2))) break;
                ctx->SetS32((int)5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0))));
            }
            // The scan below starts at index 1, so slot 0 is never returned.
            ctx->SetS32((int)16, (int)(1));
        }
        ctx->SetS32((int)5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4))));
        ctx->SetU64((int)2, (ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL));
        // With a limit of 1 or less there is no candidate index, and the result is -1.
        bool noSlots = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32((int)4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        bool found = false;
        if (!noSlots) {
            // Register 3 points at slot 1 and advances 4 bytes for each increment of register 16.
            ctx->SetS32((int)3, (int)(ctx->GetS32(4) + 4));
            bool more;
            do {
                ctx->SetS32((int)2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
                // A nonzero slot is taken; the index moves on.
                if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))) {
                    ctx->SetS32((int)16, (int)(ctx->GetS32(16) + 1));
                } else {
                    // This walk only moves registers and has no effect on memory.
                    ctx->SetU64((int)3, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
                    ctx->SetU64((int)2, (ulong)((ulong)((ulong)(ctx->GetU64(3))) < (ulong)((ulong)(ctx->GetU64(5))) ? 1UL : 0UL));
                    bool atEnd = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetU64((int)4, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    if (!atEnd) {
                        ctx->SetS32((int)3, (int)(ctx->GetS32(3) + 4));
                        while (true) {
                            ctx->SetU64((int)2, (ulong)((ulong)((ulong)(ctx->GetU64(3))) < (ulong)((ulong)(ctx->GetU64(5))) ? 1UL : 0UL));
                            if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) break;
                            ctx->SetS32((int)3, (int)(ctx->GetS32(3) + 4));
                        }
                    }
                    ctx->SetS32((int)4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
                    bool bufferIsNull = ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetU64((int)2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    // sub_003C0540 receives the base word only when it is nonzero; the index is
                    // copied into register 2 again afterwards because the call may overwrite it.
                    if (!bufferIsNull) {
                        ctx->SetU64((int)31, (ulong)(2118100ul));
                        sub_003C0540(ctx, ram);
                        ctx->SetU64((int)2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    }
                    found = true;
                    break;
                }
                ctx->SetU64((int)2, (ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL));
                more = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32((int)3, (int)(ctx->GetS32(3) + 4));
            } while (more);
        }
        // Every candidate was set, for example limit 4 with slots 1 to 3 all 1, so the same step
        // with sub_003C0540 runs and the result is -1.
        if (!found) {
            ctx->SetU64((int)3, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetU64((int)2, (ulong)((ulong)((ulong)(ctx->GetU64(3))) < (ulong)((ulong)(ctx->GetU64(5))) ? 1UL : 0UL));
            bool atEnd = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            ctx->SetU64((int)4, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            if (!atEnd) {
                ctx->SetS32((int)3, (int)(ctx->GetS32(3) + 4));
                while (true) {
                    ctx->SetU64((int)2, (ulong)((ulong)((ulong)(ctx->GetU64(3))) < (ulong)((ulong)(ctx->GetU64(5))) ? 1UL : 0UL));
                    if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) break;
                    ctx->SetS32((int)3, (int)(ctx->GetS32(3) + 4));
                }
            }
            ctx->SetS32((int)4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
            bool bufferIsNull = ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(0)));
            ctx->SetS32((int)2, (int)(-1));
            if (!bufferIsNull) {
                ctx->SetU64((int)31, (ulong)(2118188ul));
                sub_003C0540(ctx, ram);
                ctx->SetS32((int)2, (int)(-1));
            }
        }
        // Registers 16 to 20 and 31 are restored from the frame before it is released, then
        // control returns through the dispatcher to the address in register 31.
        ctx->SetVec((int)16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec((int)17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec((int)18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec((int)19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec((int)20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64((int)31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48))));
        ctx->SetS32((int)29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
