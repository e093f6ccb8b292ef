/*
 * Inserts one 60-byte element into a growable array whose header, at the address in register 4,
 * holds three 32-bit pointers: begin at +0, end at +4 and capacity end at +8. The new element goes
 * at the slot that register 5 points to, and its contents are copied from the element that
 * register 6 points to. If end is below capacity end, the elements are shifted back by one slot in
 * place and end grows by 60. Otherwise a new buffer is taken from sub_003C0748, the old contents
 * and the new element are copied into it, any old buffer is passed to sub_003C0540, and all three
 * header pointers are rewritten. Registers 16–20 and 31 are saved in a 96-byte stack frame and
 * restored before control goes back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>
    /// Register 29 serves as the stack pointer and register 31 as the return address. Register 0
    /// holds zero, so "x + register 0" is a plain copy and a comparison against it is a test for
    /// zero or null.
    /// </summary>
    public static unsafe void sub_00292390(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports true, the body is skipped entirely: no frame is built, and
        // no registers or memory are touched here.
        if (RuntimeDispatcher.CheckEntry(0x00292390, ctx, ram)) return;
        // The 96-byte frame holds the saved register 31 at +0 and the 128-bit saves of registers
        // 20 down to 16 at +16 through +80.
        ctx->SetS32(29, ctx->GetS32(29) - 96);
        // Each callee-saved register is stored before it is overwritten, so the interleaved
        // argument copies below must stay after their matching save.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Register 16 keeps the insertion slot pointer for the rest of the function, because
        // register 5 is reused as a scratch and source pointer.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Register 17 keeps the header address, so begin, end and capacity end can be reloaded
        // after calls and loops.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 4 now holds end, and register 2 holds capacity end; when they are equal, no
        // spare slot remains and the reallocating path runs.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        var isFull = ctx->GetU64(4) == ctx->GetU64(2);
        // Register 18 keeps the pointer to the value being inserted.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull) {
            // The value may live inside the array itself. A value before the slot is not moved by
            // the shift, so register 5 keeps its original address.
            ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(16)) ? 1UL : 0UL);
            var valueBelowPosition = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!valueBelowPosition) {
                // A value at or after the slot and before end is moved back one slot by the shift,
                // so it is read from its address plus 60. Example: slot at byte 0, end at 180,
                // value at 60; the value is read from 120, which holds the old contents of 60
                // after the shift.
                ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(4)) ? 1UL : 0UL);
                ctx->SetS32(5, (int)(ctx->GetU32(18) + (uint)(short)60));
                // A value at or beyond end is outside the shifted range and is read from its own
                // address.
                if (ctx->GetU64(2) == 0UL) ctx->SetU64(5, ctx->GetU64(18));
            }
            // Copies the last element (end−60) into the spare slot at end. Each Left/Right pair,
            // addressed at offset+7 and offset, fills one 8-byte register from a possibly
            // unaligned address. Seven such doublewords plus one 32-bit word cover the 60 bytes.
            // This needs at least one element to exist.
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(4) - 53u);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)2, ctx->GetU32(4) - 60u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(4) - 45u);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)3, ctx->GetU32(4) - 52u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(4) - 37u);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(4) - 44u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(4) - 29u);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)7, ctx->GetU32(4) - 36u);
            // Registers 2, 3, 6 and 7 are the temporaries here because register 5 must keep the
            // source address chosen above.
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(4) + (uint)(short)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)2, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(4) + (uint)(short)15);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)3, ctx->GetU32(4) + (uint)(short)8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(4) + (uint)(short)23);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(4) + (uint)(short)16);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(4) + (uint)(short)31);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)7, ctx->GetU32(4) + (uint)(short)24);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(4) - 21u);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)2, ctx->GetU32(4) - 28u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(4) - 13u);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)3, ctx->GetU32(4) - 20u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(4) - 5u);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(4) - 12u);
            // The last 4 bytes (offset 56) are moved as a single word, since 60 is not a multiple
            // of 8.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) - 4u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(4) + (uint)(short)39);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)2, ctx->GetU32(4) + (uint)(short)32);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(4) + (uint)(short)47);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)3, ctx->GetU32(4) + (uint)(short)40);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(4) + (uint)(short)55);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(4) + (uint)(short)48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)(short)56, ctx->GetU32(7));
            // Registers 3 and 2 start at end and end−60, so the loop below begins by moving the
            // element at end−120 into end−60.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(2) - 60u));
            // When the slot is the last element (end−60), nothing lies between it and end−60, and
            // the shift is skipped.
            if (ctx->GetU64(2) != ctx->GetU64(16)) {
                bool moreToShift;
                do {
                    // Copies one element back by 60 bytes, working from the highest address down.
                    // Overlapping source and destination never overwrite data that still has to be
                    // read. The loop stops only when register 2 lands exactly on the slot, so the
                    // slot must be an element boundary strictly before end.
                    ctx->SetS32(3, (int)(ctx->GetU32(3) - 60u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) - 60u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)8, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)31);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)24);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(3) + (uint)(short)7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)8, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(3) + (uint)(short)15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)4, ctx->GetU32(3) + (uint)(short)8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(3) + (uint)(short)31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)7, ctx->GetU32(3) + (uint)(short)24);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)39);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)32);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)40);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)55);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)48);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(short)56));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(3) + (uint)(short)39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)8, ctx->GetU32(3) + (uint)(short)32);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(3) + (uint)(short)47);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)4, ctx->GetU32(3) + (uint)(short)40);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)55);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)48);
                    // The exit test is taken before the final word store; the store still runs on
                    // the last pass.
                    moreToShift = ctx->GetU64(2) != ctx->GetU64(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(short)56, ctx->GetU32(7));
                } while (moreToShift);
            }
            // Writes the new element into the vacated slot from register 5. That register points
            // either at the caller's value or, when the value lived in the shifted range, at its
            // moved copy.
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(5) + (uint)(short)7);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)8, ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(5) + (uint)(short)15);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)2, ctx->GetU32(5) + (uint)(short)8);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(5) + (uint)(short)23);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)3, ctx->GetU32(5) + (uint)(short)16);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(5) + (uint)(short)31);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)4, ctx->GetU32(5) + (uint)(short)24);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(16) + (uint)(short)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)8, ctx->GetU32(16));
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(16) + (uint)(short)15);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)2, ctx->GetU32(16) + (uint)(short)8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(16) + (uint)(short)23);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)3, ctx->GetU32(16) + (uint)(short)16);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(16) + (uint)(short)31);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)4, ctx->GetU32(16) + (uint)(short)24);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(5) + (uint)(short)39);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)8, ctx->GetU32(5) + (uint)(short)32);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(5) + (uint)(short)47);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)2, ctx->GetU32(5) + (uint)(short)40);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(5) + (uint)(short)55);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)3, ctx->GetU32(5) + (uint)(short)48);
            // Register 4 no longer holds end from here on, so end is reloaded from the header
            // below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(short)56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(16) + (uint)(short)39);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)8, ctx->GetU32(16) + (uint)(short)32);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)2, ctx->GetU32(16) + (uint)(short)47);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)2, ctx->GetU32(16) + (uint)(short)40);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(16) + (uint)(short)55);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)3, ctx->GetU32(16) + (uint)(short)48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(short)56, ctx->GetU32(4));
            // Publishes the larger size by advancing the stored end by one 60-byte element.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, (int)(ctx->GetU32(2) + (uint)(short)60));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        } else {
            // Full path: register 2 gets begin, and register 3 is built from an upper half and a
            // lower half OR-ed in.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, -286392320);
            ctx->SetU64(3, ctx->GetU64(3) | (ulong)(uint)61167);
            // Register 20 defaults to 1, which becomes the new capacity in elements when the
            // computed count is zero.
            ctx->SetS32(20, 1);
            // Byte span from begin to end, multiplied as signed 32-bit values. Only the low 32
            // bits of the product (also stored in LO) are kept and then arithmetically shifted
            // right by 2.
            ctx->SetS32(2, (int)(ctx->GetU32(4) - ctx->GetU32(2)));
            {
            var result = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32);
            ctx->SetS32(2, (int)(result));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // The doubled result replaces the default only when the shifted value is nonzero, so
            // an empty array grows to one element.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != ctx->GetU64(0)) ctx->SetU64(20, ctx->GetU64(3));
            // A zero capacity skips the call, and the new buffer pointer becomes null.
            var newCapacityZero = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(4, (int)60);
            if (!newCapacityZero) {
                ctx->SetS32(5, 4980736);
                // The new capacity times 60 gives the byte size. It is taken from LO into register
                // 4 as the first argument.
                var result = (long)ctx->GetS32(20) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32);
                ctx->SetS32(8, 4980736);
                ctx->SetS32(5, (int)(ctx->GetU32(5) + (uint)(short)22368));
                ctx->SetS32(8, (int)(ctx->GetU32(8) + (uint)(short)22376));
                // Registers 6 and 7 are passed as zero, and registers 5, 8 and 9 carry fixed
                // values.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                // Register 31 gets the return address before the call, because the callee's return
                // is routed through it.
                ctx->SetU64(31, 2696648UL);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                // The callee's register 2 result becomes the new buffer start. It is kept in
                // callee-saved register 19 because later calls and loops clobber register 2.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            } else {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Register 3 walks the old elements from begin, and register 2 walks the new buffer
            // from its start.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            var emptyPrefix = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            // Copies every element before the slot, in ascending order. This is safe because
            // source and destination are different buffers. The loop ends only when register 3
            // equals the slot exactly.
            if (!emptyPrefix) {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool moreToCopy;
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)5, ctx->GetU32(3) + (uint)(short)7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)5, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(3) + (uint)(short)23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)7, ctx->GetU32(3) + (uint)(short)16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(3) + (uint)(short)31);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)8, ctx->GetU32(3) + (uint)(short)24);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)5, ctx->GetU32(2) + (uint)(short)7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)5, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)24);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)5, ctx->GetU32(3) + (uint)(short)39);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)5, ctx->GetU32(3) + (uint)(short)32);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(3) + (uint)(short)40);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(3) + (uint)(short)55);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)7, ctx->GetU32(3) + (uint)(short)48);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(short)56));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)5, ctx->GetU32(2) + (uint)(short)39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)5, ctx->GetU32(2) + (uint)(short)32);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)47);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)40);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)55);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)48);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(short)56, ctx->GetU32(8));
                    // Both cursors advance one element, and the stop test compares the source
                    // cursor with the slot saved in register 4.
                    ctx->SetS32(3, (int)(ctx->GetU32(3) + (uint)(short)60));
                    moreToCopy = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) + (uint)(short)60));
                } while (moreToCopy);
            }
            // Copies the value from register 18 without the aliasing adjustment. The old buffer is
            // not modified on this path, so the value is still at its own address.
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(18) + (uint)(short)7);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)3, ctx->GetU32(18));
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(18) + (uint)(short)15);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)4, ctx->GetU32(18) + (uint)(short)8);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(18) + (uint)(short)23);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(18) + (uint)(short)16);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(18) + (uint)(short)31);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)7, ctx->GetU32(18) + (uint)(short)24);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(2) + (uint)(short)7);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)3, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)15);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)23);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)16);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)31);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)24);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(18) + (uint)(short)39);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)3, ctx->GetU32(18) + (uint)(short)32);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(18) + (uint)(short)47);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)4, ctx->GetU32(18) + (uint)(short)40);
            Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(18) + (uint)(short)55);
            Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(18) + (uint)(short)48);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(short)56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)3, ctx->GetU32(2) + (uint)(short)39);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)3, ctx->GetU32(2) + (uint)(short)32);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)47);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)40);
            Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)55);
            Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)48);
            // Register 5 now walks from the slot to the old end, and register 2 moves past the
            // newly written element.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(short)56, ctx->GetU32(7));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            var emptySuffix = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, (int)(ctx->GetU32(2) + (uint)(short)60));
            // Copies the elements from the slot to the old end, in order. When the slot equals
            // end, nothing is copied.
            if (!emptySuffix) {
                bool moreToCopy;
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(5) + (uint)(short)7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)8, ctx->GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(5) + (uint)(short)15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)4, ctx->GetU32(5) + (uint)(short)8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(5) + (uint)(short)23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(5) + (uint)(short)16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(5) + (uint)(short)31);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)7, ctx->GetU32(5) + (uint)(short)24);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)8, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)7, ctx->GetU32(2) + (uint)(short)24);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(5) + (uint)(short)39);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)8, ctx->GetU32(5) + (uint)(short)32);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(5) + (uint)(short)47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)4, ctx->GetU32(5) + (uint)(short)40);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(5) + (uint)(short)55);
                    Ps2Memory.LoadDoubleRight(ctx, ram, (uint)6, ctx->GetU32(5) + (uint)(short)48);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(short)56));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)8, ctx->GetU32(2) + (uint)(short)32);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)47);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)4, ctx->GetU32(2) + (uint)(short)40);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)55);
                    Ps2Memory.StoreDoubleRight(ctx, ram, (uint)6, ctx->GetU32(2) + (uint)(short)48);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(short)56, ctx->GetU32(7));
                    ctx->SetS32(5, (int)(ctx->GetU32(5) + (uint)(short)60));
                    moreToCopy = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) + (uint)(short)60));
                } while (moreToCopy);
            }
            // Register 16 becomes the new end, taken from the destination cursor. Registers 3 and
            // 5 reload the old begin and old end.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
            var nothingToDestroy = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 keeps the old begin as the argument for the call below.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!nothingToDestroy) {
                // Steps register 3 in 60-byte increments while it stays below the old end. The
                // walk changes only registers 2 and 3 and touches no memory.
                ctx->SetS32(3, (int)(ctx->GetU32(3) + (uint)(short)60));
                bool beforeEnd;
                do {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                    beforeEnd = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)(ctx->GetU32(3) + (uint)(short)60));
                } while (beforeEnd);
            }
            // sub_003C0540 is called only when the old begin is non-null, with register 4 holding
            // the old begin and register 5 the old end.
            var noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is set to 60 on both paths, and set again after the call, because the
            // callee may change it and the multiply below needs it.
            ctx->SetS32(2, 60);
            if (!noOldBuffer) {
                ctx->SetU64(31, 2697152UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 60);
            }
            // Header update order: end first, then begin, then capacity end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            {
            // New capacity times 60 gives the buffer's byte length. Example: a capacity of one
            // gives 60, so capacity end = new begin + 60.
            var result = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32);
            ctx->SetS32(3, (int)(result));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
            ctx->SetS32(2, (int)(ctx->GetU32(3) + ctx->GetU32(19)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        }
        // Restores the callee-saved registers and the return address from the frame, on both
        // paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 96-byte frame, then returns through the dispatcher to the address in
        // register 31.
        ctx->SetS32(29, (int)(ctx->GetU32(29) + (uint)(short)96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
